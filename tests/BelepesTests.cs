/*
 * Drives the login form through Futtat with one step per form that appears. Values read inside the
 * steps are stored in static fields and checked once the run has ended.
 */
using GalbeTro.View;
using Xunit;
using static GalbeTro.Tests.Kepernyo;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Login, the main menu and the dispatch screens, against the server stand-in.
    /// </summary>
    public class BelepesTests
    {
        private static string foMenuCim;
        private static object munkamenet;

        /// <summary>
        /// The title and SESSIONID are read before Escape is pressed. The first test checks
        /// afterwards that SESSIONID is gone, so reading them later would fail.
        /// </summary>
        private static Lepes FoMenuCimEsKilepes()
        {
            return Ha<FoMenu>(f => { foMenuCim = f.Text; munkamenet = MemoryStore.get("SESSIONID"); Billentyu(f, System.Windows.Forms.Keys.Escape); });
        }

        private static Lepes BelepesBezar()
        {
            return Ha<Beleptetes>(f => f.Close());
        }

        [Fact]
        public void AOneSiteBadgeTypedLogsInAndTheMenuShowsTheUser()
        {
            // The fields are static and shared by every test, so a title left by an earlier test
            // could pass the assert without this reset.
            foMenuCim = null;
            Futtat(() => new Beleptetes().ShowDialog(),
                Ha<Beleptetes>(f => Gepel(f, "vonalkodTextBox", "100001")),
                FoMenuCimEsKilepes(),
                BelepesBezar());

            Assert.Equal("Főmenü - KovacsA", foMenuCim);
            Assert.Equal("S100001", munkamenet);
            // After the menu is left and the login form closed, MemoryStore no longer holds a
            // SESSIONID.
            Assert.Null(MemoryStore.get("SESSIONID"));
        }

        [Fact]
        public void ATwoSiteBadgeScannedAsksForTheSite()
        {
            foMenuCim = null;
            int telephelyek = 0;
            Futtat(() => new Beleptetes().ShowDialog(),
                // The first site refuses the badge (BELEPTETES_ERROR to the second request): no login.
                Ha<Beleptetes>(f => Symbol.Barcode2.Design.Barcode2.SimulateScan("100002")),
                Ha<Beleptetes2>(f =>
                {
                    // Picks the first site, which refuses the badge, so the login form appears
                    // again for a second scan.
                    Mezo<System.Windows.Forms.ListView>(f, "listView1").Items[0].Selected = true;
                    Billentyu(f, System.Windows.Forms.Keys.Enter);
                }),
                Ha<Beleptetes>(f => Symbol.Barcode2.Design.Barcode2.SimulateScan("100002")),
                Ha<Beleptetes2>(f =>
                {
                    System.Windows.Forms.ListView lista = Mezo<System.Windows.Forms.ListView>(f, "listView1");
                    telephelyek = lista.Items.Count;
                    // The second of the two listed sites accepts the badge and leads to the main
                    // menu.
                    lista.Items[1].Selected = true;
                    Billentyu(f, System.Windows.Forms.Keys.Enter);
                }),
                FoMenuCimEsKilepes(),
                BelepesBezar());

            Assert.Equal(2, telephelyek);
            Assert.Equal("Főmenü - SzaboP", foMenuCim);
        }

        [Fact]
        public void AnUnknownOrEmptyBadgeDoesNotLogIn()
        {
            // Neither an empty code nor an unknown badge gets past the login form, so the last
            // step still finds it open and closes it.
            Futtat(() => new Beleptetes().ShowDialog(),
                Ha<Beleptetes>(f => Gepel(f, "vonalkodTextBox", "")),
                Ha<Beleptetes>(f => Gepel(f, "vonalkodTextBox", "999999")),
                BelepesBezar());

            // The two messages are expected in the order the inputs were given.
            Assert.Equal(new[] { "A vonalkód kitöltése kötelező!", "Ismeretlen belépőkártya!" }, Uzenetek.ToArray());
        }
    }
}
