// Ersatz für die fremde Bibliothek mgsSepa, aus den Aufrufen in Form1 geschrieben.
using System;
using System.Configuration;
using System.Net.Mail;

namespace mgsSepa
{
    public class mgsSupport
    {
        private readonly string Kundennummer;

        public mgsSupport(string kundennummer) {
            Kundennummer = kundennummer;
        }

        // Server und Port stehen in system.net/mailSettings der App.config.
        public bool Support(string email, string nachricht, string telefon) {
            try {
                using (var Client = new SmtpClient()) {
                    Client.Send(new MailMessage(email, ConfigurationManager.AppSettings["Support"], "Supportanfrage Kunde " + Kundennummer, nachricht + "\r\nTelefon: " + telefon));
                }
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
    }
}
