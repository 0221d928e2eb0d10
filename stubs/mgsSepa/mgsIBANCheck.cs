// Ersatz für die fremde Bibliothek mgsSepa, aus dem Aufruf in Form1 geschrieben; prüft mit IbanNet.
using IbanNet;

namespace mgsSepa
{
    public class mgsIBANCheck
    {
        public bool IBANChecked(string iban) {
            return new IbanValidator().Validate(iban).IsValid;
        }
    }
}
