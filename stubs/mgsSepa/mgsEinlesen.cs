// Ersatz für die fremde Bibliothek mgsSepa, aus den Aufrufen in Form1 geschrieben.
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace mgsSepa
{
    public class mgsEinlesen
    {
        private static readonly XNamespace Pain = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03";
        private readonly string Kundennummer;
        private readonly CultureInfo Kultur;

        public mgsEinlesen(string kundennummer, string lcid) {
            Kundennummer = kundennummer;
            Kultur = new CultureInfo(int.Parse(lcid));
        }

        public bool SepaErstellen(string datei, string trennzeichen, bool kopfzeile, string zielordner) {
            return Schreiben(datei, trennzeichen, kopfzeile, zielordner, "", "", "", "NOTPROVIDED");
        }

        public bool DateiEinlesen(string datei, string trennzeichen, string zielordner, string auftraggeber, string iban, string bic, string endToEndId) {
            if (datei == "") {
                using (var Dialog = new OpenFileDialog()) {
                    if (Dialog.ShowDialog() != DialogResult.OK) {
                        return false;
                    }
                    datei = Dialog.FileName;
                }
            }
            return Schreiben(datei, trennzeichen, true, zielordner == "" ? Path.GetDirectoryName(datei) : zielordner, auftraggeber, iban, bic, endToEndId);
        }

        public void BLZDownload() {
            using (var Client = new WebClient()) {
                Client.DownloadFile(ConfigurationManager.AppSettings["BLZUrl"], "BLZ.csv");
            }
        }

        private static XElement E(string name, params object[] inhalt) {
            return new XElement(Pain + name, inhalt);
        }

        private static string Betrag(decimal betrag) {
            return betrag.ToString("0.00", CultureInfo.InvariantCulture);
        }

        // Eine Überweisung je Zeile: Name;IBAN;BIC;Betrag;Verwendungszweck. Leerer Auftraggeber, IBAN, BIC: die aus der App.config.
        private bool Schreiben(string datei, string trennzeichen, bool kopfzeile, string zielordner, string auftraggeber, string iban, string bic, string endToEndId) {
            var Einstellungen = ConfigurationManager.AppSettings;
            auftraggeber = auftraggeber == "" ? Einstellungen["Auftraggeber"] : auftraggeber;
            iban = iban == "" ? Einstellungen["IBAN"] : iban;
            bic = bic == "" ? Einstellungen["BIC"] : bic;
            string[] Trenner = { trennzeichen == "Tab" ? "\t" : trennzeichen };
            string MsgId = Kundennummer + "-" + DateTime.Now.ToString("yyyyMMddHHmmss");
            try {
                var Zeilen = File.ReadAllLines(datei).Skip(kopfzeile ? 1 : 0).Where(z => z.Trim() != "").Select(z => z.Split(Trenner, StringSplitOptions.None)).ToList();
                decimal[] Betraege = Zeilen.Select(f => decimal.Parse(f[3], Kultur)).ToArray();
                var Buchungen = Zeilen.Select((f, i) => E("CdtTrfTxInf",
                    E("PmtId", E("EndToEndId", endToEndId)),
                    E("Amt", E("InstdAmt", new XAttribute("Ccy", "EUR"), Betrag(Betraege[i]))),
                    E("CdtrAgt", E("FinInstnId", E("BIC", f[2]))),
                    E("Cdtr", E("Nm", f[0])),
                    E("CdtrAcct", E("Id", E("IBAN", f[1]))),
                    E("RmtInf", E("Ustrd", f[4])))).ToList();
                var Dokument = E("Document", E("CstmrCdtTrfInitn",
                    E("GrpHdr", E("MsgId", MsgId), E("CreDtTm", DateTime.Now.ToString("s")), E("NbOfTxs", Buchungen.Count),
                        E("CtrlSum", Betrag(Betraege.Sum())), E("InitgPty", E("Nm", auftraggeber))),
                    E("PmtInf", E("PmtInfId", MsgId), E("PmtMtd", "TRF"), E("ReqdExctnDt", DateTime.Today.ToString("yyyy-MM-dd")),
                        E("Dbtr", E("Nm", auftraggeber)), E("DbtrAcct", E("Id", E("IBAN", iban))),
                        E("DbtrAgt", E("FinInstnId", E("BIC", bic))), Buchungen)));
                Dokument.Save(Path.Combine(zielordner, MsgId + ".xml"));
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
    }
}
