/*
 * Opens each check list the way RaktarMenu does and drives it through Ha<T> steps, with a fresh
 * login per test. Keresek runs the screens with the program's request log pointed at a temporary
 * file, then reads the requests back decoded, and Tipusok reduces them to their TYPE values, so
 * the order of server calls can be asserted. Magyarul runs parts under a comma decimal culture, to
 * check that quantities still reach the server with a point. Other tests check the messages
 * collected in Uzenetek and the last request of a type via Keres.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas_ellenorzes;
using GalbeTro.turarendeles;
using Xunit;
using static GalbeTro.Tests.Kepernyo;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Raktár "5": the three check lists, each opened as RaktarMenu opens it (loadRemote, then shown
    /// only when that returned data), against the server stand-in. The requests sent are read back
    /// from the program's request log.
    /// </summary>
    public class Issue6Tests
    {
        /// <summary>
        /// Product barcodes used in several tests; Kakao is the one refused by the server's
        /// EXTRA_PARANCS below.
        /// </summary>
        private const string Tej = "5990001000011", Kakao = "5990002000028";

        /// <summary>
        /// xUnit builds a new instance for each test, so each one starts logged in.
        /// </summary>
        public Issue6Tests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        /// <summary>Runs the screens with the request log in a file of its own; returns the requests sent.</summary>
        private static string[] Keresek(Action inditas, params Lepes[] lepesek)
        {
            // logFilePath is static, so the old path is restored in finally, even when a step
            // fails.
            string regi = RemoteCommunication.logFilePath;
            string naplo = Path.GetTempFileName();
            RemoteCommunication.logFilePath = naplo;
            try
            {
                Futtat(inditas, lepesek);
            }
            finally
            {
                RemoteCommunication.logFilePath = regi;
            }
            // Keeps only request lines and decodes what follows "DATA=", so that
            // "DATA=%7B%22TYPE%22" becomes {"TYPE".
            string[] keresek = File.ReadAllLines(naplo).Where(s => s.Contains(" KERES ")).Select(s => WebUtility.UrlDecode(s.Substring(s.IndexOf("DATA=") + 5))).ToArray();
            // The temporary log is deleted once read.
            File.Delete(naplo);
            return keresek;
        }

        private static string[] Tipusok(string[] keresek)
        {
            // Takes the first "TYPE":"..." value of each request; a request without one gives an
            // empty string.
            return keresek.Select(k => Regex.Match(k, "\"TYPE\":\"(\\w+)\"").Groups[1].Value).ToArray();
        }

        private static void MintRaktarMenu(Func<Form> ujLista)
        {
            // loadRemote is found by name and called by reflection; a null result means no data,
            // and then the list is not shown.
            Form lista = ujLista();
            if (lista.GetType().GetMethod("loadRemote").Invoke(lista, null) != null)
                lista.ShowDialog();
        }

        [Fact]
        public void APickingCheckWithATypedBarcodeRecordsTheQuantity()
        {
            string cim = null;
            string[] keresek = Keresek(() => MintRaktarMenu(() => new KitarolasEllenorzoLista()),
                Ha<KitarolasEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                Ha<KitarolasEllenorzoCikkLista>(f => Gepel(f, "vonalkodTextBox", Tej)),
                Ha<VevoiRendelesEllenorzoCikkTermekView>(f =>
                {
                    // The title is read before the quantity steps close the product view.
                    cim = f.Text;
                    // A lone decimal point is no quantity.
                    Mezo<TextBox>(f, "mennyisegBox").Text = ".";
                    // Over these three tries with a lone point, one message is shown, and 12 is
                    // then recorded.
                    Felenged(Mezo<TextBox>(f, "mennyisegBox"), Keys.OemPeriod);
                    Gepel(f, "mennyisegBox", ".");
                    Gepel(f, "mennyisegBox", "12");
                }),
                Ha<KitarolasEllenorzoCikkLista>(f => Billentyu(f, Keys.Escape)),
                Ha<KitarolasEllenorzoLista>(f => Billentyu(f, Keys.Escape)));

            // The title carries the document number in brackets.
            Assert.Equal("Termék (VR-2026/131)", cim);
            Assert.Equal(new[] { "A mennyiséget ki kell tölteni!" }, Uzenetek.ToArray());
            // Choose the list row, load the items, look up the barcode, record, reload the items,
            // leave the item list, reload the main list.
            Assert.Equal(new[] { "GET_KITAROLAS_ELLENORZES_LISTA", "SELECT_KITAROLAS_ELLENORZES", "GET_KITAROLAS_ELLENORZES_CIKK_LISTA",
                "SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD", "KITAROLAS_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD",
                "GET_KITAROLAS_ELLENORZES_CIKK_LISTA", "KILEPES_KITAROLAS_ELLENORZES_CIKK", "GET_KITAROLAS_ELLENORZES_LISTA" }, Tipusok(keresek));
            // Index 4 is the record request; ertek goes as the number 12, not a string, with the
            // line id and barcode.
            Assert.Contains("{\"BTE_id\":\"71001\",\"ertek\":12,\"vonalkod\":\"" + Tej + "\"}", keresek[4]);
            // Index 6 is the leave request, carrying the document's BF_id.
            Assert.Contains("{\"BF_id\":\"7001\"}", keresek[6]);
        }

        [Fact]
        public void ATourCheckWithAScannedBarcodeRecordsTheQuantity()
        {
            // SimulateScan's result is asserted, so the scan really reached the item list.
            string[] keresek = Keresek(() => MintRaktarMenu(() => new TuraEllenorzoLista()),
                Ha<TuraEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                Ha<TuraEllenorzoCikkLista>(f => Assert.True(Symbol.Barcode2.Design.Barcode2.SimulateScan(Tej))),
                Ha<VevoiRendelesEllenorzoCikkTermekView>(f => Gepel(f, "mennyisegBox", "12")),
                Ha<TuraEllenorzoCikkLista>(f => Kattint(f, "kilepesButton")),
                Ha<TuraEllenorzoLista>(f => Kattint(f, "visszaButton")));

            Assert.Empty(Uzenetek);
            Assert.Equal(new[] { "GET_TURA_ELLENORZES_LISTA", "SELECT_TURA_ELLENORZES", "GET_TURA_ELLENORZES_CIKK_LISTA",
                "SELECT_TURA_ELLENORZES_TERMEK_BY_VONALKOD", "TURA_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD",
                "GET_TURA_ELLENORZES_CIKK_LISTA", "KILEPES_TURA_ELLENORZES_CIKK", "GET_TURA_ELLENORZES_LISTA" }, Tipusok(keresek));
            // Same order and body as the picking check, with this document's line id.
            Assert.Contains("{\"BTE_id\":\"81001\",\"ertek\":12,\"vonalkod\":\"" + Tej + "\"}", keresek[4]);
        }

        [Fact]
        public void UnderACommaCultureAFractionalCheckedQuantityIsSentWithAPoint()
        {
            // Both check kinds take "1,5" under the comma culture.
            Magyarul(() =>
            {
                Futtat(() => MintRaktarMenu(() => new KitarolasEllenorzoLista()),
                    Ha<KitarolasEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                    Ha<KitarolasEllenorzoCikkLista>(f => Gepel(f, "vonalkodTextBox", Tej)),
                    Ha<VevoiRendelesEllenorzoCikkTermekView>(f => Gepel(f, "mennyisegBox", "1,5")),
                    Ha<KitarolasEllenorzoCikkLista>(f => Billentyu(f, Keys.Escape)),
                    Ha<KitarolasEllenorzoLista>(f => Billentyu(f, Keys.Escape)));
                // The recorded ertek reads back as the number 1.5.
                Assert.Equal(1.5, (double)Keres("KITAROLAS_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD")["ertek"]);

                Futtat(() => MintRaktarMenu(() => new TuraEllenorzoLista()),
                    Ha<TuraEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                    Ha<TuraEllenorzoCikkLista>(f => Gepel(f, "vonalkodTextBox", Tej)),
                    Ha<VevoiRendelesEllenorzoCikkTermekView>(f => Gepel(f, "mennyisegBox", "1,5")),
                    Ha<TuraEllenorzoCikkLista>(f => Kattint(f, "kilepesButton")),
                    Ha<TuraEllenorzoLista>(f => Kattint(f, "visszaButton")));
                Assert.Equal(1.5, (double)Keres("TURA_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD")["ertek"]);
            });
        }

        [Fact]
        public void ACustomerOrderCheckByRowShowsTheListTheServerReturns()
        {
            string[] sor = null;
            // Here the product view is opened by Enter on a row, not by barcode.
            string[] keresek = Keresek(() => MintRaktarMenu(() => new VevoiRendelesEllenorzoLista()),
                Ha<VevoiRendelesEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                Ha<VevoiRendelesEllenorzoCikkLista>(f => Billentyu(Mezo<ListView>(f, "listView1"), Keys.Enter)),
                Ha<VevoiRendelesEllenorzoCikkTermekView>(f => Gepel(f, "mennyisegBox", "12")),
                Ha<VevoiRendelesEllenorzoCikkLista>(f =>
                {
                    // All subitem texts of the first row, read after the record.
                    sor = Mezo<ListView>(f, "listView1").Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
                    Billentyu(f, Keys.Escape);
                }),
                Ha<VevoiRendelesEllenorzoLista>(f => Billentyu(f, Keys.Escape)));

            Assert.Empty(Uzenetek);
            Assert.Equal(new[] { "Tej 2,8% 1 l", "12", "12", "0" }, sor);
            // Unlike the other two checks, no item list reload comes between the record and
            // leaving.
            Assert.Equal(new[] { "GET_VEVOI_RENDELES_ELLENORZES_LISTA", "SELECT_VEVOI_RENDELES_ELLENORZES", "GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA",
                "SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK", "VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD",
                "KILEPES_VEVOI_RENDELES_ELLENORZES_CIKK", "GET_VEVOI_RENDELES_ELLENORZES_LISTA" }, Tipusok(keresek));
            // Only the start of the body is checked, up to ertek as the number 12.
            Assert.Contains("{\"BTE_id\":\"91001\",\"ertek\":12,", keresek[4]);
        }

        [Fact]
        public void FractionalQuantitiesAreSentWithADecimalPointUnderACommaCulture()
        {
            Magyarul(() =>
            {
                // The two send methods are called directly, with no screens, so Futtat gets no
                // steps.
                Futtat(() =>
                {
                    Assert.NotNull(Program.getPC().sendVevoiRendelesEllenorzesCikkTermekKivalasztottMennyiseg(1, 2.5, 91001, Tej));
                    Program.getPC().sendVevoiRendelesTermekKivalasztottMennyiseg("9001", 1, 2.5, 91001, 1, 1, Tej, "");
                });
            });
            // Both requests carry "2.5" as a string with a point, not "2,5".
            Assert.Equal("2.5", (string)Keres("VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD")["ertek"]);
            Assert.Equal("2.5", (string)Keres("VEVOI_RENDELES_TERMEK_MENNYISEG_RECORD")["ertek"]);
        }

        [Fact]
        public void AnOrderWithNothingToCheckIsNotOpened()
        {
            // Enter on row 1 shows the message, and the list stays open for the next step.
            string[] keresek = Keresek(() => MintRaktarMenu(() => new KitarolasEllenorzoLista()),
                Ha<KitarolasEllenorzoLista>(f => { Mezo<ListView>(f, "listView1").Items[1].Selected = true; Billentyu(f, Keys.Enter); }),
                Ha<KitarolasEllenorzoLista>(f => f.Close()));

            Assert.Equal(new[] { "Nincs jelenleg ellenőrizhető cikk" }, Uzenetek.ToArray());
            // The last request is still the leave request for the item list.
            Assert.Equal("KILEPES_KITAROLAS_ELLENORZES_CIKK", Tipusok(keresek).Last());
        }

        [Fact]
        public void UnknownBarcodesShowAMessageAndOpenNoProduct()
        {
            // Both barcodes leave the item list open: "123" has no product, and 5990003000035 is
            // not on this document.
            Futtat(() => MintRaktarMenu(() => new TuraEllenorzoLista()),
                Ha<TuraEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                Ha<TuraEllenorzoCikkLista>(f => Gepel(f, "vonalkodTextBox", "123")),
                Ha<TuraEllenorzoCikkLista>(f => Gepel(f, "vonalkodTextBox", "5990003000035")),
                Ha<TuraEllenorzoCikkLista>(f => Billentyu(f, Keys.Escape)),
                Ha<TuraEllenorzoLista>(f => Billentyu(f, Keys.Escape)));

            Assert.Equal(new[] { "Vonalkódhoz nem található cikk!", "Ez a cikk nincs a bizonylaton!" }, Uzenetek.ToArray());
        }

        [Fact]
        public void TheServersExtraMessagesAreShown()
        {
            string nev = null;
            Futtat(() => MintRaktarMenu(() => new VevoiRendelesEllenorzoLista()),
                Ha<VevoiRendelesEllenorzoLista>(f => Billentyu(f, Keys.Enter)),
                // A barcode refused in EXTRA_PARANCS opens nothing; no stock is only a notice.
                Ha<VevoiRendelesEllenorzoCikkLista>(f => Gepel(f, "vonalkodTextBox", Kakao)),
                Ha<VevoiRendelesEllenorzoCikkLista>(f => { Mezo<ListView>(f, "listView1").Items[1].Selected = true; Kattint(f, "kivalasztButton"); }),
                Ha<VevoiRendelesEllenorzoCikkTermekView>(f => { nev = Mezo<Label>(f, "nevLabel").Text; Gepel(f, "mennyisegBox", "6"); }),
                Ha<VevoiRendelesEllenorzoCikkLista>(f => f.Close()),
                Ha<VevoiRendelesEllenorzoLista>(f => f.Close()));

            // The refused Kakao scan shows the first message; the second row then shows the stock
            // notice and still opens the product view.
            Assert.Equal(new[] { "Ez a tétel már ellenőrizve van!", "A termékből nincs elérhető készlet!" }, Uzenetek.ToArray());
            Assert.Equal("Kakaó 250 ml", nev);
        }
    }
}
