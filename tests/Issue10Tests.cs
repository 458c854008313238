/*
 * Exercises the shelf-life stock screen and the EAN check screen end to end. Each test opens a
 * dialog through Futtat with a list of actions per form, fills and clicks controls by field name,
 * then checks captured label texts, the messages in Uzenetek and, for the stock tests, the
 * requests found by Keres. The stock tests log in from their constructor, which xUnit runs again
 * for every test. The EAN tests build a fresh SQLite file per test and point the static
 * EanEllenorzesSQLiteDatabase.adatbazisFajl at it, so that assignment has to come before the EAN
 * screen is opened.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GalbeTro.SzavIdoKeszlet;
using GalbeTro.View;
using GalbeTro.eanellenorzes;
using Newtonsoft.Json.Linq;
using Symbol.Barcode2.Design;
using Xunit;
using static GalbeTro.Tests.Kepernyo;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Shelf-life stock of a product, against the server stand-in: its row 13 is locked, the others
    /// take any change; the values sent are read back from the stand-in's request log.
    /// </summary>
    public class Issue10SzavIdoKeszletTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this login with "100001" runs before every
        /// test, and a refused login fails the test before any screen opens.
        /// </summary>
        public Issue10SzavIdoKeszletTests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        [Fact]
        public void AScannedProductGetsANewRowAChangedAndADeletedOne()
        {
            int sorok = 0;
            string nev = null;
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, "Szav. idő készlet")),
                Ha<SzavIdoKeszletView>(f =>
                {
                    // The scan goes through the simulated scanner, and the next two lines expect
                    // nevLabel and listView1 to be filled from it already.
                    Barcode2.SimulateScan("5990001000011");
                    nev = Mezo<Label>(f, "nevLabel").Text;
                    // The row count is read before the new row is added, and the assertion expects
                    // 3.
                    sorok = Mezo<ListView>(f, "listView1").Items.Count;
                    Kattint(f, "ujButton");
                }),
                Ha<UjSzavIdo>(f =>
                {
                    // These indexes can be traced through the szavIdo assertion: year index 1
                    // gives next year, month index 2 gives 03 and day index 14 gives 15. So index
                    // 0 stands for the current year, January and day 1.
                    Mezo<ComboBox>(f, "evComboBox").SelectedIndex = 1;
                    Mezo<ComboBox>(f, "honapComboBox").SelectedIndex = 2;
                    Mezo<ComboBox>(f, "napComboBox").SelectedIndex = 14;
                    // Quantity 12 is the value the assertion expects in the new item's save
                    // request.
                    Gepel(f, "textBox1", "12");
                }),
                Ha<SzavIdoKeszletView>(f =>
                {
                    // Row 0 is expected to carry stock id 11, since its change to 20 is checked in
                    // the quantity modification request.
                    Mezo<ListView>(f, "listView1").Items[0].Selected = true;
                    Gepel(f, "mennyisegTextBox", "20");
                }),
                Ha<SzavIdoKeszletView>(f =>
                {
                    ListView lista = Mezo<ListView>(f, "listView1");
                    // Row 1 is deleted with Delete sent to the list itself, not to the form, and
                    // the deletion request is expected to name stock id 12. Escape on the form
                    // then leaves the screen.
                    lista.Items[1].Selected = true;
                    Billentyu(lista, Keys.Delete);
                    Billentyu(f, Keys.Escape);
                }),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal("Tej 2,8% 1 l", nev);
            Assert.Equal(3, sorok);
            // No message box is expected anywhere on this path.
            Assert.Empty(Uzenetek);
            // Each request is looked up in the log by its command name, and its JSON fields are
            // compared as strings.
            JObject uj = Keres("SZAVIDOKESZLET_UJ_ELEM_MENTES"), modositas = Keres("SZAVIDOKESZLET_ELEM_MENNYISEG_MODOSITAS");
            // The expected date is built from the current year, so the check holds in any year.
            // 1001 is the product id expected for the scanned barcode.
            Assert.Equal(new[] { "1001", (DateTime.Now.Year + 1) + "-03-15", "12" }, new[] { (string)uj["cikkId"], (string)uj["szavIdo"], (string)uj["mennyiseg"] });
            Assert.Equal(new[] { "11", "20" }, new[] { (string)modositas["keszletId"], (string)modositas["ujMennyiseg"] });
            Assert.Equal("12", (string)Keres("SZAVIDOKESZLET_ELEM_TORLES")["keszletId"]);
        }

        [Fact]
        public void AnUnknownBarcodeNoSelectionAndARefusedChangeAreShown()
        {
            // Starts at -1 so a handler that never ran cannot pass the check for 3 rows.
            int sorok = -1;
            Futtat(() => new SzavIdoKeszletView().ShowDialog(),
                Ha<SzavIdoKeszletView>(f =>
                {
                    // An unknown barcode, then ujButton with no product loaded, give the first two
                    // expected messages.
                    Gepel(f, "vonalkodTextBox", "5990009999994");
                    Kattint(f, "ujButton");
                    // The known barcode loads the product. Clearing the selection then makes
                    // torlesButton give the third message.
                    Gepel(f, "vonalkodTextBox", "5990001000011");
                    ListView lista = Mezo<ListView>(f, "listView1");
                    lista.SelectedItems.Clear();
                    Kattint(f, "torlesButton");
                    // Row 2 is expected to be the locked row, so quantity 5 is refused with the
                    // fourth message.
                    lista.Items[2].Selected = true;
                    Gepel(f, "mennyisegTextBox", "5");
                    sorok = lista.Items.Count;
                    f.Close();
                }));

            // The expected messages follow the order of the actions above.
            Assert.Equal(new[] { "Nincs találat!", "Előbb olvassa be a termék vonalkódját!", "Előbb válasszon egy sort!", "A mennyiség nem módosítható!" }, Uzenetek.ToArray());
            Assert.Equal(3, sorok);
        }
    }

    /// <summary>
    /// The EAN check on its own SQLite database, made in a temporary folder from the shipped schema.
    /// </summary>
    public class Issue10EanEllenorzesTests
    {
        /// <summary>
        /// Creates a fresh database for one test: a GUID-named folder under the temp path, the
        /// static path redirected to ean.db inside it, and the schema from eanellenorzes.sql (found
        /// next to the test binaries) run together with the seed rows. The static field keeps its
        /// value across tests in the same process, so each EAN test calls this or sets the path
        /// first.
        /// </summary>
        private static void UjAdatbazis()
        {
            // Format "N" gives 32 hex digits without hyphens, so each call gets its own folder and
            // database file.
            string mappa = Path.Combine(Path.GetTempPath(), "issue10-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(mappa);
            EanEllenorzesSQLiteDatabase.adatbazisFajl = Path.Combine(mappa, "ean.db");
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + EanEllenorzesSQLiteDatabase.adatbazisFajl))
            {
                c.Open();
                string sema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "eanellenorzes", "eanellenorzes.sql"));
                // The schema text and both inserts run as one command. Product 1001 "Tej 2,8% 1 l"
                // with barcode 5990001000011 is what the later lookups expect to find.
                new SQLiteCommand(sema + "insert into CIKKTORZS values (1001, 'Tej 2,8% 1 l');" +
                    "insert into NEANCIKK values (5990001000011, 1001, 1, 'E');", c).ExecuteNonQuery();
            }
        }

        [Fact]
        public void AProductCodeIsCheckedThenANewCartonCodeIsSavedAndFound()
        {
            UjAdatbazis();
            string[] elso = null, masodik = null;
            // Reads the name label, the item-number label and the multiplier box in that order,
            // matching the expected arrays below.
            Func<Form, string[]> adatok = f => new[] { Mezo<Label>(f, "megnevezsLabel").Text, Mezo<Label>(f, "cikkszamLabel").Text, Mezo<TextBox>(f, "szorzoTextBox").Text };
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, "EAN ellenőrzés")),
                Ha<EanEllenorzesView>(f =>
                {
                    Gepel(f, "vonalkodTextBox", "5990001000011");
                    elso = adatok(f);
                    // Multiplier 1 for the scanned code gives "Rögzítés sikeres volt!". The carton
                    // code typed next is not in the database yet and gives "Nincs találat!", and
                    // its multiplier 6 gives "Rögzítés sikeres!".
                    Gepel(f, "szorzoTextBox", "1");
                    Gepel(f, "kartonosVonalkodTextBox", "5990001000028");
                    Gepel(f, "kartonosSzorzoTextBox", "6");
                    // Looking up the carton code now is expected to return the same product with
                    // multiplier 6, which shows the carton save reached the database.
                    Gepel(f, "vonalkodTextBox", "5990001000028");
                    masodik = adatok(f);
                    Billentyu(f, Keys.Escape);
                }),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal(new[] { "Tej 2,8% 1 l", "1001", "1" }, elso);
            Assert.Equal(new[] { "Tej 2,8% 1 l", "1001", "6" }, masodik);
            Assert.Equal(new[] { "Rögzítés sikeres volt!", "Nincs találat!", "Rögzítés sikeres!" }, Uzenetek.ToArray());
        }

        [Fact]
        public void CodesThatAreNoNumbersAreNeitherLookedUpNorSaved()
        {
            UjAdatbazis();
            Futtat(() => new EanEllenorzesView().ShowDialog(),
                Ha<EanEllenorzesView>(f =>
                {
                    Gepel(f, "vonalkodTextBox", "5990001000011");
                    // A trailing dot makes the code not a number, so the multiplier entered next
                    // is expected to fail with the EEV1 message.
                    Mezo<TextBox>(f, "vonalkodTextBox").Text = "5990001000011.";
                    Gepel(f, "szorzoTextBox", "1");
                    // With the code restored, the same multiplier entry is expected to succeed.
                    Mezo<TextBox>(f, "vonalkodTextBox").Text = "5990001000011";
                    Gepel(f, "szorzoTextBox", "1");
                    // A carton code with letters is expected not to be found, and its multiplier 6
                    // not to be saved, giving the last two messages.
                    Gepel(f, "kartonosVonalkodTextBox", "KARTON-0001");
                    Gepel(f, "kartonosSzorzoTextBox", "6");
                    f.Close();
                }));

            Assert.Equal(new[] { "Az adatok rögzitése közben ismeretlen hiba lépett fel! (DB U/I), Hiba kód: EEV1", "Rögzítés sikeres volt!",
                "Nincs találat!", "Rögzítés sikertelen!" }, Uzenetek.ToArray());
        }

        [Fact]
        public void WithoutADatabaseTheScreenStaysClosedAndAnUnknownCodeIsNotFound()
        {
            // Nothing in these tests creates the issue10-nincs folder, so the first menu choice
            // finds no database. Only after UjAdatbazis points the path at a real file does the
            // second choice open the screen.
            EanEllenorzesSQLiteDatabase.adatbazisFajl = Path.Combine(Path.GetTempPath(), "issue10-nincs", "ean.db");
            string megnevezes = null;
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f =>
                {
                    Menupont(f, "EAN ellenőrzés");
                    UjAdatbazis();
                    Menupont(f, "EAN ellenőrzés");
                }),
                Ha<EanEllenorzesView>(f =>
                {
                    // An unknown code leaves the name label at its default text "Megnevezés",
                    // which is checked below.
                    Gepel(f, "vonalkodTextBox", "5990009999994");
                    megnevezes = Mezo<Label>(f, "megnevezsLabel").Text;
                    f.Close();
                }),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal(new[] { "Nincs EAN adatbázis!", "Nincs találat!" }, Uzenetek.ToArray());
            Assert.Equal("Megnevezés", megnevezes);
        }
    }
}
