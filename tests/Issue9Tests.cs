/*
 * End-to-end tests that drive the Leltár and vezetett komissió screens through Kepernyo: each
 * Futtat opens a screen modally, and the Ha steps then run in order on whichever screen is on top,
 * while message-box texts collect in Uzenetek. Results are checked three ways: values read from
 * controls during the steps, the messages shown, and what the server received. Requests are read
 * either with Keres from the server's log or from the program's own komissió log file. Static
 * paths and the thread culture that a test changes are set back after its run.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using GalbeTro.Leltar.Leltar;
using GalbeTro.View;
using GalbeTro.VezetettKomissio;
using Newtonsoft.Json.Linq;
using Xunit;
using static GalbeTro.Tests.Kepernyo;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Leltár (stocktaking) and vezetett komissió (guided picking), from the main menu, against the
    /// server stand-in.
    /// </summary>
    public class Issue9Tests
    {
        /// <summary>The session picked, type "Elsődleges", location scanned: recording opens.</summary>
        private static Lepes LeltarIndit(string tarhely = "A-01-02")
        {
            // Picks the first session and the first type in the two combo boxes, then simulates a
            // scan of the location; in these tests the next step always waits for LeltarRogzites,
            // and the default location is the one the title check in the first test expects after
            // "Fach:".
            return Ha<GalbeTro.Leltar.Leltar.Leltar>(f =>
            {
                Mezo<ComboBox>(f, "leltarAzonositokComboBox").SelectedIndex = 0;
                Mezo<ComboBox>(f, "leltarTipusComboBox").SelectedIndex = 0;
                Symbol.Barcode2.Design.Barcode2.SimulateScan(tarhely);
            });
        }

        /// <summary>
        /// Text and back colour of the last LBMessageBox closed, as "text/ColorName"; static so the
        /// step built by LBMessageBoxBezar can hand it back to the test body.
        /// </summary>
        private static string lbUzenet;

        private static Lepes LBMessageBoxBezar()
        {
            // LBMessageBox is not the MessageBoxForm that Futtat closes by itself, so it needs its
            // own step; the colour name (Green or Red) tells success from failure, since the same
            // box shows both.
            return Ha<LBMessageBox>(f => { lbUzenet = Mezo<Label>(f, "contentLabel").Text + "/" + f.BackColor.Name; f.Close(); });
        }

        [Fact]
        public void ALocationIsCountedAndReviewed()
        {
            // Values are captured inside the steps and asserted after Futtat returns, so every
            // screen is already closed before any check runs.
            string cim = null, nev = null;
            int attekintes = 0;
            // Reset because lbUzenet is static and an earlier test may have left a value in it.
            lbUzenet = null;
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, "Leltár")),
                LeltarIndit(),
                Ha<LeltarRogzites>(f =>
                {
                    cim = f.Text;
                    // Enter after the barcode runs the search; the found product's name sits in
                    // the second column of the first list row.
                    Gepel(f, "keresesTextBox", "5990001000011");
                    nev = Mezo<ListView>(f, "cikkListView").Items[0].SubItems[1].Text;
                    // Entering the quantity saves the count and opens the LBMessageBox that the
                    // next step closes.
                    Gepel(f, "mennyisegTextBox", "12");
                }),
                LBMessageBoxBezar(),
                Ha<LeltarRogzites>(f => Billentyu(f, Keys.Escape)),
                Ha<GalbeTro.Leltar.Leltar.Leltar>(f => Kattint(f, "button1")),
                Ha<LeltarRogzitesAttekintes>(f => { attekintes = Mezo<ListView>(f, "tetelListView").Items.Count; Billentyu(f, Keys.Escape); }),
                Ha<GalbeTro.Leltar.Leltar.Leltar>(f => Billentyu(f, Keys.Escape)),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal("Fach:A-01-02 Elsőd. - Év végi leltár 2026", cim);
            Assert.Equal("Tej 2,8% 1 l", nev);
            Assert.Equal("Rögzités sikeres volt/Green", lbUzenet);
            Assert.Equal(2, attekintes);
            // No plain message box appeared; the success notice came through LBMessageBox instead.
            Assert.Empty(Uzenetek);
            // The last SAVE_LELTAR_ROGZITES the server logged since Futtat began; each field is
            // compared as a string, so the quantity and the packaging flag must match as "12" and
            // "False".
            JObject mentes = Keres("SAVE_LELTAR_ROGZITES");
            Assert.Equal(new[] { "L-2026-01", "A-01-02", "T-1001", "12", "False" }, new[] { (string)mentes["leltarAzonosito"],
                (string)mentes["leltarTarhely"], (string)mentes["leltarCikkSzam"], (string)mentes["leltarMennyiseg"], (string)mentes["kellGongyoleg"] });
        }

        [Fact]
        public void RecordingChecksTheSearchTheQuantityAndThePackaging()
        {
            int talalat = 0;
            string hiba = null;
            JObject mentes = null;
            // Opens the Leltar screen directly, without the main menu.
            Futtat(() => new GalbeTro.Leltar.Leltar.Leltar().ShowDialog(),
                LeltarIndit(),
                Ha<LeltarRogzites>(f =>
                {
                    ListView lista = Mezo<ListView>(f, "cikkListView");
                    // Each rejected input below shows one message box, which Futtat closes and
                    // records; they must appear in the order asserted at the end.
                    Gepel(f, "keresesTextBox", "0000000");          // unknown barcode
                    // Setting Text without Enter and then clicking the name-search button searches
                    // by name instead of by code.
                    Mezo<TextBox>(f, "keresesTextBox").Text = "xyz"; // no name match
                    Kattint(f, "nevKeresesButton");
                    Gepel(f, "mennyisegTextBox", "1");              // nothing found yet
                    Mezo<TextBox>(f, "keresesTextBox").Text = "tej";
                    Kattint(f, "nevKeresesButton");
                    talalat = lista.Items.Count;
                    // The second of the two "tej" matches is chosen, which is why the save carries
                    // T-1002 rather than T-1001.
                    lista.Items[1].Selected = true;
                    Gepel(f, "mennyisegTextBox", "sok");
                    // A comma quantity is accepted and must be sent as "7.5", with a point.
                    Gepel(f, "mennyisegTextBox", "7,5");
                }),
                LBMessageBoxBezar(),
                // Packaging asked (the box closes unanswered: no packaging).
                Ha<LeltarRogzites>(f => { mentes = Keres("SAVE_LELTAR_ROGZITES"); Gepel(f, "keresesTextBox", "K-2002"); Gepel(f, "mennyisegTextBox", "30"); }),
                LBMessageBoxBezar(),
                Ha<LeltarRogzites>(f => { hiba = lbUzenet; f.Close(); }),
                // A location the server does not know: it refuses the save.
                LeltarIndit("Z-99-99"),
                Ha<LeltarRogzites>(f => { Gepel(f, "keresesTextBox", "5990001000011"); Gepel(f, "mennyisegTextBox", "1"); }),
                LBMessageBoxBezar(),
                Ha<LeltarRogzites>(f => f.Close()),
                Ha<GalbeTro.Leltar.Leltar.Leltar>(f => f.Close()));

            Assert.Equal(2, talalat);
            Assert.Equal(new[] { "T-1002", "7.5" }, new[] { (string)mentes["leltarCikkSzam"], (string)mentes["leltarMennyiseg"] });
            // hiba keeps lbUzenet as it was after the K-2002 save, before the refused save at
            // Z-99-99 overwrote it with the red error.
            Assert.Equal("Rögzités sikeres volt/Green", hiba);
            Assert.Equal("Rögzités közben hiba lépett fel/Red", lbUzenet);
            Assert.Equal(new[] { "Ismeretlen vonalkód vagy cikkszám!", "Nincs találat", "Előbb keressen egy terméket!", "Hibás mennyiség!",
                "A termékhez tartozik göngyöleg, kivánja rögzíteni? (2)" }, Uzenetek.ToArray());
        }

        [Fact]
        public void AnOrderIsPickedProductByProductToTheEnd()
        {
            // The komissió log is pointed to a fresh temp file so that only this run's requests
            // are read back afterwards.
            string naplo = Path.GetTempFileName(), regiNaplo = Logger.komissioLogFilePath;
            Logger.komissioLogFilePath = naplo;
            string elso = null, masodik = null;
            // Starts true so the assertion fails if the step never reaches the read.
            bool mennyisegElsoOlvasasElott = true;
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, "Vezetett komissió")),
                Ha<RendelesLista>(f => { Mezo<ListView>(f, "rendeleslistView").Items[0].Selected = true; Kattint(f, "kivalasztButton"); }),
                Ha<TermekLista>(f =>
                {
                    Mezo<ListView>(f, "termeklistView").Items[0].Selected = true;
                    Kattint(f, "kivalasztButton");
                    elso = Mezo<Label>(f, "nevLabel").Text;
                    // A scan of the wrong product must be refused with a message naming the
                    // expected one, and the quantity box must stay disabled.
                    Gepel(f, "vonalkodTextBox", "5990002000028");   // the other product's barcode
                    mennyisegElsoOlvasasElott = Mezo<TextBox>(f, "mennyisegTextBox").Enabled;
                    Gepel(f, "vonalkodTextBox", "5990001000011");
                    // Saving the quantity moves the list on to the next product, so the following
                    // step sees a new name.
                    Gepel(f, "mennyisegTextBox", "10");
                }),
                Ha<TermekLista>(f =>
                {
                    masodik = Mezo<Label>(f, "nevLabel").Text;
                    // Here the barcode arrives as a simulated scan instead of typed text with
                    // Enter, so both input paths are used.
                    Symbol.Barcode2.Design.Barcode2.SimulateScan("5990002000028");
                    // Two cartons are saved as 12 pieces (2 × 6), as the second saved request
                    // shows.
                    Gepel(f, "mennyisegTextBox", "2");            // 2 cartons of 6
                }),
                Ha<TermekLista>(f => Billentyu(f, Keys.Escape)),
                Ha<RendelesLista>(f => f.Close()),
                Ha<FoMenu>(f => f.Close()));
            // Both Logger's and RemoteCommunication's log paths get the Logger path that was saved
            // before the run.
            Logger.komissioLogFilePath = RemoteCommunication.logFilePath = regiNaplo;

            // Log lines are URL-decoded before matching, and only the outgoing KERES lines of the
            // save type are kept, one per saved product.
            string[] mentesek = File.ReadAllLines(naplo).Select(WebUtility.UrlDecode)
                .Where(s => s.Contains("KERES") && s.Contains("SAVE_VEZETETT_KOMISSIO_TERMEK_MENNYISEG")).ToArray();
            Assert.Equal("Tej 2,8% 1 l", elso);
            Assert.False(mennyisegElsoOlvasasElott);
            Assert.Equal("Kakaó 250 ml", masodik);
            Assert.Equal(2, mentesek.Length);
            // The first save carries the order, item, quantity 10, picking order and pallet ids in
            // this exact JSON form and order.
            Assert.Contains("\"BF_id\":\"7001\",\"BTE_id\":\"801\",\"ertek\":10,\"kiszedesiSorrend\":\"3\",\"raklapAzonosito\":\"12\"", mentesek[0]);
            Assert.Contains("\"BTE_id\":\"802\",\"ertek\":12,", mentesek[1]);
            // Only the wrong-product warning and the end-of-list notice appear; the successful
            // saves show no message box.
            Assert.Equal(new[] { "Nem ez a termék! (Tej 2,8% 1 l)", "Nincs több kiszedendő termék." }, Uzenetek.ToArray());
        }

        [Fact]
        public void UnderACommaCultureFractionalPickedQuantitiesAreSentWithAPoint()
        {
            // Restored in finally, so the path is set back even when an assertion inside fails.
            string regiNaplo = RemoteCommunication.logFilePath;
            try
            {
                // hu-HU makes the comma the decimal separator, so "2,5" is read as 2.5, yet the
                // request must still carry it with a point.
                Magyarul(() =>
                {
                    Futtat(() => new RendelesLista().ShowDialog(),
                        Ha<RendelesLista>(f => { Mezo<ListView>(f, "rendeleslistView").Items[0].Selected = true; Kattint(f, "kivalasztButton"); }),
                        Ha<TermekLista>(f =>
                        {
                            Mezo<ListView>(f, "termeklistView").Items[0].Selected = true;
                            Kattint(f, "kivalasztButton");
                            Gepel(f, "vonalkodTextBox", "5990001000011");
                            Gepel(f, "mennyisegTextBox", "2,5");
                        }),
                        Ha<TermekLista>(f => Billentyu(f, Keys.Escape)),
                        Ha<RendelesLista>(f => f.Close()));
                    Assert.Equal(2.5, (double)Keres("SAVE_VEZETETT_KOMISSIO_TERMEK_MENNYISEG")["ertek"]);

                    // A tour's picked quantity, szorzo × menny: 6 × 0,25.
                    Futtat(() => Program.getPC().sendTuraRendelesTermekKivalasztottMennyiseg("7001", 6, 0.25, 801, 3, 12, "5990002000028", ""));
                    // Futtat with no steps still clears Uzenetek and marks where the log starts,
                    // so Keres sees only this call's request.
                    Assert.Equal(1.5, (double)Keres("TURA_TERMEK_MENNYISEG_RECORD")["ertek"]);
                });
            }
            finally
            {
                RemoteCommunication.logFilePath = regiNaplo;
            }
        }

        [Fact]
        public void AStockShortageReportLeavesNoLoadWindowOpen()
        {
            // Called directly, with no screen open; afterwards the load window, a bare Form, must
            // not remain open.
            Program.getPC().sendKeszletiHianyJelentes();
            Assert.False(Betoltoablak());
        }

        [Fact]
        public void AnOrderTakenByAnotherPickerIsOnlyReported()
        {
            Futtat(() => new RendelesLista().ShowDialog(),
                Ha<RendelesLista>(f =>
                {
                    // Clicking select with nothing selected gives the first message, before the
                    // second row is chosen.
                    Kattint(f, "kivalasztButton");
                    Mezo<ListView>(f, "rendeleslistView").Items[1].Selected = true;
                    Kattint(f, "kivalasztButton");
                    // After the second order is refused, the list screen stays open, so the step
                    // closes it.
                    f.Close();
                }));

            Assert.Equal(new[] { "Előbb válasz ki egy tételt a listáról!", "A rendelést már más szedi." }, Uzenetek.ToArray());
        }
    }
}
