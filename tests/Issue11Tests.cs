using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar;
using GalbeTro.automatikus_raktar.Leltár;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using Scanner = Symbol.Barcode2.Design.Barcode2;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Automata raktár: the pallet/position list in its modes, leltár, többlet, jobs, device login,
    /// egyedi kitárolás and the pallet label, against the server stand-in.
    /// </summary>
    public class Issue11Tests
    {
        /// <summary>
        /// Runs before every test, since xUnit makes a new instance per test.
        /// </summary>
        public Issue11Tests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        /// <summary>
        /// Fails the test at once if the simulated scan is not accepted, instead of letting later
        /// actions run on a screen that never got the code.
        /// </summary>
        private static void Olvas(string vonalkod)
        {
            Assert.True(Scanner.SimulateScan(vonalkod));
        }

        /// <summary>A row of listView1 selected, then activated (or double-clicked).</summary>
        private static void Sor(Form f, int sor, string esemeny)
        {
            // Index sor must exist in the list, or Items[sor] throws.
            ListView lista = Mezo<ListView>(f, "listView1");
            // The row is selected first so the raised event acts on this row.
            lista.Items[sor].Selected = true;
            // OnItemActivate and OnDoubleClick are protected on ListView, and calling them raises
            // ItemActivate or DoubleClick as a user's tap would. A misspelt esemeny makes
            // GetMethod return null and fails here with a NullReferenceException.
            typeof(ListView).GetMethod(esemeny, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lista, new object[] { EventArgs.Empty });
        }

        private static string Szoveg(Form f, string nev)
        {
            return Mezo<Label>(f, nev).Text;
        }

        [Fact]
        public void ALeltarPalletIsCountedFromTheMenu()
        {
            int rakatok = 0, tarhelyek = 0;
            string termek = null;
            Futtat(() => new AutomataRaktarMenu().ShowDialog(),
                // 0: the device logout, then 1: Leltár.
                Ha<AutomataRaktarMenu>(f => { Billentyu(f, Keys.D0); Billentyu(f, Keys.D1); }),
                Ha<RakatPozKivalasztas>(f => { rakatok = Mezo<ListView>(f, "listView1").Items.Count; Olvas("R1001"); }),
                Ha<LeltarPozKivalasztas>(f => { tarhelyek = Mezo<ListView>(f, "listView1").Items.Count; Gepel(f, "vonalkodTextBox", "TH0102"); }),
                Ha<LeltarTermekadatok>(f =>
                {
                    // 5990001 is expected to resolve to C001 Tej. Quantity 11 is entered, then
                    // nincsTobb finishes the pallet.
                    Gepel(f, "vonalkodTextBox", "5990001");
                    termek = Szoveg(f, "termekLabel");
                    Gepel(f, "mennyisegTextBox", "11");
                    Kattint(f, "nincsTobbButton");
                }),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<AutomataRaktarMenu>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal(2, rakatok);
            Assert.Equal(2, tarhelyek);
            Assert.Equal("C001 Tej 2,8% 1 l", termek);
            Assert.Equal(new[] { "A rakat leltára kész." }, Uzenetek.ToArray());
            // The leltár result is kept as the string "true", not as a bool.
            Assert.Equal("true", LeltarTermekadatok.LeltarTermekadatokReturn);
        }

        [Fact]
        public void LeltarRefusesUnknownBarcodesAndAnUnfinishedPallet()
        {
            // Opened straight in leltár mode, without the menu. R9999 gives the first message, and
            // TH0999 on the next screen gives the second.
            Futtat(() => new RakatPozKivalasztas("leltár").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => { Olvas("R9999"); Olvas("R1001"); }),
                Ha<LeltarPozKivalasztas>(f => { Gepel(f, "vonalkodTextBox", "TH0999"); Mezo<ListView>(f, "listView1").Items[0].Selected = true; Kattint(f, "kivalasztButton"); }),
                Ha<LeltarTermekadatok>(f =>
                {
                    // Each following action is meant to give one message, in the order the
                    // assertion lists: recording before a product, an unknown product, a
                    // non-numeric quantity, then finishing a special pallet that is not done.
                    Kattint(f, "rogzitButton");
                    Gepel(f, "vonalkodTextBox", "000");
                    Gepel(f, "vonalkodTextBox", "5990002");
                    Gepel(f, "mennyisegTextBox", "sok");
                    Mezo<CheckBox>(f, "specCheckBox").Checked = true;
                    Kattint(f, "nincsTobbButton");
                    // Back leaves the product screen without finishing, so the result is expected
                    // to be "false".
                    Kattint(f, "visszaButton");
                }),
                Ha<LeltarPozKivalasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal(new[] { "Ismeretlen rakat!", "Ismeretlen tárhely!", "Előbb olvassa be a terméket!", "Ismeretlen termék!",
                "Hibás mennyiség!", "A speciális raklap még nincs kész!" }, Uzenetek.ToArray());
            Assert.Equal("false", LeltarTermekadatok.LeltarTermekadatokReturn);
        }

        [Fact]
        public void ATobbletPalletIsEmptiedAndStored()
        {
            string tarhely = null;
            Futtat(() => new RakatPozKivalasztas("tobblet").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Olvas("R2001")),
                // 5990001 belongs to the decommission pallet DR01.
                Ha<DekomissioTobbletRakatok>(f => Gepel(f, "vonalkodTextBox", "5990001")),
                Ha<DekomissiozasRakat>(f => { Gepel(f, "vonalkodTextBox", "DR02"); Gepel(f, "vonalkodTextBox", "DR01"); }),
                // The second item goes to a new surplus pallet.
                Ha<DekomissioTobbletRakatok>(f => Sor(f, 1, "OnDoubleClick")),
                Ha<DekomissiozasRakat>(f => Kattint(f, "ujRakatButton")),
                Ha<RakatCimkeNyomtatas>(f => Kattint(f, "visszaButton")),
                Ha<DekomissioTobbletRakatok>(f => { Kattint(f, "mentesButton"); tarhely = Szoveg(f, "uzenetLabel"); Gepel(f, "vonalkodTextBox", "TH0505"); }),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal(new[] { "Nem a dekomissziós rakat!", "Új többlet rakat: R4001" }, Uzenetek.ToArray());
            // The label is read before TH0505 is scanned, and the place it names, 05-05, is the
            // one that scan answers.
            Assert.Equal("Vigye a rakatot a 05-05 tárhelyre! Olvassa be a tárhelyet!", tarhely);
            // Expected empty after the label screen was left with visszaButton rather than
            // printed.
            Assert.Equal("", DekomissiozasRakat.print_mode);
        }

        [Fact]
        public void TobbletBranchesUnknownItemSeveralItemsRefusedSaveAndKeziPolc()
        {
            string uzenet = null;
            int sorok = 0;
            // Opened directly on pallet R2002 with an empty second argument.
            Futtat(() => new DekomissioTobbletRakatok("R2002", "").ShowDialog(),
                Ha<DekomissioTobbletRakatok>(f =>
                {
                    // An unknown item gives a message box. 5990003 fits more than one item, which
                    // shows a prompt in uzenetLabel and is expected to leave two rows to choose
                    // from.
                    Gepel(f, "vonalkodTextBox", "000");
                    Gepel(f, "vonalkodTextBox", "5990003");
                    uzenet = Szoveg(f, "uzenetLabel");
                    sorok = Mezo<ListView>(f, "listView1").Items.Count;
                    // Saving while items are still unplaced is refused with the second message,
                    // and felbehagy then leaves the screen.
                    Kattint(f, "mentesButton");
                    Kattint(f, "felbehagyButton");
                }));
            Assert.Equal(new[] { "Ismeretlen tétel!", "A rakaton még van elhelyezetlen tétel!" }, Uzenetek.ToArray());
            Assert.Equal("Több tétel illik rá, válasszon!", uzenet);
            Assert.Equal(2, sorok);

            // Kézi polcos betárolás: saving the pallet ends it, with no storage place step.
            Futtat(() => new RakatPozKivalasztas("kezibetar").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Olvas("R1001")),
                Ha<DekomissioTobbletRakatok>(f => Kattint(f, "mentesButton")),
                Ha<RakatPozKivalasztas>(f => f.Close()));
            // The kézi polc save is expected to raise no message at all.
            Assert.Empty(Uzenetek);
        }

        [Fact]
        public void AJobsItemsAreRecordedOneByOneThenThePalletGoesToALocation()
        {
            string elso = null, masodik = null, vege = null, megerkezes = null;
            Futtat(() => new RakatPozKivalasztas("osszetarolas").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Sor(f, 0, "OnItemActivate")),
                Ha<FeladatFejAdatok>(f =>
                {
                    // The first item's text is read before anything is done. Pressing kesz without
                    // a scanned place gives the first message.
                    elso = Szoveg(f, "tetelLabel");
                    Kattint(f, "keszButton");
                    // The second item's location is not the first item's.
                    Gepel(f, "vonalkodTextBox", "TH0103");
                    // TH0103 is refused as the wrong place and TH0102 is accepted, then kesz moves
                    // on to the second item.
                    Gepel(f, "vonalkodTextBox", "TH0102");
                    Kattint(f, "keszButton");
                    masodik = Szoveg(f, "tetelLabel");
                    // Scanning TH0103 and entering 3 records the second item partly. That save
                    // ends the job, and the next handler expects a fresh FeladatFejAdatok for
                    // taking the pallet down.
                    Gepel(f, "vonalkodTextBox", "TH0103");
                    Gepel(f, "mennyisegTextBox", "3");
                }),
                Ha<FeladatFejAdatok>(f =>
                {
                    vege = Szoveg(f, "tetelLabel");
                    // After megerkeztem the label names 09-01-0. TH0902 is refused, then the
                    // scanned TH0901 ends the job.
                    Sor(f, 0, "OnDoubleClick");
                    Kattint(f, "megerkeztemButton");
                    megerkezes = Szoveg(f, "tetelLabel");
                    Gepel(f, "vonalkodTextBox", "TH0902");
                    Olvas("TH0901");
                }),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)));

            // StartsWith is used because the label carries more lines after the product.
            Assert.StartsWith("Tárhely: 01-02-1 (01/02/1)\nC001 Tej 2,8% 1 l", elso);
            Assert.StartsWith("Tárhely: 01-03-1 (01/03/1)\nC002 Kakaó 250 ml", masodik);
            Assert.StartsWith("A feladat véget ért.", vege);
            Assert.Equal("Tegye le a rakatot a 09-01-0 tárhelyre, és olvassa be!", megerkezes);
            Assert.Equal(new[] { "Előbb olvassa be a tárhelyet!", "Hibás tárhely!", "A feladat kész, vigye le a rakatot!", "Nem a kijelölt tárhely!" }, Uzenetek.ToArray());
            // The logged requests carry the partial quantity as typed and place id 103 for TH0103.
            Assert.Equal("3", (string)Keres("SAVE_JOBITEM_PART")["sikerult_menny"]);
            Assert.Equal("103", (string)Keres("SAVE_JOBITEM")["th_id"]);
        }

        [Fact]
        public void JobBranchesNoJobNotCompletableAndCancel()
        {
            // Pallet R1009 has no job to give out in egyedi_kitar mode, and the form is closed in
            // the same handler.
            Futtat(() => new RakatPozKivalasztas("egyedi_kitar").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => { Olvas("R1009"); f.Close(); }));
            Assert.Equal(new[] { "Nincs kiadható feladat!" }, Uzenetek.ToArray());

            // In összetárolás a job not completable just ends.
            Futtat(() => new RakatPozKivalasztas("osszetarolas").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Sor(f, 0, "OnItemActivate")),
                Ha<FeladatFejAdatok>(f => Kattint(f, "nemTeljButton")),
                Ha<RakatPozKivalasztas>(f => Sor(f, 0, "OnItemActivate")),
                Ha<FeladatFejAdatok>(f => Kattint(f, "visszaButton")),
                Ha<RakatPozKivalasztas>(f => f.Close()));
            // Neither nemTelj nor vissza in összetárolás is expected to raise a message.
            Assert.Empty(Uzenetek);
        }

        [Fact]
        public void ADeviceLoginStartsTheDevicesJob()
        {
            string fej = null;
            int eszkozok = 0;
            bool megerkeztem = false;
            Futtat(() => new RakatPozKivalasztas("egyedi_betar").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Olvas("R1001")),
                Ha<BejelentkezesEszkozreVonalkodOlvasas>(f =>
                {
                    // Two devices are expected in the list. ESZ99 is unknown, and the scanned
                    // ESZ07 logs in and opens the job.
                    eszkozok = Mezo<ListView>(f, "listView1").Items.Count;
                    Gepel(f, "vonalkodTextBox", "ESZ99");
                    Olvas("ESZ07");
                }),
                // Not completable with a full pallet: the job ends with putting the pallet down.
                Ha<FeladatFejAdatok>(f =>
                {
                    fej = Szoveg(f, "fejLabel");
                    // With the pallet full, nemTelj gives the full-pallet message and shows
                    // megerkeztemButton, whose Visible is read right after.
                    Kattint(f, "nemTeljButton");
                    megerkeztem = Mezo<Button>(f, "megerkeztemButton").Visible;
                    Billentyu(f, Keys.Escape);
                }),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal(2, eszkozok);
            Assert.StartsWith("Egyedi betárolás - Minta Kft.", fej);
            Assert.Equal(new[] { "Ismeretlen eszköz!", "A raklap betelt, vigye le!" }, Uzenetek.ToArray());
            Assert.True(megerkeztem);
            // Device id 7 matches the scanned ESZ07.
            Assert.Equal("7", ProgramCommunication.getJobUjEszkoz_id);

            // Without a device the job screen does not stay open.
            Futtat(() => new RakatPozKivalasztas("egyedi_betar").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Olvas("R1001")),
                Ha<BejelentkezesEszkozreVonalkodOlvasas>(f => Kattint(f, "visszaButton")),
                Ha<RakatPozKivalasztas>(f => f.Close()));
            // Leaving the device login with vissza is expected to leave no device login and to
            // mark the job header as having no data.
            Assert.False(ProgramCommunication.BejelentkezesEszkozre);
            Assert.True(ProgramCommunication.FeladatFejadatNoData);
        }

        [Fact]
        public void AJobWhoseItemListIsRefusedLeavesNoLoadWindowOpen()
        {
            int sorok = -1;
            bool toltes = true;
            Futtat(() => new RakatPozKivalasztas("egyedi_betar").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Olvas("R1008")),
                Ha<BejelentkezesEszkozreVonalkodOlvasas>(f => Olvas("ESZ07")),
                Ha<FeladatFejAdatok>(f =>
                {
                    sorok = Mezo<ListView>(f, "listView1").Items.Count;
                    toltes = Betoltoablak();
                    Kattint(f, "visszaButton");
                }),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal(0, sorok);
            Assert.False(toltes);
        }

        [Fact]
        public void APalletLabelIsPrintedToTheFtpPrinter()
        {
            // Taken a second early so a label written within the same second as the start still
            // counts as this run's.
            DateTime kezdet = DateTime.UtcNow.AddSeconds(-1);
            string cim = null;
            // Rakatra szedés: a new pallet, its label, its product, then its empty place.
            Futtat(() => new RakatPozKivalasztas("rakatra_szedes").ShowDialog(),
                Ha<RakatPozKivalasztas>(f => Kattint(f, "button2")),
                Ha<RakatCimkeNyomtatas>(f => Kattint(f, "nyomtatasButton")),
                Ha<LeltarPozKivalasztas>(f => { cim = Szoveg(f, "cimLabel"); Gepel(f, "vonalkodTextBox", "TH0101"); }),
                Ha<LeltarTermekadatok>(f => { Gepel(f, "vonalkodTextBox", "5990001"); Billentyu(Mezo<TextBox>(f, "mennyisegTextBox"), Keys.Enter); Kattint(f, "nincsTobbButton"); }),
                Ha<RakatPozKivalasztas>(f => { Assert.Equal("Üres tárhelyek", f.Text); Billentyu(f, Keys.Escape); Olvas("TH0901"); }));

            // The position screen names the new pallet R4001 that the label was printed for.
            Assert.Equal("Rakat: R4001 - olvassa be a tárhelyet!", cim);
            Assert.Equal(new[] { "A rakat kész, vigye üres tárhelyre!" }, Uzenetek.ToArray());
            Assert.Equal("R4001", (string)Keres("SAVE_WM_LELTAR")["rakat_id"]);
            // The printer stand-in's folder (stubs/prepare.sh) is shared with other runs: the labels are this run's.
            string cimke = "/tmp/raktar-ftp/rakat_R4001.zpl";
            Assert.Equal("^XA^FDR4001^FS^XZ", File.ReadAllText(cimke));
            Assert.True(File.GetLastWriteTimeUtc(cimke) >= kezdet);
            // A second label file with the _2 suffix is expected from the same print.
            Assert.True(File.GetLastWriteTimeUtc("/tmp/raktar-ftp/rakat_R4001_2.zpl") >= kezdet);
            // No copy of the label is expected in the working folder.
            Assert.False(File.Exists("rakat_R4001.zpl"));
        }

        [Fact]
        public void ASingleRetrievalRunsFromTheDeviceToTheDropLocation()
        {
            string fej = null, tetel = null, megerkezes = null;
            // Menu key 7 opens egyedi kitárolás. Scans here call SimulateScan directly, without
            // Olvas's check of its result.
            Futtat(() => new AutomataRaktarMenu().ShowDialog(),
                Ha<AutomataRaktarMenu>(f => Billentyu(f, Keys.D7)),
                Ha<RakatPozKivalasztas>(f => Scanner.SimulateScan("R1001")),
                Ha<BejelentkezesEszkozreVonalkodOlvasas>(f => Scanner.SimulateScan("ESZ08")),
                Ha<FeladatFejAdatok>(f =>
                {
                    fej = Mezo<Label>(f, "fejLabel").Text;
                    // The job's second item from its list; the full pallet ends the job.
                    Sor(f, 1, "OnDoubleClick");
                    tetel = Mezo<Label>(f, "tetelLabel").Text;
                    // TH0103 is the chosen item's place, and teliButton then ends the job with the
                    // full-pallet message.
                    Scanner.SimulateScan("TH0103");
                    Kattint(f, "teliButton");
                }),
                Ha<FeladatFejAdatok>(f =>
                {
                    // On the new job screen the second row is double-clicked before megerkeztem,
                    // whose label names 09-02-0. The scanned TH0902 matches it.
                    Sor(f, 1, "OnDoubleClick");
                    Kattint(f, "megerkeztemButton");
                    megerkezes = Mezo<Label>(f, "tetelLabel").Text;
                    Scanner.SimulateScan("TH0902");
                }),
                Ha<RakatPozKivalasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<AutomataRaktarMenu>(f => Billentyu(f, Keys.Escape)));

            Assert.StartsWith("Egyedi kitárolás - Minta Kft.", fej);
            Assert.StartsWith("Tárhely: 01-03-1 (01/03/1)\nC002 Kakaó 250 ml", tetel);
            Assert.Equal("Tegye le a rakatot a 09-02-0 tárhelyre, és olvassa be!", megerkezes);
            Assert.Equal(new[] { "A feladat kész, vigye le a rakatot!" }, Uzenetek.ToArray());
            // Device 8 matches ESZ08, and job item 702 is expected for the item saved above.
            Assert.Equal("8", (string)Keres("SAVE_RUNNING_JOB")["eszkoz"]);
            Assert.Equal("702", (string)Keres("SAVE_JOBITEM")["jobitem_id"]);
        }
    }
}
