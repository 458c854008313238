/*
 * Drives the Bizonylat rogzites screens and the older egyeb bevetel and egyeb kiadas screens from
 * start to finish. Each test passes Futtat an action that opens the first dialog, then one step
 * for each form expected to appear, in the order they appear. Steps press keys, type into named
 * fields and read labels. After Futtat returns, the test compares the message texts gathered in
 * Uzenetek and the fields of requests the server received. Because adatok sees only the last
 * request of a TYPE, a test that saves twice copies the first request's fields before the second
 * save.
 */
using System;
using System.Windows.Forms;
using GalbeTro.Bizonylat.Rogzites;
using GalbeTro.View;
using Newtonsoft.Json.Linq;
using Symbol.Barcode2.Design;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using BizRogzites = GalbeTro.Bizonylat.Rogzites.Rogzites;
using Bevet = GalbeTro.raktar.egyeb_bevet;
using Kiadas = GalbeTro.raktar.egyeb_kiadas;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Bizonylat rogzites (Raktar menu 6/7) and the older egyeb bevetel / kiadas screens of the main
    /// menu, against the server stand-in: its saves accept any value, so the tests read what was
    /// sent from its request log.
    /// </summary>
    public class Issue7Tests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this login runs before every test. The
        /// Assert stops the test before any screen opens if the login fails.
        /// </summary>
        public Issue7Tests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        /// <summary>What RaktarMenu's 6 (egyeb_bevet) and 7 (egyeb_kivet) buttons do.</summary>
        private static void raktarMenu(string mode)
        {
            // ShowDialog blocks until the form closes, so the whole navigation of a test runs
            // while this call is pending. The mode string picks the list the screen is built with.
            new BizRogzites(Program.getPC().getBizonylatRogzitesGazdasagiEsemenyek(mode)).ShowDialog();
        }

        /// <summary>The named DATA fields of the last request of that TYPE the server stand-in got.</summary>
        private static string[] adatok(string tipus, params string[] mezok)
        {
            // Keres returns the latest request of that TYPE at the moment of the call, so later
            // saves of the same TYPE replace what this sees.
            JObject keres = Keres(tipus);
            // Each named field is cast to string, in the order asked. A field the request lacks
            // comes back as null instead of throwing. Example: after the first save below, asking
            // for "cikkId" and "mennyiseg" gives "1001" and "4".
            return Array.ConvertAll(mezok, m => (string)keres[m]);
        }

        private static void elsoSor(Form f, string lista)
        {
            // Items[0] throws on an empty list, so the named list must have at least one row when
            // the step runs.
            Mezo<ListView>(f, lista).Items[0].Selected = true;
        }

        [Fact]
        public void ABizonylatItemIsRecordedAndTheDocumentClosed()
        {
            // These are filled inside the steps and asserted only after Futtat returns.
            string fej = null, termek = null, attekintes = null;
            string[] elso = null;
            // Order of the steps: the first Enter opens the document list and the second opens the
            // item header. On the header, D2 opens the overview and Escape returns; D1 opens item
            // entry, and Escape from it returns to the header. D3 then finishes the document,
            // which the expected "Bizonylat kész" message confirms.
            Futtat(() => raktarMenu("egyeb_bevet"),
                Ha<BizRogzites>(f => Billentyu(f, Keys.Enter)),
                Ha<BizonylatLista>(f => Billentyu(f, Keys.Enter)),
                Ha<BizonylatTetelFejRogzites>(f => { Mezo<ComboBox>(f, "gazdasagiEsemenyTetelComboBox").SelectedIndex = 0; Billentyu(f, Keys.D2); }),
                Ha<BizonylatAttekintes>(f => { attekintes = Mezo<ListView>(f, "listView1").Items[1].Text; Billentyu(f, Keys.Escape); }),
                Ha<BizonylatTetelFejRogzites>(f => Billentyu(f, Keys.D1)),
                Ha<BizonylatTetelRogzites>(f =>
                {
                    // The header label is read before this test saves any item, so its count of 3
                    // is the state when the screen opened.
                    fej = Mezo<Label>(f, "fejLabel").Text;
                    Gepel(f, "tarhelyTextBox", "T-1-2-3");
                    // A false result means the scan did not reach the screen. The next step
                    // handles the same form type again after the scan.
                    Assert.True(Barcode2.SimulateScan("5998200000011"));
                }),
                Ha<BizonylatTetelRogzites>(f =>
                {
                    termek = Mezo<Label>(f, "termekLabel").Text;
                    // Expected to be sent as "2026-12-31" in szavatossagiIdo, in yyyy-MM-dd form.
                    Mezo<DateTimePicker>(f, "szavatossagDateTimePicker").Value = new DateTime(2026, 12, 31);
                    Gepel(f, "mennyisegTextBox", "4");
                    // Read right after the quantity 4 save and before the second item is saved.
                    // The adatok call at the end sees only the second save.
                    elso = adatok("SAVE_BIZONYLAT_TETEL_ROGZITES", "bizonylatId", "cikkId", "mennyiseg", "szavatossagiIdo", "raklapAzonosito", "kiszedesiSorrend", "tarhelyId");
                    // The second item: the second hit of the name search.
                    Gepel(f, "nevTextBox", "Kakaó");
                    ListView talalatok = Mezo<ListView>(f, "talalatokListView");
                    talalatok.Items[1].Selected = true;
                    Billentyu(talalatok, Keys.Enter);
                    // The second save expects tarhelyId 301 again although no location is typed
                    // for it, so the location typed for the first item stays on the screen.
                    Gepel(f, "mennyisegTextBox", "3");
                    Billentyu(f, Keys.Escape);
                }),
                Ha<BizonylatTetelFejRogzites>(f => Billentyu(f, Keys.D3)),
                Ha<BizonylatLista>(f => f.Close()),
                Ha<BizRogzites>(f => f.Close()));

            Assert.Equal("Műanyag rekesz", attekintes);
            Assert.Equal("EB-2026/0001 - Központi raktár\nÁru, tételek: 3", fej);
            Assert.StartsWith("Tej 2,8% 1 l (db)", termek);
            Assert.Equal(new[] { "Bizonylat kész" }, Uzenetek.ToArray());
            // raklapAzonosito 7 and kiszedesiSorrend 2 are never typed by the test, so they are
            // values the screen filled in for the scanned product.
            Assert.Equal(new[] { "5001", "1001", "4", "2026-12-31", "7", "2", "301" }, elso);
            // cikkId 1003 is the second hit of the name search, and 3 is its quantity.
            Assert.Equal(new[] { "5001", "1003", "3", "301" }, adatok("SAVE_BIZONYLAT_TETEL_ROGZITES", "bizonylatId", "cikkId", "mennyiseg", "tarhelyId"));
        }

        [Fact]
        public void ItemRecordingRejectsWrongInputAndSavesPackaging()
        {
            // Stays null unless the step reaches the rejected save, and an Assert.Equal against
            // null then fails.
            string[] elutasitott = null;
            // Starts true, so Assert.False below passes only if the step really ran and
            // Betoltoablak returned false.
            bool betoltes = true;
            // Ten messages are expected below, one for each of these steps in turn: the save click
            // with no product, barcode 123, the next barcode, T-9, quantity x, quantity 2 on
            // T-D011, the barcode scanned with the packaging box checked, quantity 9, D3 on the
            // second document, and the final Enter on the first screen.
            Futtat(() => raktarMenu("egyeb_kivet"),
                Ha<BizRogzites>(f => Billentyu(f, Keys.Enter)),
                Ha<BizonylatLista>(f => Billentyu(f, Keys.Enter)),
                Ha<BizonylatTetelFejRogzites>(f => { Mezo<ComboBox>(f, "gazdasagiEsemenyTetelComboBox").SelectedIndex = 1; Billentyu(f, Keys.D1); }),
                Ha<BizonylatTetelRogzites>(f =>
                {
                    // Clicking save before any product is read must give only a message. It is the
                    // first one expected.
                    Kattint(f, "mentesButton");
                    Gepel(f, "vonalkodTextBox", "123");
                    Gepel(f, "vonalkodTextBox", "5998200000042");
                    Gepel(f, "tarhelyTextBox", "T-9");
                    // T-D011 is a location the server refuses the item on.
                    Gepel(f, "tarhelyTextBox", "T-D011");
                    Gepel(f, "nevTextBox", "Kakaó");
                    Billentyu(Mezo<ListView>(f, "talalatokListView"), Keys.Enter);
                    Assert.StartsWith("Kakaó 250 ml", Mezo<Label>(f, "termekLabel").Text);
                    Gepel(f, "mennyisegTextBox", "x");
                    Gepel(f, "mennyisegTextBox", "2");
                    // Read after quantity 2 caused the save on T-D011. The expected cikkId 1002
                    // and tarhelyId 399 show that the refused item was still sent.
                    elutasitott = adatok("SAVE_BIZONYLAT_TETEL_ROGZITES", "cikkId", "mennyiseg", "tarhelyId");
                    // With the box checked, the next barcode is expected to be refused and the one
                    // after it accepted. The final save then carries gongyolege 1.
                    Mezo<CheckBox>(f, "gongyolegCheckBox").Checked = true;
                    Gepel(f, "vonalkodTextBox", "5998200000011");
                    Gepel(f, "vonalkodTextBox", "5990000000017");
                    // 9: the server's reply is empty, so nothing is saved.
                    Gepel(f, "mennyisegTextBox", "9");
                    Gepel(f, "mennyisegTextBox", "5");
                    // After the quantity 5 save the product label is expected to be empty, ready
                    // for the next product.
                    Assert.Equal("", Mezo<Label>(f, "termekLabel").Text);
                    f.Close();
                }),
                Ha<BizonylatTetelFejRogzites>(f => f.Close()),
                Ha<BizonylatLista>(f => { Mezo<ListView>(f, "listView1").Items[1].Selected = true; Billentyu(f, Keys.Enter); }),
                Ha<BizonylatTetelFejRogzites>(f => Billentyu(f, Keys.D3)),
                Ha<BizonylatTetelFejRogzites>(f => { betoltes = Betoltoablak(); f.Close(); }),
                Ha<BizonylatLista>(f => f.Close()),
                Ha<BizRogzites>(f => { Mezo<ListView>(f, "listView1").Items[1].Selected = true; Billentyu(f, Keys.Enter); f.Close(); }));

            Assert.Equal(new[] { "Előbb olvasson be egy terméket!", "Nem található a termék", "A termék nincs a másik egységhez rendelve!",
                "Nincs ilyen tárhely", "Hibás mennyiség!", "A tétel mentése nem sikerült!", "Nem göngyöleg a termék",
                "Hiba! Kérem ellenőrizze az internet kapcsolatot!", "A bizonylaton nincs rögzített tétel!", "Nincs rögzíthető bizonylat!" }, Uzenetek.ToArray());
            Assert.False(betoltes);
            Assert.Equal(new[] { "1002", "2", "399" }, elutasitott);
            // raklapAzonosito 7 and wmMode 0 are not set by the test. gongyolege 1 comes from the
            // checked box.
            Assert.Equal(new[] { "5001", "9001", "1", "5", "7", "0" },
                adatok("SAVE_BIZONYLAT_TETEL_ROGZITES", "bizonylatId", "cikkId", "gongyolege", "mennyiseg", "raklapAzonosito", "wmMode"));
        }

        [Fact]
        public void AnEgyebBevetelItemIsSavedFromTheMainMenu()
        {
            int sorok = 0;
            string tarhelyek = null;
            string[] elso = null;
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, "Egyéb bevétel")),
                Ha<Bevet.BizonylatValasztas>(f => { elsoSor(f, "listView"); Kattint(f, "kivalasztButton"); }),
                Ha<Bevet.EgyebBevetelMozgas>(f => Billentyu(Mezo<ComboBox>(f, "mozgasComboBox"), Keys.Enter)),
                Ha<Bevet.TetelekListaja>(f =>
                {
                    // The row count of the item list is read before anything is saved. 2 is
                    // expected.
                    sorok = Mezo<ListView>(f, "listView1").Items.Count;
                    Gepel(f, "vonalkodTextBox", "5998200000011");
                    // Read right after the barcode and before a location is typed. The expected
                    // text lists the locations with slashes and their counts in parentheses.
                    tarhelyek = Mezo<Label>(f, "tarhelyekLabel").Text;
                    Gepel(f, "tarhelyTextBox", "T-1-2-3");
                    Gepel(f, "mennyisegTextBox", "6");
                    // No expiry date is typed, so the expected "2026-12-31" is the value the
                    // screen already held. This first save is copied before the second save
                    // replaces the last request.
                    elso = adatok("EGYEB_BEVETEL_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId");
                    ListView lista = Mezo<ListView>(f, "listView1");
                    // Choosing the second row switches to product 1002. Its save expects an empty
                    // szavatossagiNap.
                    lista.Items[1].Selected = true;
                    Billentyu(lista, Keys.Enter);
                    Gepel(f, "mennyisegTextBox", "2");
                    // The done button is expected to give the only message, since both rows now
                    // have a quantity.
                    Kattint(f, "keszButton");
                }),
                Ha<Bevet.EgyebBevetelMozgas>(f => f.Close()),
                Ha<Bevet.BizonylatValasztas>(f => f.Close()),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal(2, sorok);
            Assert.Equal("Tárhelyek: 1/2/3 (10); 4/1/2 (24)", tarhelyek);
            Assert.Equal(new[] { "Bizonylat kész" }, Uzenetek.ToArray());
            Assert.Equal(new[] { "6", "2026-12-31", "1001", "601" }, elso);
            Assert.Equal(new[] { "2", "", "1002", "601" }, adatok("EGYEB_BEVETEL_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId"));
        }

        [Fact]
        public void EgyebBevetelRejectsWrongInput()
        {
            // Opens the item screen for document 602 directly, without going through the menus.
            Futtat(() => new Bevet.TetelekListaja("602", "2").ShowDialog(),
                Ha<Bevet.TetelekListaja>(f =>
                {
                    Gepel(f, "vonalkodTextBox", "123");
                    Gepel(f, "tarhelyTextBox", "T-9");
                    // No product was found by barcode, so a row is chosen from the list before the
                    // quantity checks.
                    elsoSor(f, "listView1");
                    Billentyu(Mezo<ListView>(f, "listView1"), Keys.Enter);
                    Gepel(f, "mennyisegTextBox", "0");
                    // With the date cleared, quantity 6 fails on the date instead of saving. This
                    // is the fourth expected message.
                    Mezo<TextBox>(f, "szavatossagTextBox").Text = "";
                    Gepel(f, "mennyisegTextBox", "6");
                    // The done button gives the fifth message because the row is still unsaved.
                    // The form is closed explicitly because the steps end here.
                    Kattint(f, "keszButton");
                    f.Close();
                }));

            Assert.Equal(new[] { "Nem található a termék", "Nincs ilyen tárhely", "Hibás mennyiség!",
                "Hibás szavatossági idő! (ÉÉÉÉ-HH-NN)", "A bizonylaton még van rögzítetlen tétel!" }, Uzenetek.ToArray());
        }

        [Fact]
        public void AnEgyebKiadasItemIsSavedWithAChosenDateFromTheMainMenu()
        {
            string termek = null, tarhely = null;
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, "Egyéb kiadás")),
                Ha<Kiadas.BizonylatValasztas>(f => { elsoSor(f, "listView"); Kattint(f, "kivalasztButton"); }),
                Ha<Kiadas.EgyebKiadasMozgas>(f => Billentyu(Mezo<ComboBox>(f, "mozgasComboBox"), Keys.Enter)),
                Ha<Kiadas.TetelekListaja>(f => { elsoSor(f, "listView1"); Kattint(f, "modositButton"); }),
                Ha<Kiadas.Rogzites>(f =>
                {
                    termek = Mezo<Label>(f, "termekLabel").Text;
                    Gepel(f, "tarhelyTextBox", "T-1-2-3");
                    // The location typed as T-1-2-3 is expected to show as 1/2/3.
                    tarhely = Mezo<Label>(f, "tarhelyErtekLabel").Text;
                    // Quantity 3 opens the date choice instead of saving. The save happens only
                    // once a date is picked.
                    Gepel(f, "mennyisegTextBox", "3");
                }),
                Ha<Kiadas.DatumValaszto>(f => { Mezo<ComboBox>(f, "datumokComboBox").SelectedIndex = 1; Kattint(f, "kivalasztButton"); }),
                Ha<Kiadas.Rogzites>(f => Kattint(f, "keszButton")),
                Ha<Kiadas.EgyebKiadasMozgas>(f => f.Close()),
                Ha<Kiadas.BizonylatValasztas>(f => f.Close()),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal("1001 Tej 2,8% 1 l\nMár rögzített: 0 db", termek);
            Assert.Equal("1/2/3", tarhely);
            Assert.Equal(new[] { "Bizonylat kész" }, Uzenetek.ToArray());
            Assert.Equal(new[] { "3", "2027-02-20", "1001", "701" }, adatok("EGYEB_KIADAS_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId"));
            // isOpened is static and is read after every dialog has closed. It must be false again
            // once the recording screen is gone.
            Assert.False(Kiadas.Rogzites.isOpened);
        }

        [Fact]
        public void WithoutMovementsTheScreensStayOpenAndTheRowSearchOpensItsItem()
        {
            string termek = null;
            Futtat(() =>
                {
                    // Each ShowDialog starts only after the previous form closes, so the steps
                    // below match these four dialogs in this order.
                    new Kiadas.EgyebKiadasMozgas("703").ShowDialog();
                    new Kiadas.EgyebKiadasMozgas("704").ShowDialog();
                    new Bevet.EgyebBevetelMozgas("604").ShowDialog();
                    new Kiadas.TetelekListaja("703", "3").ShowDialog();
                },
                // Document 703 has no movement types; for 704 and 604 the server answers an error.
                Ha<Kiadas.EgyebKiadasMozgas>(f => { Billentyu(Mezo<ComboBox>(f, "mozgasComboBox"), Keys.Enter); f.Close(); }),
                Ha<Kiadas.EgyebKiadasMozgas>(f => f.Close()),
                Ha<Bevet.EgyebBevetelMozgas>(f => f.Close()),
                // Row 4 holds Kakaó 250 ml (1002) alone; 10025 comes after it.
                Ha<Kiadas.TetelekListaja>(f => { Gepel(f, "sorTextBox", "4"); Kattint(f, "modositButton"); }),
                Ha<Kiadas.Rogzites>(f => { termek = Mezo<Label>(f, "termekLabel").Text; f.Close(); }),
                Ha<Kiadas.TetelekListaja>(f => f.Close()));

            Assert.Equal(new[] { "Nem választott!" }, Uzenetek.ToArray());
            Assert.StartsWith("1002 Kakaó 250 ml", termek);
        }

        [Fact]
        public void EgyebKiadasPicksFromTheItemListAndRejectsWrongInput()
        {
            string[] kakao = null;
            Futtat(() => new Kiadas.Rogzites("702", "4", "82").ShowDialog(),
                Ha<Kiadas.Rogzites>(f =>
                {
                    Gepel(f, "vonalkodTextBox", "123");
                    Gepel(f, "vonalkodTextBox", "5998200000011");
                    // Quantity 1 opens the date choice, which the next step closes.
                    Gepel(f, "mennyisegTextBox", "1");
                }),
                // Leaving the date choice saves nothing.
                Ha<Kiadas.DatumValaszto>(f => f.Close()),
                Ha<Kiadas.Rogzites>(f => Kattint(f, "tetelekButton")),
                Ha<Kiadas.TetelekListaja>(f => { Mezo<ListView>(f, "listView1").Items[1].Selected = true; Kattint(f, "modositButton"); }),
                Ha<Kiadas.Rogzites>(f =>
                {
                    Assert.StartsWith("1002 Kakaó 250 ml", Mezo<Label>(f, "termekLabel").Text);
                    Gepel(f, "mennyisegTextBox", "1");
                    // Read right after the save. No date step came before it, yet the request
                    // carries "2027-03-01".
                    kakao = adatok("EGYEB_KIADAS_SAVE_TERMEK", "ertek", "szavatossagiNap", "cikkszam", "bizonylatId");
                    // Kakaó 1 l is not on the document: the server refuses it.
                    Gepel(f, "vonalkodTextBox", "5998200000035");
                    // This save is refused with the second message. The final assert still finds
                    // cikkszam 1003 in the last request, so the refused item was sent.
                    Gepel(f, "mennyisegTextBox", "1");
                    // Header index 1 followed by the done button gives the third message.
                    Mezo<ComboBox>(f, "fejComboBox").SelectedIndex = 1;
                    Kattint(f, "keszButton");
                    f.Close();
                }));

            Assert.Equal(new[] { "Nem található a termék", "A mentés nem sikerült!", "Ismeretlen fej!" }, Uzenetek.ToArray());
            Assert.Equal(new[] { "1", "2027-03-01", "1002", "702" }, kakao);
            // Reads the last request directly instead of through adatok, because only one field is
            // needed.
            Assert.Equal("1003", (string)Keres("EGYEB_KIADAS_SAVE_TERMEK")["cikkszam"]);
        }
    }
}
