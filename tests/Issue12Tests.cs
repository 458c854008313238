using System;
using System.IO;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.EllFeladatValasztas;
using GalbeTro.TermekRegisztracio;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using Scanner = Symbol.Barcode2.Design.Barcode2;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Automata raktár: the inspection of outgoing pallets (Ellenőrzés), against the server stand-in.
    /// Orders 7001-7005 end OK, with a shortage, with packaging, not ready, and with differing items.
    /// </summary>
    public class Issue12Tests
    {
        /// <summary>
        /// Clears every selection first, since a ListView allows several selected rows by default,
        /// so only the given order row is selected afterwards.
        /// </summary>
        private static void Rendeles(Form f, int sor)
        {
            ListView lista = Mezo<ListView>(f, "listView1");
            foreach (ListViewItem item in lista.Items)
                item.Selected = false;
            lista.Items[sor].Selected = true;
        }

        [Fact]
        public void ARefusedOrEmptyReplyToAPalletChoiceSavesNothingAndClosesTheLoadWindow()
        {
            // A save the server answers, then one it refuses or answers with nothing: no result is left from the first.
            Program.getPC().EFVgetRakatValasztoSaveNotOk("R2001", "1", "");
            Program.getPC().EFVgetRakatValasztoSaveNotOk("R-9999", "1", "");
            Assert.Equal("", ProgramCommunication.RakaValasztoMSG);
            Assert.False(Betoltoablak());
            // The same check for the Ok variant, with 7101 as the first argument.
            Program.getPC().EFVgetRakatValasztoSaveOk("7101", "R2001", "1", "");
            Program.getPC().EFVgetRakatValasztoSaveOk("R-9999", "R2001", "1", "");
            Assert.Equal("", ProgramCommunication.RakaValasztoMSG);
            Assert.False(Betoltoablak());
        }

        [Fact]
        public void APalletIsInspectedAndTheOrderEndsOk()
        {
            string mentve = null, vege = null;
            Futtat(() => new EFVRakatValasztas().ShowDialog(),
                Ha<EFVRakatValasztas>(f => Gepel(f, "vonalkodTextBox", "R-7001")),
                Ha<EFVTermekAdatok>(f =>
                {
                    // The scan, quantity 6 and batch L-24 save the product, and uzenetLabel is
                    // read right after.
                    Scanner.SimulateScan("5990012000017");
                    Gepel(f, "mennyisegTextBox", "6");
                    Gepel(f, "sarzsTextBox", "L-24");
                    mentve = Mezo<Label>(f, "uzenetLabel").Text;
                    // nincsTobb returns to the order list, where befejezes closes the order.
                    Kattint(f, "nincsTobbButton");
                }),
                Ha<EFVRakatValasztas>(f => Kattint(f, "befejezesButton")),
                Ha<EFVRakatValasztasRakatOk>(f => { vege = Mezo<Label>(f, "uzenetLabel").Text; Billentyu(f, Keys.Enter); }),
                Ha<EFVRakatValasztas>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal("A termék rögzítve.", mentve);
            // C-120 is the item code expected for the scanned barcode.
            Assert.Equal("C-120", (string)Keres("SAVE_WM_INSP")["cikk"]);
            Assert.Equal("6", (string)Keres("SAVE_WM_INSP")["menny"]);
            Assert.Equal("A VR-24/0101 ellenőrzése rendben.", vege);
            Assert.Equal(new[] { "A rakat ellenőrzése kész." }, Uzenetek.ToArray());
        }

        [Fact]
        public void AShortageIsSaved()
        {
            int sorok = 0;
            string vege = null;
            Futtat(() => new EFVRakatValasztas().ShowDialog(),
                Ha<EFVRakatValasztas>(f => { Rendeles(f, 1); Kattint(f, "befejezesButton"); }),
                Ha<EFVRakatValasztasRakatHiany>(f => { sorok = Mezo<ListView>(f, "listView1").Items.Count; Kattint(f, "button2"); }),
                Ha<EFVRakatValasztasRakatOk>(f => { vege = Mezo<Label>(f, "uzenetLabel").Text; Billentyu(f, Keys.Escape); }),
                Ha<EFVRakatValasztas>(f => f.Close()));

            // Row 1 is order 7002, the one with a shortage. Its shortage list has 2 rows, and
            // button2 saves it.
            Assert.Equal(2, sorok);
            Assert.Equal("A hiány rögzítve, az ellenőrzés kész.", vege);
        }

        [Fact]
        public void PackagingIsSavedAtTheEndAndForAPallet()
        {
            string allapot = null, vege = null;
            Futtat(() => new EFVRakatValasztas().ShowDialog(),
                Ha<EFVRakatValasztas>(f => { Rendeles(f, 2); Kattint(f, "befejezesButton"); }),
                Ha<EFVRakatValasztasRakatGongy>(f =>
                {
                    // The state label is read before any input. The expected array G-01:2;G-02:10
                    // shows quantity 2 going to the first packaging before any scan, and 10 to
                    // G-02 after its barcode is scanned.
                    allapot = Mezo<Label>(f, "allapotLabel").Text;
                    Gepel(f, "mennyisegTextBox", "2");
                    Scanner.SimulateScan("5990099000028");
                    Gepel(f, "mennyisegTextBox", "10");
                    Kattint(f, "mentesButton");
                }),
                Ha<EFVRakatValasztasRakatOk>(f => { vege = Mezo<Label>(f, "uzenetLabel").Text; Billentyu(f, Keys.Enter); }),
                Ha<EFVRakatValasztas>(f => f.Close()));

            Assert.Equal("Göngyöleg rögzítés", allapot);
            Assert.Equal("A göngyöleg rögzítve, az ellenőrzés kész.", vege);
            Assert.Equal("G-01:2;G-02:10", (string)Keres("WM_INSP_DONE_GONGY_SAVE")["gongyoleg_array"]);
            Assert.Empty(Uzenetek);

            int sorok = 0;
            // From the product step of R-7001, the packaging screen is opened for that pallet.
            Futtat(() => new EFVTermekAdatok("R-7001").ShowDialog(),
                Ha<EFVTermekAdatok>(f => Kattint(f, "gongyolegButton")),
                Ha<EFVRakatValasztasRakatGongy>(f =>
                {
                    sorok = Mezo<ListView>(f, "listView1").Items.Count;
                    // An unknown packaging code gives the only message. Quantity 1 is then saved,
                    // and the product step is left with felbehagy.
                    Scanner.SimulateScan("5990000000000");
                    Gepel(f, "mennyisegTextBox", "1");
                    Kattint(f, "mentesButton");
                }),
                Ha<EFVTermekAdatok>(f => Kattint(f, "felbehagyButton")));

            Assert.Equal(2, sorok);
            Assert.Equal(new[] { "Ismeretlen göngyöleg!" }, Uzenetek.ToArray());
        }

        [Fact]
        public void ANewPalletsLabelIsPrintedToTheFtpPrinter()
        {
            DateTime kezdet = DateTime.UtcNow.AddSeconds(-1);
            // Product 5990012000024 with quantity 3 and an empty batch opens the pallet chooser.
            Futtat(() => new EFVTermekAdatok("R-7002").ShowDialog(),
                Ha<EFVTermekAdatok>(f => { Gepel(f, "vonalkodTextBox", "5990012000024"); Gepel(f, "mennyisegTextBox", "3"); Gepel(f, "sarzsTextBox", ""); }),
                // "Egyik sem": the product goes on a new pallet, which needs a label.
                Ha<EFVRakatValaszto>(f => Kattint(f, "button1")),
                Ha<EFVRakatCimkeNyomtatas>(f => Billentyu(f, Keys.Enter)),
                Ha<EFVTermekAdatok>(f => Billentyu(f, Keys.Escape)));

            Assert.Empty(Uzenetek);
            // The printer stand-in's folder (stubs/prepare.sh) is shared with other runs: the labels are this run's.
            string cimke = "/tmp/raktar-ftp/ell_rakat_R-7103.zpl";
            Assert.Contains("^FDR-7103^FS", File.ReadAllText(cimke));
            Assert.True(File.GetLastWriteTimeUtc(cimke) >= kezdet);
            Assert.True(File.GetLastWriteTimeUtc("/tmp/raktar-ftp/ell_rakat_R-7103_2.zpl") >= kezdet);
            Assert.False(File.Exists("ell_rakat_R-7103.zpl"));
        }

        [Fact]
        public void WrongPalletsUncheckedPalletsAndOrdersNotReadyOrWithDifferingItems()
        {
            bool okLathato = true;
            Futtat(() => new EFVRakatValasztas().ShowDialog(),
                Ha<EFVRakatValasztas>(f =>
                {
                    // R-9999 is not part of the order. With tetelesCheckBox cleared, the scanned
                    // R-7002 is checked without items.
                    Gepel(f, "vonalkodTextBox", "R-9999");
                    Mezo<CheckBox>(f, "tetelesCheckBox").Checked = false;
                    Scanner.SimulateScan("R-7002");
                    // Row 3 is the order that is not ready and gives the third message. Row 4 has
                    // differing items and opens the shortage screen.
                    Rendeles(f, 3);
                    Kattint(f, "befejezesButton");
                    Rendeles(f, 4);
                    Kattint(f, "befejezesButton");
                }),
                // More checked than picked cannot be saved as a shortage: only "Javít" is offered.
                Ha<EFVRakatValasztasRakatHiany>(f => { okLathato = Mezo<Button>(f, "button2").Visible; Billentyu(f, Keys.Escape); }),
                Ha<EFVRakatValasztas>(f => f.Close()));

            Assert.Equal(new[] { "A rakat nem tartozik a rendeléshez!", "A rakat tételek nélkül ellenőrizve.", "Van még ellenőrizetlen rakat!" }, Uzenetek.ToArray());
            Assert.False(okLathato);
            // The differing-items flag is expected false once the shortage screen is left with
            // Escape.
            Assert.False(EFVRakatValasztas.EFVRakatValasztasElteroTetelek);
        }

        [Fact]
        public void TheProductStepRefusesBadInputAndChecksTheSavedPallet()
        {
            int termekek = 0;
            string rakatok = null;
            Futtat(() => new EFVTermekAdatok("R-7001").ShowDialog(),
                Ha<EFVTermekAdatok>(f =>
                {
                    // An empty batch before any product gives the first message, and an unknown
                    // barcode gives the second.
                    Gepel(f, "sarzsTextBox", "");
                    Gepel(f, "vonalkodTextBox", "5990000000000");
                    Gepel(f, "vonalkodTextBox", "5990012000024");
                    // Read after the known barcode, when the product list is expected to hold 2
                    // rows.
                    termekek = Mezo<ListView>(f, "listView1").Items.Count;
                    // The quantity is set without Gepel and is checked on the batch entry: "sok"
                    // gives the third message, while 3 with batch L-7 goes on to the pallet
                    // chooser.
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = "sok";
                    Gepel(f, "sarzsTextBox", "");
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = "3";
                    Gepel(f, "sarzsTextBox", "L-7");
                }),
                Ha<EFVRakatValaszto>(f => { Mezo<ListView>(f, "listView1").Items[0].Selected = true; Kattint(f, "button2"); }),
                // The server asks for a label straight away: left unprinted here.
                Ha<EFVTermekAdatok>(f => { Gepel(f, "vonalkodTextBox", "5990012000031"); Gepel(f, "mennyisegTextBox", "2"); Gepel(f, "sarzsTextBox", ""); }),
                Ha<EFVRakatCimkeNyomtatas>(f => Billentyu(f, Keys.Escape)),
                Ha<EFVTermekAdatok>(f => Kattint(f, "felbehagyButton")));

            Assert.Equal(new[] { "Előbb olvassa be a terméket!", "A termék nem szerepel a rakaton!", "Hibás mennyiség!" }, Uzenetek.ToArray());
            Assert.Equal(2, termekek);

            // With WMatvetRakatVkCheck on, EFVRakatValaszto opens this check after the save above.
            Futtat(() => new termekVonalkodOlvasas().ShowDialog(),
                Ha<termekVonalkodOlvasas>(f =>
                {
                    // Label text and row count are joined so one assertion checks both: pallet
                    // R-7101 and 2 rows.
                    rakatok = Mezo<Label>(f, "uzenetLabel").Text + " " + Mezo<ListView>(f, "listView1").Items.Count;
                    // Only the unknown barcode raises a message, and the known one is accepted
                    // without any.
                    Scanner.SimulateScan("5990000000000");
                    Scanner.SimulateScan("5990012000024");
                }));

            Assert.Equal("A termék az R-7101 rakatra került. 2", rakatok);
            Assert.Equal(new[] { "A termék nem szerepel a rakaton!" }, Uzenetek.ToArray());

            // Escape pressed on the pallet list (the key goes to the focused control first) closes the
            // pallet choice, as on the other screens.
            Futtat(() => new EFVRakatValaszto().ShowDialog(),
                Ha<EFVRakatValaszto>(f =>
                {
                    ListView lista = Mezo<ListView>(f, "listView1");
                    // 0x0100 is WM_KEYDOWN, with Escape as wParam. It is built on the list's own
                    // handle so the list's key processing sees it before the form does.
                    Message m = Message.Create(lista.Handle, 0x0100, (IntPtr)(int)Keys.Escape, IntPtr.Zero);
                    // ProcessKeyMessage is not public on Control, so it is reached by reflection.
                    typeof(Control).GetMethod("ProcessKeyMessage", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(lista, new object[] { m });
                }));
        }

        [Fact]
        public void AnUnlistedEndReplyLeavesNoLoadWindowOpen()
        {
            // The stand-in answers an order it does not know with its ERROR reply.
            Program.getPC().sendEFVRakatValasztasEnd("7999");
            Assert.False(Betoltoablak());
        }

        [Fact]
        public void InElmevexModeTheCheckedPalletsGoToTheScannedGate()
        {
            int rakatok = 0;
            // The end call for 7001 runs before the screen is built, and the screen takes its XML
            // from a static model on ProgramCommunication.
            Program.getPC().sendEFVRakatValasztasEnd("7001");
            Futtat(() => new EFVRakatValasztasRakatOkElmeVex(ProgramCommunication.EFVRakatValasztasRakatOkElmeVexModel1.XML).ShowDialog(),
                Ha<EFVRakatValasztasRakatOkElmeVex>(f =>
                {
                    rakatok = Mezo<ListView>(f, "listView1").Items.Count;
                    // Saving before a gate is scanned gives the first message. The typed gate K-09
                    // gets "A mentés nem sikerült!", and the scanned K-02 is the gate found in the
                    // save request.
                    Kattint(f, "mentesButton");
                    Gepel(f, "kapuTextBox", "K-09");
                    Scanner.SimulateScan("K-02");
                }));

            Assert.Equal(2, rakatok);
            Assert.Equal(new[] { "Olvassa be a kijárati kaput!", "A mentés nem sikerült!" }, Uzenetek.ToArray());
            Assert.Equal("K-02", (string)Keres("WM_INSP_RAKAT_SELECT_SAVE")["ki_kapu"]);
            // The two listed pallets go in one comma-joined field.
            Assert.Equal("7101,7102", (string)Keres("WM_INSP_RAKAT_SELECT_SAVE")["rakat_array"]);
        }
    }
}
