using System.Windows.Forms;
using GalbeTro.automatikus_raktar;
using GalbeTro.automatikus_raktar.Leltár;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using Scanner = Symbol.Barcode2.Design.Barcode2;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Automata raktár, egyedi kitárolás from the menu: the pallet, the device, the job's items, the
    /// drop location and Megérkeztem, against the server stand-in.
    /// </summary>
    public class Issue18Tests
    {
        public Issue18Tests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        [Fact]
        public void ASingleRetrievalRunsFromTheDeviceToTheDropLocation()
        {
            string fej = null, tetel = null, megerkezes = null;
            Futtat(() => new AutomataRaktarMenu().ShowDialog(),
                Ha<AutomataRaktarMenu>(f => Billentyu(f, Keys.D7)),
                Ha<RakatPozKivalasztas>(f => Scanner.SimulateScan("R1001")),
                Ha<BejelentkezesEszkozreVonalkodOlvasas>(f => Scanner.SimulateScan("ESZ08")),
                Ha<FeladatFejAdatok>(f =>
                {
                    fej = Mezo<Label>(f, "fejLabel").Text;
                    // The job's second item from its list; the full pallet ends the job.
                    Issue11Tests.Sor(f, 1, "OnDoubleClick");
                    tetel = Mezo<Label>(f, "tetelLabel").Text;
                    Scanner.SimulateScan("TH0103");
                    Kattint(f, "teliButton");
                }),
                Ha<FeladatFejAdatok>(f =>
                {
                    Issue11Tests.Sor(f, 1, "OnDoubleClick");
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
            Assert.Equal("8", (string)Keres("SAVE_RUNNING_JOB")["eszkoz"]);
            Assert.Equal("702", (string)Keres("SAVE_JOBITEM")["jobitem_id"]);
        }
    }
}
