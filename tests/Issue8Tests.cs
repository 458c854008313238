/*
 * Covers the alternative blind receipt screens and receipt against a supplier order, checking
 * message texts and the exact requests sent. Each test points RemoteCommunication.logFilePath at a
 * fresh temp file, then restores the old path and deletes the file in Dispose, so Keresek sees
 * only that test's requests. Keresek decodes the DATA part of each logged request line and filters
 * it by TYPE. Because whole JSON strings are compared, field order and quoting must match exactly.
 * Valasz answers a message box that the following action opens, and Datum, Rendeles and Rekord
 * build repeated inputs and expected values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using GalbeTro.Bevetelezes;
using GalbeTro.View;
using GalbeTro.raktar.alternativ_vakbevet.models;
using Xunit;
using static GalbeTro.Tests.Kepernyo;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Alternative blind receipt (Raktár 1a) and receipt from a supplier order (main menu), against
    /// the server stand-in; the requests sent are read back from the client's request log.
    /// </summary>
    public class Issue8Tests : IDisposable
    {
        /// <summary>
        /// GetTempFileName already creates the empty file, so Keresek can read it before any
        /// request is logged.
        /// </summary>
        private readonly string naplo = Path.GetTempFileName();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the path in use
        /// before the redirect below.
        /// </summary>
        private readonly string regiNaplo = RemoteCommunication.logFilePath;

        public Issue8Tests()
        {
            // The login runs before the redirect, so its request goes to the previous log and
            // never appears in Keresek.
            Assert.True(Program.getPC().sendBeleptetes("100001"));
            RemoteCommunication.logFilePath = naplo;
        }

        public void Dispose()
        {
            // Restoring the shared static path means later tests do not log into the deleted file.
            RemoteCommunication.logFilePath = regiNaplo;
            File.Delete(naplo);
        }

        /// <summary>The JSON of the requests of the given TYPE sent so far.</summary>
        private List<string> Keresek(string tipus)
        {
            // Only lines containing " KERES " count, and the text after "DATA=" is URL-decoded
            // JSON. The prefix check includes the closing quote of TYPE, so asking for
            // ALTERNATIV_VAKBEVET_KILEPES does not also match ALTERNATIV_VAKBEVET_KILEPES_CHECK.
            return File.ReadAllLines(naplo).Where(l => l.Contains(" KERES "))
                .Select(l => WebUtility.UrlDecode(l.Substring(l.IndexOf("DATA=") + 5)))
                .Where(j => j.StartsWith("{\"TYPE\":\"" + tipus + "\"")).ToList();
        }

        /// <summary>
        /// Answers the next message box that what the step does next opens, and keeps its text in
        /// Uzenetek (the timer of Futtat would only close it: neither Yes nor No).
        /// </summary>
        private static void Valasz(Form f, DialogResult valasz)
        {
            // Boxes already closed may still be listed: only a box opened later is answered.
            List<Form> regi = Application.OpenForms.Cast<Form>().ToList();
            // The search re-queues itself up to 5000 times. If no new box has appeared by then, it
            // gives up and adds nothing to Uzenetek.
            int probak = 5000;
            MethodInvoker keres = null;
            // Each BeginInvoke runs on f's UI thread when a message loop pumps. That includes the
            // loop of a box shown modally by the action after Valasz, so Valasz must be called
            // before that action.
            keres = delegate
            {
                // Takes the newest form whose type name matches and that was not open when the
                // snapshot was taken.
                Form m = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == "MessageBoxForm" && !regi.Contains(x));
                if (m == null)
                {
                    if (--probak > 0)
                        f.BeginInvoke(keres);
                    return;
                }
                // The text is read through reflection from the first non-public string field whose
                // name contains "text". First throws if the box type has no such field.
                Uzenetek.Add((string)m.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .First(mezo => mezo.FieldType == typeof(string) && mezo.Name.Contains("text")).GetValue(m));
                // Setting DialogResult on a modally shown form closes it with that result.
                m.DialogResult = valasz;
            };
            f.BeginInvoke(keres);
        }

        private static void Datum(Form f, DateTime nap)
        {
            // The year list starts at the current year, so index 0 is this year and 1 is next
            // year. A date 75 days ahead that crosses the new year gets index 1.
            Mezo<ComboBox>(f, "evComboBox").SelectedIndex = nap.Year - DateTime.Now.Year;
            // Month and day lists start at 1, so day 31 becomes index 30.
            Mezo<ComboBox>(f, "honapComboBox").SelectedIndex = nap.Month - 1;
            Mezo<ComboBox>(f, "napComboBox").SelectedIndex = nap.Day - 1;
        }

        private static Lepes Rendeles(int sor, string tarhely)
        {
            // Returns a step rather than running it, so it acts when the order selection form next
            // appears.
            return Ha<AlternativVakbevetValasztas>(f =>
            {
                ListView lista = Mezo<ListView>(f, "listView1");
                lista.Items[sor].Selected = true;
                // null leaves the location the screen already shows. The text is set directly
                // rather than typed, so only the Enter below runs the checks.
                if (tarhely != null)
                    Mezo<TextBox>(f, "tarhelyTextBox").Text = tarhely;
                Billentyu(lista, Keys.Enter);
            });
        }

        private static string Rekord(string bte, string ertek, string szav, string gongyoleg)
        {
            // Must match the sent JSON character for character: BTE_id, ertek, szavatossagiNap and
            // kellGongyoleg, in that order, with every value quoted. gongyoleg is passed as "True"
            // or "False".
            return "{\"TYPE\":\"SELECT_ALTERNATIV_VAKBEVET_TERMEK_RECORD\",\"DATA\":{\"BTE_id\":\"" + bte + "\",\"ertek\":\"" + ertek
                + "\",\"szavatossagiNap\":\"" + szav + "\",\"kellGongyoleg\":\"" + gongyoleg + "\"}}";
        }

        [Fact]
        public void AProductScannedOnAnAlternativeBlindReceiptIsRecordedAndTheReceiptFinished()
        {
            // 75 days lies between 60, two thirds of the 90 shelf-life days, and 90 itself, so
            // none of the date checks of the next test fire.
            DateTime lejarat = DateTime.Today.AddDays(75);
            int cikkek = 0, oszlopok = 0;
            bool rendeltLatszik = true;
            Futtat(() => new AlternativVakbevetValasztas().ShowDialog(),
                Rendeles(0, null),
                Ha<AlternativVakbevetTermekValasztas>(f =>
                {
                    // Both counts are read before the scan.
                    cikkek = Mezo<ListView>(f, "listView1").Items.Count;
                    oszlopok = Mezo<ListView>(f, "listView1").Columns.Count;
                    Symbol.Barcode2.Design.Barcode2.SimulateScan("5990001000011");
                }),
                Ha<AlternativVakbevetTermekAdatlap>(f =>
                {
                    // Read before any input on the data sheet.
                    rendeltLatszik = Mezo<Label>(f, "rendeltMennyisegLabel").Visible;
                    Datum(f, lejarat);
                    // 4 cartons of 6: the ordered 24; the packaging is recorded too.
                    Valasz(f, DialogResult.Yes);
                    Gepel(f, "mennyisegTextBox", "4");
                }),
                Ha<AlternativVakbevetTermekValasztas>(f => Kattint(f, "befejezesButton")),
                Ha<AlternativVakbevetValasztas>(f => f.Close()));

            // The RM column and label stay hidden (alternativVakbevetCikklistaRMColumnVisible off).
            Assert.Equal(2, cikkek);
            Assert.Equal(3, oszlopok);
            Assert.False(rendeltLatszik);
            // autoRekeszTobbEseten off: any IGEN answer asks.
            Assert.Equal(new[] { "A termékhez tartozik göngyöleg, kivánja rögzíteni? (2)" }, Uzenetek.ToArray());
            // Row 0 was opened with no location set, yet the request carries "A-01-01".
            Assert.Equal(new[] { "{\"TYPE\":\"SET_ALTERNATIV_VAKBEVET_STATUS_KIVALASZT\",\"DATA\":{\"BF_id\":\"801\",\"tarhely\":\"A-01-01\"}}" },
                Keresek("SET_ALTERNATIV_VAKBEVET_STATUS_KIVALASZT"));
            Assert.Equal(new[] { Rekord("8011", "24", lejarat.ToString("yyyy-MM-dd"), "True") }, Keresek("SELECT_ALTERNATIV_VAKBEVET_TERMEK_RECORD"));
            // The finish button is expected to send exactly one ALTERNATIV_VAKBEVET_KILEPES.
            Assert.Single(Keresek("ALTERNATIV_VAKBEVET_KILEPES"));
        }

        [Fact]
        public void TheExpiryDateIsCheckedAgainstTheShelfLifeDays()
        {
            // Both models come straight from the client call for order 801, so the data sheet
            // opens without the selection screens.
            AlternativVakbevetRendelesTermekModel tej = Program.getPC().selectAlternativVakbevetSzallitorendelesTermek("801", "5990001000011", "");
            AlternativVakbevetRendelesTermekModel vaj = Program.getPC().selectAlternativVakbevetSzallitorendelesTermek("801", "5990003000033", "");
            DateTime ma = DateTime.Today;
            List<string> uzenetek = new List<string>();
            // 90 shelf-life days: at most today + 90, and under today + 60 only when confirmed.
            Futtat(() => new AlternativVakbevetTermekAdatlap(tej, "5990001000011").ShowDialog(),
                Ha<AlternativVakbevetTermekAdatlap>(f =>
                {
                    // 100 days is over 90, which gives the first message and saves nothing.
                    Datum(f, ma.AddDays(100));
                    Gepel(f, "mennyisegTextBox", "4");
                    // 30 days is under 60, two thirds of 90. Valasz does not answer this warning,
                    // and nothing is saved.
                    Datum(f, ma.AddDays(30));
                    Gepel(f, "mennyisegTextBox", "4");
                    // This time the warning is answered Yes. The packaging question after it gets
                    // no Yes, so the record carries kellGongyoleg "False".
                    Valasz(f, DialogResult.Yes);
                    Gepel(f, "mennyisegTextBox", "4");
                }));
            // Uzenetek is copied after each run so that both runs' messages can be checked in one
            // list.
            uzenetek.AddRange(Uzenetek);
            // No shelf-life days (-1): a whole date, not in the past, with no upper bound.
            Futtat(() => new AlternativVakbevetTermekAdatlap(vaj, "5990003000033").ShowDialog(),
                Ha<AlternativVakbevetTermekAdatlap>(f =>
                {
                    Datum(f, ma);
                    // With the day cleared the date is incomplete, which gives the fifth message.
                    Mezo<ComboBox>(f, "napComboBox").SelectedIndex = -1;
                    Gepel(f, "mennyisegTextBox", "10");
                    Datum(f, ma);
                    // Today's date is refused too, which gives the sixth message.
                    Gepel(f, "mennyisegTextBox", "10");
                    Datum(f, ma.AddDays(400));
                    // 400 days ahead is accepted and sent with ertek 10 and kellGongyoleg "False".
                    Gepel(f, "mennyisegTextBox", "10");
                }));
            uzenetek.AddRange(Uzenetek);

            Assert.Equal(new[]
            {
                "A megadott dátum a mai dátum plussz +90 napnál nem lehet nagyobb!",
                "Figyelem szavatossági dátum kisebb mint a szavatossági napok kétharmada! Folytatod?",
                "Figyelem szavatossági dátum kisebb mint a szavatossági napok kétharmada! Folytatod?",
                "A termékhez tartozik göngyöleg, kivánja rögzíteni? (2)",
                "A dátum nem megfelelő!",
                "Dátum nem lehet a múltban!",
            }, uzenetek.ToArray());
            Assert.Equal(new[]
            {
                Rekord("8011", "24", ma.AddDays(30).ToString("yyyy-MM-dd"), "False"),
                Rekord("8012", "10", ma.AddDays(400).ToString("yyyy-MM-dd"), "False"),
            }, Keresek("SELECT_ALTERNATIV_VAKBEVET_TERMEK_RECORD"));
        }

        [Fact]
        public void AWrongLocationBarcodeOrQuantityIsRefused()
        {
            string szorzo = null;
            Futtat(() => new AlternativVakbevetValasztas().ShowDialog(),
                // Searched for one order, then another: Enter opens the one searched last (802,
                // which needs a location).
                Ha<AlternativVakbevetValasztas>(f =>
                {
                    Gepel(f, "textBox1", "SZR-2026/041");
                    Gepel(f, "textBox1", "SZR-2026/044");
                    // The expected messages list the required-location message twice and then the
                    // unknown-location message. Of the locations tried, only B-02-03 opens the
                    // order.
                    Billentyu(Mezo<ListView>(f, "listView1"), Keys.Enter);
                }),
                Rendeles(1, "Tárhely"),
                Rendeles(1, "X-99"),
                Rendeles(1, "B-02-03"),
                Ha<AlternativVakbevetTermekValasztas>(f =>
                {
                    // The unknown barcode gives the fourth message, so the product is picked from
                    // row 0 instead.
                    Gepel(f, "vonalkodTextBox", "5990009999999");
                    ListView lista = Mezo<ListView>(f, "listView1");
                    lista.Items[0].Selected = true;
                    Billentyu(lista, Keys.Enter);
                }),
                Ha<AlternativVakbevetTermekAdatlap>(f =>
                {
                    // A lone decimal point is no quantity.
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = ".";
                    // A key release only, with "." alone in the box. szorzoLabel is expected to
                    // stay empty.
                    Felenged(Mezo<TextBox>(f, "mennyisegTextBox"), Keys.OemPeriod);
                    szorzo = Mezo<Label>(f, "szorzoLabel").Text;
                    // Typing "." gives the required-quantity message.
                    Gepel(f, "mennyisegTextBox", ".");
                    // Yes answers the box about 0 against the ordered 12, and the record for 8021
                    // goes out with ertek 0.
                    Valasz(f, DialogResult.Yes);
                    Gepel(f, "mennyisegTextBox", "0");
                }),
                // A product not ordered in 802: found by its barcode, but the server refuses it.
                Ha<AlternativVakbevetTermekValasztas>(f => Symbol.Barcode2.Design.Barcode2.SimulateScan("5990003000033")),
                Ha<AlternativVakbevetTermekAdatlap>(f =>
                {
                    // Yes answers the box about 2 against 0 ordered. The server then refuses the
                    // record with the last message, and the form is closed.
                    Valasz(f, DialogResult.Yes);
                    Gepel(f, "mennyisegTextBox", "2");
                    f.Close();
                }),
                Ha<AlternativVakbevetTermekValasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<AlternativVakbevetValasztas>(f => f.Close()));

            Assert.Equal("", szorzo);
            Assert.Equal(new[]
            {
                "Tárhely kitöltése kötelező!",
                "Tárhely kitöltése kötelező!",
                "Ismeretlen tárhely!",
                "Nincs ilyen termék a rendelésben!",
                "A mennyiséget ki kell tölteni!",
                "A kiszedett mennyiség 0 eltér a rendelt mennyiségtől 12\nHelyes a mennyiség?",
                "A kiszedett mennyiség 2 eltér a rendelt mennyiségtől 0\nHelyes a mennyiség?",
                "A termék nincs a rendelésen, nem rögzíthető!",
            }, Uzenetek.ToArray());
            // Index 1 is the second product request, because the first was the unknown barcode.
            // Picking the row sends vonalkod "K-2002". The prefix check keeps the _RECORD requests
            // out of this list.
            Assert.Equal("{\"TYPE\":\"SELECT_ALTERNATIV_VAKBEVET_TERMEK\",\"DATA\":{\"BF_id\":\"802\",\"vonalkod\":\"K-2002\",\"pdakId\":\"9011\"}}",
                Keresek("SELECT_ALTERNATIV_VAKBEVET_TERMEK")[1]);
            // Both records have an empty date.
            Assert.Equal(new[] { Rekord("8021", "0", "", "False"), Rekord("8023", "2", "", "False") }, Keresek("SELECT_ALTERNATIV_VAKBEVET_TERMEK_RECORD"));
            // Escape from the product screen sends exactly one FELBENHAGY.
            Assert.Single(Keresek("ALTERNATIV_VAKBEVET_FELBENHAGY"));
        }

        [Fact]
        public void FinishingWithDifferencesIsApprovedOrLeftAsFaulty()
        {
            Futtat(() => new AlternativVakbevetValasztas().ShowDialog(),
                Rendeles(1, "B-02-03"),
                Ha<AlternativVakbevetTermekValasztas>(f =>
                {
                    // Valasz does not answer the first click's box. The second click's box is
                    // answered No, which sends HIBAS_KILEPES and returns to the order list.
                    Kattint(f, "befejezesButton");
                    Valasz(f, DialogResult.No);
                    Kattint(f, "befejezesButton");
                }),
                Rendeles(1, "B-02-03"),
                Ha<AlternativVakbevetTermekValasztas>(f =>
                {
                    // Answering Yes approves the difference and sends JOVAHGYOTT_BEFEJEZES.
                    Valasz(f, DialogResult.Yes);
                    Kattint(f, "befejezesButton");
                }),
                Ha<AlternativVakbevetValasztas>(f => f.Close()));

            Assert.Equal(3, Uzenetek.Count);
            Assert.All(Uzenetek, u => Assert.StartsWith("Eltérés: Kakaó 250 ml rendelt 12, átvett 6\n", u));
            // Each of the three finish clicks sends a KILEPES_CHECK and shows the difference
            // message, and neither answer sends a plain KILEPES.
            Assert.Equal(3, Keresek("ALTERNATIV_VAKBEVET_KILEPES_CHECK").Count);
            Assert.Single(Keresek("ALTERNATIV_VAKBEVET_HIBAS_KILEPES"));
            Assert.Single(Keresek("ALTERNATIV_VAKBEVET_JOVAHGYOTT_BEFEJEZES"));
            Assert.Empty(Keresek("ALTERNATIV_VAKBEVET_KILEPES"));
        }

        [Fact]
        public void ProductsAreReceivedAgainstASupplierOrderFromTheMainMenu()
        {
            DateTime lejarat = DateTime.Today.AddDays(75);
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, ". Bevételezés szállítótól")),
                Ha<BevetelezesSzallitoiRendelesValasztas>(f => Billentyu(f, Keys.Enter)),
                Ha<BevetelezesSzallitoiTermekValasztas>(f => Gepel(f, "vonalkodTextBox", "5990001000011")),
                Ha<BevetelezesSzallitoiTermekAdatlap>(f =>
                {
                    Datum(f, lejarat);
                    // A lone decimal point is no quantity.
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = ".";
                    // A key release only, with "." alone; typing "." afterwards gives the first
                    // expected message.
                    Felenged(Mezo<TextBox>(f, "mennyisegTextBox"), Keys.OemPeriod);
                    Gepel(f, "mennyisegTextBox", ".");
                    // Quantity 4 is sent as ertek 24 for BTE_id 7011.
                    Gepel(f, "mennyisegTextBox", "4");
                }),
                Ha<BevetelezesSzallitoiTermekValasztas>(f => Symbol.Barcode2.Design.Barcode2.SimulateScan("5990004000044")),
                // Lot number mode: the lot is required.
                Ha<BevetelezesSzallitoiTermekAdatlap>(f =>
                {
                    // Without a lot number quantity 5 is refused. Once the lot is filled in, it is
                    // sent in szavatossagiNap instead of a date.
                    Gepel(f, "mennyisegTextBox", "5");
                    Mezo<TextBox>(f, "lotSzamTextBox").Text = "L-118";
                    Gepel(f, "mennyisegTextBox", "5");
                }),
                Ha<BevetelezesSzallitoiTermekValasztas>(f =>
                {
                    Gepel(f, "vonalkodTextBox", "5990009999999");
                    // The unknown barcode gives "Nincs találat". Escape then leaves the order and
                    // sends one KILEPES with BF_id 701.
                    Billentyu(f, Keys.Escape);
                }),
                Ha<BevetelezesSzallitoiRendelesValasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal(new[] { "A mennyiséget ki kell tölteni!", "Lot számot kötelező kitölteni!", "Nincs találat" }, Uzenetek.ToArray());
            string tipus = "SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_RECORD";
            Assert.Equal(new[]
            {
                "{\"TYPE\":\"" + tipus + "\",\"DATA\":{\"BTE_id\":\"7011\",\"ertek\":\"24\",\"szavatossagiNap\":\"" + lejarat.ToString("yyyy-MM-dd") + "\"}}",
                "{\"TYPE\":\"" + tipus + "\",\"DATA\":{\"BTE_id\":\"7012\",\"ertek\":\"5\",\"szavatossagiNap\":\"L-118\"}}",
            }, Keresek(tipus));
            Assert.Equal(new[] { "{\"TYPE\":\"SET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_STATUS_KIVALASZT\",\"DATA\":{\"BF_id\":\"701\"}}" },
                Keresek("SET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_STATUS_KIVALASZT"));
            Assert.Equal(new[] { "{\"TYPE\":\"BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_KILEPES\",\"DATA\":{\"BF_id\":\"701\"}}" },
                Keresek("BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_KILEPES"));
        }

        [Fact]
        public void ARecordTheServerRefusesKeepsTheProductOpen()
        {
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Menupont(f, ". Bevételezés szállítótól")),
                Ha<BevetelezesSzallitoiRendelesValasztas>(f => { Mezo<ListView>(f, "listView1").Items[1].Selected = true; Billentyu(f, Keys.Enter); }),
                Ha<BevetelezesSzallitoiTermekValasztas>(f => Gepel(f, "vonalkodTextBox", "5990001000011")),
                Ha<BevetelezesSzallitoiTermekAdatlap>(f =>
                {
                    Datum(f, DateTime.Today.AddDays(75));
                    // The server refuses quantity 2 on the second order row, and the next step
                    // finds the data sheet still open.
                    Gepel(f, "mennyisegTextBox", "2");
                }),
                Ha<BevetelezesSzallitoiTermekAdatlap>(f => f.Close()),
                Ha<BevetelezesSzallitoiTermekValasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<BevetelezesSzallitoiRendelesValasztas>(f => Billentyu(f, Keys.Escape)),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal(new[] { "A rendelés sora már le van zárva!" }, Uzenetek.ToArray());
        }
    }
}
