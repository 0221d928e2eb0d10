/*
 * Each button handler builds a new mgsSepa object on every click and calls one method with fixed
 * arguments, so the handlers share no state. The results of SepaErstellen, Support and IBANChecked
 * decide whether a message box appears. The results of BLZDownload and DateiEinlesen are not
 * inspected.
 */
using mgsSepa;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void btnSepaErstellen_Click(object sender, EventArgs e)
        {
            // The LCID is passed as a decimal string; for example, de-DE gives "1031".
            string Lcid = CultureInfo.CurrentCulture.LCID.ToString();
            bool result = false;

            var SEPAEINLESEN = new mgsSepa.mgsEinlesen("4711", Lcid);
            // The input file, the ";" separator, the flag and the output folder are fixed. Only a
            // true result shows a message, so a failure gives no feedback here.
            result = SEPAEINLESEN.SepaErstellen(@"C:\Temp\Daten.csv", ";", true, @"C:\Temp");
            if (result == true) {
                MessageBox.Show("Datei wurde erfolgreich erstellt", "Hinweis", MessageBoxButtons.OK);
            }
        }

 
        private void BLZDownload() {
            string Lcid = CultureInfo.CurrentCulture.LCID.ToString();
            var SEPAEINLESEN = new mgsSepa.mgsEinlesen("4711", Lcid);
            SEPAEINLESEN.BLZDownload();
        }

        private void DateiEinlesen()
        {
            string Lcid = CultureInfo.CurrentCulture.LCID.ToString();
            var SEPAEINLESEN = new mgsSepa.mgsEinlesen("4711", Lcid);
            // Both calls run in order on the same instance and differ only in the separator
            // argument.
            SEPAEINLESEN.DateiEinlesen("", ";", "", "", "", "", "NOTPROVIDED");
            SEPAEINLESEN.DateiEinlesen("", ConsoleKey.Tab.ToString(), "", "", "", "", "NOTPROVIDED");
        }

        private void Support() {
            mgsSupport support = new mgsSupport("4711");
            bool result = false;
            result = support.Support("info@beispiel.example", "Ihre Nachricht", "Telefonnummer");
            // Only a failed send is reported. A successful send shows nothing.
            if (result == false) {
                MessageBox.Show("Fehler beim Versand", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void IBANPruefen() {
            mgsIBANCheck IBANCheck = new mgsIBANCheck();
            bool result = false;
            // The IBAN checked is a fixed literal. Only an invalid result shows a message.
            result = IBANCheck.IBANChecked("DE74123456781234567890");
            if (result == false) {
                MessageBox.Show("IBAN ist ungültig", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void btnDateiEinlesen_Click(object sender, EventArgs e) {
            DateiEinlesen();
        }

        private void btnSupport_Click(object sender, EventArgs e) {
            Support();
        }

        private void btnBLZ_Click(object sender, EventArgs e) {
            BLZDownload();
        }

        private void btnIBANPruefen_Click(object sender, EventArgs e) {
            IBANPruefen();
        }
    }
}
