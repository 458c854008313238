using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas;
using GalbeTro.raktar.kitarolas.vonalkodtipus;
using GalbeTro.raktar.letarolas;
using GalbeTro.raktar.vakbevet;
using GalbeTro.raktar.vakbevet.models;
using Newtonsoft.Json.Linq;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using Scanner = Symbol.Barcode2.Design.Barcode2;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Raktár: vakbevét, kitárolás, letárolás and the pallet label print, against the server stand-in.
    /// </summary>
    public class Issue4Tests
    {
        /// <summary>
        /// Selects row sor of the named ListView and returns the list, so the caller can chain on
        /// it; a row index past the end makes the Items indexer throw.
        /// </summary>
        private static ListView Lista(Form f, string nev, int sor)
        {
            ListView lista = Mezo<ListView>(f, nev);
            lista.Items[sor].Selected = true;
            return lista;
        }

        /// <summary>The named DATA fields of the last request of that TYPE the server stand-in got.</summary>
        private static string[] Adatok(string tipus, params string[] mezok)
        {
            // A field missing from the request gives null in the result, because the string cast
            // of a missing JObject entry is null.
            JObject keres = Keres(tipus);
            return Array.ConvertAll(mezok, m => (string)keres[m]);
        }

        /// <summary>
        /// OnDoubleClick is protected, so it is called by reflection on the list after Lista has
        /// selected the row, which runs the form's double-click handler for that row.
        /// </summary>
        private static void Duplaklikk(Form f, string nev, int sor)
        {
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Lista(f, nev, sor), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ABlindReceiptIsRecordedOnANewPalletAndClosed()
        {
            // Started with ShowDialog rather than Application.Run, unlike the blind-receipt run
            // where the dialogs must get their owners.
            Futtat(() => new BizonylatValasztas().ShowDialog(),
                Ha<BizonylatValasztas>(f => Billentyu(f, Keys.D1)),
                // An unknown pallet barcode makes pallet 3 (the stand-in answers "OK:77"), empty.
                Ha<VakbevetRaklapok>(f => Gepel(f, "vonalkodTextBox", "R-0301")),
                Ha<VakbevetRaklapTetelek>(f => Scanner.SimulateScan("5990001000011")),
                // 3 cartons of 6 go to the server as 18 pieces, with the expiry date, on pallet 77.
                Ha<VakbevetRogzites>(f => { Gepel(f, "mennyisegTextBox", "3"); Gepel(f, "datumTextBox", "2027-03-01"); }),
                Ha<VakbevetRaklapTetelek>(f => Kattint(f, "raklapKeszButton")),
                Ha<VakbevetRaklapok>(f => Billentyu(f, Keys.Escape)),
                Ha<BizonylatValasztas>(f => { Billentyu(f, Keys.D2); f.Close(); }));

            Assert.Equal(new[] { "A raklap kész.", "A bizonylat kész." }, Uzenetek.ToArray());
            // The new-pallet request carries the typed barcode and the next serial number, 3, for
            // the chosen document.
            Assert.Equal(new[] { "901", "R-0301", "3" }, Adatok("VAKBEVET_UJ_RAKLAP", "bizonylatId", "vonalkod", "sorszam"));
            // No packaging question comes up in this run, and kellGongyoleg is sent as False;
            // compare the next test, where the question is shown.
            Assert.Equal(new[] { "18", "2027-03-01", "C-1001", "901", "77", "False" },
                Adatok("VAKBEVET_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId", "raklapId", "kellGongyoleg"));
        }

        [Fact]
        public void AnUnknownProductBarcodeIsGivenToAnItemFoundByName()
        {
            // Opens the item list of a prebuilt pallet directly, skipping the document and pallet
            // screens, so raklapId 201 is the value that reaches the save.
            VakbevetRaklap raklap = new VakbevetRaklap { raklapId = "201", sorszam = "1", vonalkod = "R-0201" };
            Futtat(() => new VakbevetRaklapTetelek("901", raklap).ShowDialog(),
                Ha<VakbevetRaklapTetelek>(f =>
                {
                    // The empty barcode gives the first message and the unknown one the second,
                    // before the new-barcode button opens the name search.
                    Gepel(f, "vonalkodTextBox", "");
                    Gepel(f, "vonalkodTextBox", "5990009999999");
                    Kattint(f, "ujVonalkodButton");
                }),
                Ha<VakbevetRogzitesCikkKereses>(f => { Gepel(f, "textBox1", "lé 1"); Lista(f, "listView1", 0); Kattint(f, "kivalasztButton"); }),
                Ha<VonalkodTipusValasztas>(f => Billentyu(f, Keys.Enter)),
                Ha<VakbevetRogzites>(f => { Gepel(f, "mennyisegTextBox", "0"); Gepel(f, "mennyisegTextBox", "2"); }),
                Ha<VakbevetRaklapTetelek>(f => f.Close()));

            // The order follows the steps: empty barcode, unknown barcode, the new barcode saved
            // after Enter on the type chooser, quantity 0 refused, then the packaging question
            // once 2 is accepted.
            Assert.Equal(new[] { "Adja meg a termék vonalkódját!", "Nem található a termék", "Az új vonalkód rögzítve.",
                "Hibás mennyiség!", "A termékhez tartozik göngyöleg, kivánja rögzíteni? (1)" }, Uzenetek.ToArray());
            // Enter on the type chooser accepts its preselected type, which is sent as "1".
            Assert.Equal(new[] { "5990009999999", "C-1002", "1" }, Adatok("VAKBEVET_SET_UJ_VONALKOD", "vonalkod", "cikkszam", "vonalkodTipus"));
            // No date is typed in this flow, so szavatossagiNap goes out empty.
            Assert.Equal(new[] { "2", "", "C-1002", "901", "201" }, Adatok("VAKBEVET_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId", "raklapId"));
        }

        [Fact]
        public void ATourIsPickedAndFinished()
        {
            // Selects the first tour row and confirms it with the choose button.
            Futtat(() => new KitarolasTuralista().ShowDialog(),
                Ha<KitarolasTuralista>(f => { Lista(f, "listView1", 0); Kattint(f, "kivalasztButton"); }),
                Ha<KitarolasTuraTetetelekListaja>(f => Scanner.SimulateScan("5990002000011")),
                // Location TH-A011 offers its dates; the first is saved with the 4 pieces.
                Ha<KitarolasRogzites>(f => { Scanner.SimulateScan("TH-A011"); Gepel(f, "mennyisegTextBox", "4"); }),
                Ha<KitarolasTuraTetetelekListaja>(f => Kattint(f, "keszButton")),
                Ha<KitarolasTuralista>(f => f.Close()));

            Assert.Equal(new[] { "A kitárolás kész." }, Uzenetek.ToArray());
            // TH-A011 is sent as location id 101, with the first expiry date it offers.
            Assert.Equal(new[] { "4", "2027-01-31", "C-2001", "101", "T-100" },
                Adatok("KITAROLAS_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "tarhelyId", "turaSzam"));
        }

        [Fact]
        public void ARepeatedNameSearchOpensTheTourItMovedToWithItsLocation()
        {
            // The title is read inside the step, because the form is closed before the assertions
            // run.
            string cim = null;
            Futtat(() => new KitarolasTuralista().ShowDialog(),
                // Both names contain "túra": the second Enter moves from T-100 to T-101 (location B).
                Ha<KitarolasTuralista>(f => { Gepel(f, "nevTextBox", "túra"); Gepel(f, "nevTextBox", "túra"); Kattint(f, "kivalasztButton"); }),
                Ha<KitarolasTuraTetetelekListaja>(f => { cim = f.Text; f.Close(); }),
                Ha<KitarolasTuralista>(f => f.Close()));

            // The opened item list's title joins the tour number and its location.
            Assert.Equal("T-101 B", cim);
        }

        [Fact]
        public void PickingRefusesWrongBarcodesAndCorrectsAPickedLine()
        {
            string javitott = null;
            Futtat(() => new KitarolasTuraTetetelekListaja("T-100", "", "", "Északi túra").ShowDialog(),
                Ha<KitarolasTuraTetetelekListaja>(f =>
                {
                    // Three refusals in turn: an empty box, a barcode with no product, and a
                    // product that is not on this tour; the double-click then opens row 0 for
                    // recording.
                    Gepel(f, "vonalkodTextBox", "");
                    Gepel(f, "vonalkodTextBox", "5990000000000");
                    Gepel(f, "vonalkodTextBox", "5990002000028");
                    Duplaklikk(f, "listView1", 0);
                }),
                Ha<KitarolasRogzites>(f =>
                {
                    // A quantity typed before any location is refused, and TH-X is an unknown
                    // location.
                    Gepel(f, "mennyisegTextBox", "4");
                    Gepel(f, "tarhelyTextBox", "TH-X");
                    // The quantity is set on the box itself, not through Gepel, so the correction
                    // of the selected picked line comes from javitButton.
                    Lista(f, "kiszedettListView", 1);
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = "3";
                    Kattint(f, "javitButton");
                    // Column 2 of the corrected picked line holds its quantity, read before the
                    // form closes.
                    javitott = Mezo<ListView>(f, "kiszedettListView").Items[1].SubItems[2].Text;
                    f.Close();
                }),
                Ha<KitarolasTuraTetetelekListaja>(f => f.Close()));

            Assert.Equal(new[] { "Adja meg a termék vonalkódját!", "A vonalkódhoz nem található termék!", "A termék nem szerepel a listán!",
                "Előbb olvassa be a tárhelyet!", "Nincs ilyen tárhely" }, Uzenetek.ToArray());
            Assert.Equal("3", javitott);
            // The correction is sent as a new save of 3 with that line's date and location 102.
            Assert.Equal(new[] { "3", "2027-02-28", "C-2001", "102", "T-100" },
                Adatok("KITAROLAS_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "tarhelyId", "turaSzam"));
        }

        [Fact]
        public void ALetarolasListOpensItsPallets()
        {
            // wmElmevexMode is private and static, so it is reached by reflection; it is shared by
            // every test, hence the reset in finally.
            FieldInfo mod = typeof(Program).GetField("wmElmevexMode", BindingFlags.NonPublic | BindingFlags.Static);
            string cim = null;
            int raklapok = 0, tetelek = 0;
            mod.SetValue(null, true);
            try
            {
                // D2 on Letarolas opens its second choice.
                Futtat(() => new Letarolas().ShowDialog(),
                    Ha<Letarolas>(f => Billentyu(f, Keys.D2)),
                    Ha<LetarolasTuralista>(f => { Gepel(f, "bizonylatSzamTextBox", "L-300"); Gepel(f, "bizonylatSzamTextBox", "L-301"); Kattint(f, "kivalasztButton"); }),
                    Ha<VakbevetRaklapokElmeVex>(f => { raklapok = Lista(f, "listView1", 0).Items.Count; Billentyu(Mezo<ListView>(f, "listView1"), Keys.Enter); }),
                    Ha<KitarolasTuraTetetelekListaja>(f => { cim = f.Text; tetelek = Mezo<ListView>(f, "listView1").Items.Count; f.Close(); }),
                    Ha<VakbevetRaklapokElmeVex>(f => f.Close()),
                    Ha<LetarolasTuralista>(f => f.Close()),
                    Ha<Letarolas>(f => f.Close()));
            }
            finally
            {
                mod.SetValue(null, false);
            }

            // Two pallets are listed for L-301, and Enter on the first one opens two items.
            Assert.Equal(2, raklapok);
            Assert.Equal("L-301 Visszatárolás 2. csoport", cim);
            Assert.Equal(2, tetelek);
        }

        [Fact]
        public void WithoutItsPalletListAScanAndANewPalletStillWork()
        {
            string[] ujRaklap = null;
            Futtat(() => new VakbevetRaklapokElmeVex("NY-9", "Hibás bizonylat", "").ShowDialog(),
                // The pallet list of NY-9 is not given by the server.
                Ha<VakbevetRaklapokElmeVex>(f => { Scanner.SimulateScan("R-0201"); Kattint(f, "ujRaklapButton"); }),
                Ha<KitarolasTuraTetetelekListaja>(f => { ujRaklap = Adatok("UJ_RAKLAP", "bizonylatId", "sorszam"); f.Close(); }),
                Ha<VakbevetRaklapokElmeVex>(f => f.Close()));

            // The unknown scan only shows its message; the new pallet is still requested, with
            // serial number 1 since no pallets are listed.
            Assert.Equal(new[] { "A megadott vonalkóddal nem található raklap!" }, Uzenetek.ToArray());
            Assert.Equal(new[] { "NY-9", "1" }, ujRaklap);
        }

        [Fact]
        public void APalletLabelIsPrintedToTheFtpPrinter()
        {
            // A fresh folder per run keeps labels from earlier runs out of the file checks.
            string mappa = Path.Combine(Path.GetTempPath(), "issue4-ftp-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mappa);
            ProcessStartInfo psi = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 2141 -w -u nyomtato -P nyomtato -d " + mappa);
            psi.UseShellExecute = false;
            psi.RedirectStandardError = true;
            Process ftp = Process.Start(psi);
            // Standard error is redirected and read asynchronously into an empty handler, so the
            // server cannot stall on a full pipe.
            ftp.ErrorDataReceived += delegate { };
            ftp.BeginErrorReadLine();
            try
            {
                // Polls the port up to 50 times, 100 ms apart, so about 5 seconds, until the
                // server accepts connections.
                for (int i = 0; i < 50 && !RemoteCommunication.checkIP("127.0.0.1", 2141); i++)
                    System.Threading.Thread.Sleep(100);
                // A longer label of the same name left behind locally is overwritten whole.
                File.WriteAllText("raklap_R-0292.zpl", "^XA^FO50,50^A0N,60,60^FDR-0292-REGI-CIMKE^FS^XZ");
                // No row selected gives the first message; row 0 points at the dead printer and
                // gives the second.
                Futtat(() => new VakbevetRaklapokElmeVex("NY-1", "Nyomtatás", "").ShowDialog(),
                    Ha<VakbevetRaklapokElmeVex>(f =>
                    {
                        // R-0291's printer (port 2149) is not listening; R-0292's is the stand-in.
                        Kattint(f, "nyomtatasButton");
                        Lista(f, "listView1", 0);
                        Kattint(f, "nyomtatasButton");
                        // Lista only adds to the selection, so row 0 is cleared first and only
                        // R-0292 is printed.
                        Mezo<ListView>(f, "listView1").Items[0].Selected = false;
                        Lista(f, "listView1", 1);
                        Kattint(f, "nyomtatasButton");
                    }));

                Assert.Equal(new[] { "Előbb válasszon egy tételt!", "Nyomtató hiba: Hibás IP cím (127.0.0.1) vagy port (2149)!" }, Uzenetek.ToArray());
                // The uploaded label is the new, shorter one, with nothing left from the old
                // file's longer text.
                Assert.Equal("^XA^FO50,50^A0N,60,60^FDR-0292^FS^XZ", File.ReadAllText(Path.Combine(mappa, "raklap_R-0292.zpl")));
                // The local copy is gone after the upload.
                Assert.False(File.Exists("raklap_R-0292.zpl"));
            }
            finally
            {
                // The server is killed and waited for before its folder is deleted.
                ftp.Kill();
                ftp.WaitForExit();
                Directory.Delete(mappa, true);
            }
        }
    }
}
