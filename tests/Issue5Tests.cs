using System;
using System.Windows.Forms;
using GalbeTro.raktar.attarolas;
using GalbeTro.raktar.betarolas;
using GalbeTro.raktar.cikk_check;
using GalbeTro.raktar.tarhely_check;
using GalbeTro.raktar.vakbevet;
using Newtonsoft.Json.Linq;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using Barcode2 = Symbol.Barcode2.Design.Barcode2;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Raktár: betárolás, áttárolás, tárhely és cikk ellenőrzés, against the server stand-in (whose
    /// saves accept any value; the tests read what was sent from its request log).
    /// </summary>
    public class Issue5Tests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged in as 100001, and
        /// a refused login fails the test before any screen opens.
        /// </summary>
        public Issue5Tests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        /// <summary>The named DATA fields of the last request of that TYPE the server stand-in got.</summary>
        private static string[] Adatok(string tipus, params string[] mezok)
        {
            JObject keres = Keres(tipus);
            return Array.ConvertAll(mezok, m => (string)keres[m]);
        }

        /// <summary>
        /// Selects the given index of the offered dates and confirms it, which hands control back
        /// to the screen that asked; index 1 is the second date, 2025.04.15 in the put-away and
        /// relocation runs.
        /// </summary>
        private static Lepes DatumValasztas(int index)
        {
            return Ha<DatumValaszto>(f => { Mezo<ComboBox>(f, "datumokComboBox").SelectedIndex = index; Kattint(f, "kivalasztButton"); });
        }

        [Fact]
        public void Issue5APalletIsPutAwayProductByProductAndWhole()
        {
            int tetelek = 0, aruk = 0, masikTarhelyek = 0;
            string nev = null, tarhely = null;
            // Starts at document choice, where the pallet barcode R0501 opens its item list.
            Futtat(() => new BetarolasBizonylatValasztas().ShowDialog(),
                Ha<BetarolasBizonylatValasztas>(f => Gepel(f, "vonalkodTextBox", "R0501")),
                Ha<BetarolasTetelekListaja>(f =>
                {
                    // The list has 3 rows; ticking csakAru leaves the 2 asserted below.
                    tetelek = Mezo<ListView>(f, "listView1").Items.Count;
                    Mezo<CheckBox>(f, "csakAruCheckBox").Checked = true;
                    aruk = Mezo<ListView>(f, "listView1").Items.Count;
                    Barcode2.SimulateScan("5990001000011");
                }),
                Ha<BetarolasRogzites>(f =>
                {
                    // The name and the list of other locations are read before the location scan
                    // changes the form.
                    nev = Mezo<Label>(f, "nevLabel").Text;
                    masikTarhelyek = Mezo<ListView>(f, "masikTarhelyekListView").Items.Count;
                    Barcode2.SimulateScan("T-A011");
                    // After the scan T-A011 the label shows its row-column-level form.
                    tarhely = Mezo<Label>(f, "tarhelyAdatLabel").Text;
                    // Typing 40 brings up the date chooser, answered by the next step.
                    Gepel(f, "mennyisegTextBox", "40");
                }),
                DatumValasztas(1),
                Ha<BetarolasTetelekListaja>(f => { Gepel(f, "tarhelyTextBox", "T-B021"); Kattint(f, "keszButton"); }),
                Ha<BetarolasBizonylatValasztas>(f => f.Close()));

            // Three rows in all, two of them goods.
            Assert.Equal(new[] { 3, 2 }, new[] { tetelek, aruk });
            Assert.Equal("Liszt 1 kg", nev);
            Assert.Equal(2, masikTarhelyek);
            Assert.Equal("Tárhely: A-01-1", tarhely);
            // The whole pallet run, ending with location T-B021 and the done button, shows no
            // message.
            Assert.Empty(Uzenetek);
            // T-A011 goes out as location id 301, with the second date and kellGongyoleg False.
            Assert.Equal(new[] { "40", "2025.04.15", "10001", "501", "7001", "301", "False" },
                Adatok("BETAROLAS_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId", "raklapId", "tarhelyId", "kellGongyoleg"));
        }

        [Fact]
        public void Issue5PutAwayRejectsEmptyAndUnknownBarcodesAndShowsTheServersRefusal()
        {
            Futtat(() => new BetarolasBizonylatValasztas().ShowDialog(),
                Ha<BetarolasBizonylatValasztas>(f =>
                {
                    // An empty box is required; R9999 is not on the list; Enter on the list then
                    // opens a pallet's items.
                    Gepel(f, "vonalkodTextBox", "");
                    Gepel(f, "vonalkodTextBox", "R9999");
                    Billentyu(Mezo<ListView>(f, "listView1"), Keys.Enter);
                }),
                Ha<BetarolasTetelekListaja>(f =>
                {
                    // An unknown product, a product not on this pallet, and an unknown location,
                    // in that order.
                    Gepel(f, "vonalkodTextBox", "5990009999999");
                    Gepel(f, "vonalkodTextBox", "5990003000035");
                    Gepel(f, "tarhelyTextBox", "T-X");
                    ListView lista = Mezo<ListView>(f, "listView1");
                    // Selecting row 1 and pressing Enter opens recording for that row.
                    lista.Items[1].Selected = true;
                    Billentyu(lista, Keys.Enter);
                }),
                Ha<BetarolasRogzites>(f =>
                {
                    // A quantity before a location is refused; T-X is unknown; T-D011 is accepted
                    // here.
                    Gepel(f, "mennyisegTextBox", "20");
                    Gepel(f, "tarhelyTextBox", "T-X");
                    // T-D011 is a location the server refuses to put goods into.
                    Gepel(f, "tarhelyTextBox", "T-D011");
                    // "nulla" is not a number and is refused; 20 brings the packaging question and
                    // then the server's refusal.
                    Gepel(f, "mennyisegTextBox", "nulla");
                    Gepel(f, "mennyisegTextBox", "20");
                    f.Close();
                }),
                Ha<BetarolasTetelekListaja>(f => f.Close()),
                Ha<BetarolasBizonylatValasztas>(f => f.Close()));

            Assert.Equal(new[]
            {
                "A vonalkód kitöltése kötelező!", "Nincs ilyen raklap a listában!",
                "Nem található termék!", "Nincs raklapon a termék!", "Nincs ilyen tárhely",
                "Előbb olvassa be a tárhelyet!", "Nincs ilyen tárhely", "Hibás mennyiség!",
                "A termékhez tartozik göngyöleg, kivánja rögzíteni? (2)", "Hibás betárolás!",
            }, Uzenetek.ToArray());
            // The refused save was still sent, with T-D011 as location id 399.
            Assert.Equal(new[] { "20", "2025.06.30", "10002", "399" }, Adatok("BETAROLAS_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "tarhelyId"));
        }

        [Fact]
        public void Issue5AProductIsTakenFromOneLocationAndPutIntoAnother()
        {
            string kivett = null, beteendo = null;
            string[] kivet = null, betet = null;
            // D1 on the product list opens a take-out.
            Futtat(() => new AttarolasCikklista().ShowDialog(),
                Ha<AttarolasCikklista>(f => Billentyu(f, Keys.D1)),
                Ha<AttarolasRogzites>(f =>
                {
                    // Location first, then product; the label then shows the product with the 40
                    // in stock there.
                    Barcode2.SimulateScan("T-A011");
                    Barcode2.SimulateScan("5990001000011");
                    kivett = Mezo<Label>(f, "nevLabel").Text;
                    Gepel(f, "mennyisegTextBox", "10");
                }),
                DatumValasztas(1),
                Ha<AttarolasCikklista>(f =>
                {
                    // Read on return to the list, when the take-out save has already been sent.
                    kivet = Adatok("ATTAROLAS_SAVE_KIVESZ_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "tarhelyId");
                    // Selecting row 0 and put-in opens recording with the 10 taken out.
                    Mezo<ListView>(f, "listView1").Items[0].Selected = true;
                    Kattint(f, "beteszButton");
                }),
                Ha<AttarolasRogzites>(f =>
                {
                    beteendo = Mezo<Label>(f, "nevLabel").Text;
                    Barcode2.SimulateScan("T-B021");
                    Gepel(f, "mennyisegTextBox", "10");
                }),
                // The second row, Só, goes to another location.
                Ha<AttarolasCikklista>(f =>
                {
                    betet = Adatok("ATTAROLAS_SAVE_BETESZ_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "tarhelyId");
                    Mezo<ListView>(f, "listView1").Items[1].Selected = true;
                    Kattint(f, "beteszButton");
                }),
                Ha<AttarolasRogzites>(f => { Barcode2.SimulateScan("T-C061"); Gepel(f, "mennyisegTextBox", "5"); }),
                Ha<AttarolasCikklista>(f => Kattint(f, "keszButton")));

            // The take-out label shows the stock at the location, the put-in label the quantity
            // carried.
            Assert.Equal("Liszt 1 kg (10001)   Menny.: 40", kivett);
            Assert.Equal("Liszt 1 kg (10001)   Menny.: 10", beteendo);
            Assert.Empty(Uzenetek);
            // The same product and date leave location 301 and enter 302, T-B021.
            Assert.Equal(new[] { "10", "2025.04.15", "10001", "301" }, kivet);
            Assert.Equal(new[] { "10", "2025.04.15", "10001", "302" }, betet);
            // The last put-in request is Só's, 5 pieces to location 306.
            Assert.Equal(new[] { "5", "2025.05.20", "10003", "306" }, Adatok("ATTAROLAS_SAVE_BETESZ_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "tarhelyId"));
        }

        [Fact]
        public void Issue5RelocationRejectsEmptyAndUnknownBarcodes()
        {
            // The take-out button opens recording as D1 did above.
            Futtat(() => new AttarolasCikklista().ShowDialog(),
                Ha<AttarolasCikklista>(f => Kattint(f, "kiveszButton")),
                Ha<AttarolasRogzites>(f =>
                {
                    // At this point a product scan is checked as a location and gives "Nincs ilyen
                    // tárhely".
                    Barcode2.SimulateScan("5990001000011");
                    Gepel(f, "tarhelyTextBox", "");
                    Gepel(f, "tarhelyTextBox", "T-A011");
                    // With a location but no product yet, the quantity is refused; the two later
                    // scans are an unknown product and one not at this location.
                    Gepel(f, "mennyisegTextBox", "10");
                    Barcode2.SimulateScan("5990009999999");
                    Barcode2.SimulateScan("5990003000035");
                    f.Close();
                }),
                Ha<AttarolasCikklista>(f => f.Close()));

            // Messages come in the order of the steps above.
            Assert.Equal(new[]
            {
                "Nincs ilyen tárhely", "A vonalkód kitöltése kötelező!", "Előbb olvassa be a terméket!",
                "Nem található a termék!", "Termék nincs a raklapon!",
            }, Uzenetek.ToArray());
        }

        [Fact]
        public void Issue5ALocationIsCheckedByScan()
        {
            string hely = null, kod = null;
            ListViewItem[] sorok = null;
            // Scanning a location fills its labels and the list of what is stored there.
            Futtat(() => new TarhelyCheck().ShowDialog(),
                Ha<TarhelyCheck>(f =>
                {
                    Barcode2.SimulateScan("T-A011");
                    hely = Mezo<Label>(f, "sorOszlopSzintlabel").Text;
                    kod = Mezo<Label>(f, "kodLabel").Text;
                    ListView lista = Mezo<ListView>(f, "listView1");
                    sorok = new ListViewItem[lista.Items.Count];
                    // The rows are copied out, since the form is closed before the assertions.
                    lista.Items.CopyTo(sorok, 0);
                    f.Close();
                }));

            Assert.Equal("A-01-1", hely);
            Assert.Equal("T-A011", kod);
            Assert.Equal(2, sorok.Length);
            // The first row gives name, quantity, date and product code, in column order.
            Assert.Equal(new[] { "Liszt 1 kg", "40", "2025.04.15", "10001" }, new[] { sorok[0].Text, sorok[0].SubItems[1].Text, sorok[0].SubItems[2].Text, sorok[0].SubItems[3].Text });
        }

        [Fact]
        public void Issue5AProductIsCheckedByScanAndByNameSearch()
        {
            string elso = null, masodik = null;
            int sorok = 0;
            // A scan fills the product's name and locations; cikkKereses opens the name search.
            Futtat(() => new CikkCheck().ShowDialog(),
                Ha<CikkCheck>(f =>
                {
                    Barcode2.SimulateScan("5990001000011");
                    elso = Mezo<Label>(f, "nevLabel").Text;
                    sorok = Mezo<ListView>(f, "listView1").Items.Count;
                    Kattint(f, "cikkKereses");
                }),
                Ha<VakbevetRogzitesCikkKereses>(f =>
                {
                    Gepel(f, "textBox1", "liszt");
                    // Takes the second hit for "liszt".
                    Mezo<ListView>(f, "listView1").Items[1].Selected = true;
                    Kattint(f, "kivalasztButton");
                }),
                Ha<CikkCheck>(f => { masodik = Mezo<Label>(f, "kodLabel").Text + " " + Mezo<ListView>(f, "listView1").Items[0].SubItems[1].Text; f.Close(); }));

            Assert.Equal("Liszt 1 kg", elso);
            Assert.Equal(2, sorok);
            // The chosen product's code and the location in the first row's second column.
            Assert.Equal("10004 C-06-1", masodik);
        }

        [Fact]
        public void Issue5TheChecksRejectAnEmptyBoxAndUnknownBarcodes()
        {
            // The start action shows the two checks one after another, so the steps cover both
            // forms in turn.
            Futtat(() => { new TarhelyCheck().ShowDialog(); new CikkCheck().ShowDialog(); },
                Ha<TarhelyCheck>(f => { Gepel(f, "vonalkodTextBox", ""); Gepel(f, "vonalkodTextBox", "T-X"); f.Close(); }),
                Ha<CikkCheck>(f => { Gepel(f, "vonalkodTextBox", ""); Gepel(f, "vonalkodTextBox", "0000"); f.Close(); }));

            // Each check refuses the empty box first, then its unknown barcode.
            Assert.Equal(new[] { "A vonalkód kitöltése kötelező!", "Nincs ilyen tárhely", "A vonalkód kitöltése kötelező!", "Nincs ilyen cikk" }, Uzenetek.ToArray());
        }
    }
}
