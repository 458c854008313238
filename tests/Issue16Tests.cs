using System;
using System.Windows.Forms;
using System.Xml;
using GalbeTro.raktar.vakbevet;
using Xunit;
using static GalbeTro.Tests.Kepernyo;
using Scanner = Symbol.Barcode2.Design.Barcode2;

namespace GalbeTro.Tests
{
    /// <summary>
    /// A closed dialog that Mono's collector finalizes may throw on the finalizer thread; the
    /// program's config keeps that from ending the program.
    /// </summary>
    public class Issue16Tests
    {
        private static void Takarit()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void ABlindReceiptWithMistakesRunsToItsEndWhileClosedDialogsAreCollected()
        {
            // The test host ignores finalizer exceptions by its own config; Raktar.exe does so by its
            // config, which this run of the job relies on.
            XmlDocument config = new XmlDocument();
            config.Load(typeof(Program).Assembly.Location + ".config");
            Assert.Equal("1", config.SelectSingleNode("/configuration/runtime/legacyUnhandledExceptionPolicy/@enabled")?.Value);

            // Application.Run as in Program.Main, so that the dialogs get their owners as there.
            Futtat(() => Application.Run(new BizonylatValasztas()),
                Ha<BizonylatValasztas>(f => Billentyu(f, Keys.D1)),
                Ha<VakbevetRaklapok>(f => Gepel(f, "vonalkodTextBox", "R-0301")),
                Ha<VakbevetRaklapTetelek>(f => Scanner.SimulateScan("5990001000011")),
                Ha<VakbevetRogzites>(f =>
                {
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = "0";
                    Gepel(f, "datumTextBox", "2027-03-01");
                    Mezo<TextBox>(f, "mennyisegTextBox").Text = "3";
                    Gepel(f, "datumTextBox", "2027-13-45");
                    Gepel(f, "datumTextBox", "2027-03-01");
                }),
                Ha<VakbevetRaklapTetelek>(f => { Takarit(); Kattint(f, "keresesButton"); }),
                Ha<VakbevetRogzitesCikkKereses>(f => { Kattint(f, "kivalasztButton"); f.Close(); }),
                Ha<VakbevetRaklapTetelek>(f => { Takarit(); Kattint(f, "raklapKeszButton"); }),
                Ha<VakbevetRaklapok>(f => { Takarit(); Billentyu(f, Keys.Escape); }),
                Ha<BizonylatValasztas>(f => { Takarit(); Billentyu(f, Keys.D2); f.Close(); }));
            Takarit();

            Assert.Equal(new[] { "Hibás mennyiség!", "Hibás dátum! (éééé-hh-nn)", "Előbb ki kell választani egy cikket!",
                "A raklap kész.", "A bizonylat kész." }, Uzenetek.ToArray());
        }
    }
}
