/*
 * Runs Form1's button handlers through reflection, each test in its own new temporary folder, and
 * checks which windows open and which files or mail result. Klicken calls a private handler
 * synchronously while a WinForms timer records and answers any window that opens in the meantime.
 * The support test pairs a click with a one-mail SMTP listener running on a background task.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // Je Knopf von Form1 ein Test, in einem leeren Ordner; die App.config hier lenkt BLZUrl auf eine Datei.
    public class Form1Tests
    {
        private const string Kopf = "Name;IBAN;BIC;Betrag;Verwendungszweck\n";

        public Form1Tests() {
            // xUnit builds one instance per test, so every test gets a new random current folder
            // and relative files such as BLZ.csv or Auswahl cannot collide.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            // Invariant culture is the default here; the first test switches to de-DE before
            // writing amounts like 1.234,5.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        // Ein Timer beantwortet jedes Fenster, das der Klick öffnet, und merkt sich dessen Titel.
        private static List<string> Klicken(string knopf, Action<Form> antwort = null) {
            var Titel = new List<string>();
            using (var form = new Form1())
            using (var timer = new Timer { Interval = 100 }) {
                // A WinForms timer ticks only while a message loop pumps, so this fires only
                // during a modal window opened by the invoked handler; each tick records and
                // answers every form open at that moment.
                timer.Tick += (s, e) => {
                    // Copied to a list because closing a form removes it from
                    // Application.OpenForms while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
                        Titel.Add(f.Text);
                        (antwort ?? (x => x.Close()))(f);
                    }
                };
                timer.Start();
                // Calls the private handler named knopf + _Click with a null sender; it runs
                // synchronously, so it returns only after the modal windows it opened have been
                // answered.
                typeof(Form1).GetMethod(knopf + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            return Titel;
        }

        [Fact]
        public void SepaErstellen_SchreibtDatenCsvAlsSepaXml_OhneDatei_Nichts() {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Directory.CreateDirectory(@"C:\Temp");
            Assert.Empty(Klicken("btnSepaErstellen"));
            Assert.Empty(Directory.GetFiles(@"C:\Temp"));
            // Two transactions are expected despite the blank line; read as de-DE, 1.234,5 plus
            // 0,75 gives 1234.5 + 0.75 = 1235.25, which is expected with a dot.
            File.WriteAllText(@"C:\Temp\Daten.csv", Kopf + "A;DE02120300000000202051;BYLADEM1001;1.234,5;R1\n\nB;DE89370400440532013000;COBADEFFXXX;0,75;R2\n");
            Assert.Equal(new[] { "Hinweis" }, Klicken("btnSepaErstellen"));
            string Xml = File.ReadAllText(Directory.GetFiles(@"C:\Temp", "4711-*.xml").Single());
            Assert.Contains("<NbOfTxs>2</NbOfTxs>", Xml);
            Assert.Contains("<CtrlSum>1235.25</CtrlSum>", Xml);
            Assert.Contains("<Nm>Test GmbH</Nm>", Xml);
        }

        [Fact]
        public void DateiSuchen_SchreibtGewaehlteTabDateiInIhrenOrdner() {
            string Datei = Path.Combine(Directory.CreateDirectory("Auswahl").FullName, "Liste.csv");
            File.WriteAllText(Datei, Kopf.Replace(';', '\t') + "A\tDE02120300000000202051\tBYLADEM1001\t3\tR1\n");
            // The answer types the file path into the focused control of each opened window and
            // presses its default button; exactly two windows must appear.
            Assert.Equal(2, Klicken("btnDateiEinlesen", f => { f.ActiveControl.Text = Datei; f.AcceptButton.PerformClick(); }).Count);
            // The XML is expected next to the chosen file, in Auswahl.
            Assert.Contains("<EndToEndId>NOTPROVIDED</EndToEndId>", File.ReadAllText(Directory.GetFiles("Auswahl", "*.xml").Single()));
        }

        [Fact]
        public async Task Support_SendetMail_OhneServer_MeldetFehler() {
            // Before any listener exists, the send fails and one Hinweis window is expected.
            Assert.Equal(new[] { "Hinweis" }, Klicken("btnSupport"));
            // Started before the second click so that its mail has something to connect to on
            // loopback.
            var Server = new TcpListener(IPAddress.Loopback, 2525);
            Server.Start();
            var Mail = Task.Run(() => EineMailEmpfangen(Server));
            // With the listener up, no window is expected.
            Assert.Empty(Klicken("btnSupport"));
            Server.Stop();
            string Text = await Mail.ConfigureAwait(false);
            Assert.Contains("RCPT TO:<support@beispiel.example>", Text);
            Assert.Contains("Subject: Supportanfrage Kunde 4711", Text);
        }

        [Fact]
        public void BLZDownload_LaedtDieDateiAusDerEinstellung() {
            File.WriteAllText("BLZ-Quelle.csv", "BLZ;Name\n37040044;Bank\n");
            Assert.Empty(Klicken("btnBLZ"));
            Assert.Equal("BLZ;Name\n37040044;Bank\n", File.ReadAllText("BLZ.csv"));
        }

        [Fact]
        public void IBANPruefen_MeldetDieUngueltigeBeispielIBAN() {
            Assert.Equal(new[] { "Hinweis" }, Klicken("btnIBANPruefen"));
        }

        // SMTP für eine einzige Mail: gibt zurück, was der Client geschickt hat.
        private static string EineMailEmpfangen(TcpListener server) {
            using (var Client = server.AcceptTcpClient())
            using (var Leser = new StreamReader(Client.GetStream()))
            using (var Schreiber = new StreamWriter(Client.GetStream()) { AutoFlush = true }) {
                string Text = "";
                bool Daten = false;
                Schreiber.Write("220 localhost\r\n");
                // Every line is appended to Text until QUIT or the end of the stream, data lines
                // included; QUIT itself is not appended, because the loop ends before the
                // increment runs.
                for (string Zeile; (Zeile = Leser.ReadLine()) != null && Zeile != "QUIT"; Text += Zeile + "\n") {
                    // Outside data, each command gets 250, and DATA gets 354 and switches to data
                    // mode; inside data, only the lone dot is answered (with 250), which also ends
                    // data mode. Trace: EHLO 250, MAIL 250, RCPT 250, DATA 354, headers and body
                    // unanswered, dot 250.
                    if (!Daten || Zeile == ".") {
                        Daten = Zeile == "DATA";
                        Schreiber.Write(Daten ? "354 weiter\r\n" : "250 ok\r\n");
                    }
                }
                // Reply to QUIT, sent once the loop has ended.
                Schreiber.Write("221 tschuess\r\n");
                return Text;
            }
        }
    }
}
