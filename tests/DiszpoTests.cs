/*
 * Runs the dispatch screens from the main menu and checks which messages appear, how many rows are
 * left and which values are sent. The constructor logs in first, and xUnit builds a new instance
 * for each test.
 */
using System.Windows.Forms;
using GalbeTro.View;
using Xunit;
using static GalbeTro.Tests.Kepernyo;

namespace GalbeTro.Tests
{
    /// <summary>
    /// A dispatch picked from the main menu and issued product by product, against the server stand-in.
    /// </summary>
    public class DiszpoTests
    {
        public DiszpoTests()
        {
            Assert.True(Program.getPC().sendBeleptetes("100001"));
        }

        [Fact]
        public void ADispatchIsRecordedToTheEndAndTheRedirectReturnsToTheMenu()
        {
            string elso = null, masodik = null;
            // Key 1 opens the dispatch list and Enter opens the first dispatch. Typing 10 moves on
            // to the next product, and "két" is refused with a message.
            Futtat(() => new FoMenu().ShowDialog(),
                Ha<FoMenu>(f => Billentyu(f, Keys.D1)),
                Ha<DiszpoLista>(f => Billentyu(f, Keys.Enter)),
                Ha<TermekView>(f => { elso = Mezo<Label>(f, "nevLabel").Text; Gepel(f, "mennyisegTextBox", "10"); }),
                Ha<TermekView>(f => { masodik = Mezo<Label>(f, "nevLabel").Text; Gepel(f, "mennyisegTextBox", "két"); }),
                // 2 cartons of 6: RECORD is sent with ertek 12.
                Ha<TermekView>(f => Gepel(f, "mennyisegTextBox", "2")),
                Ha<FoMenu>(f => f.Close()));

            Assert.Equal("Tej 2,8% 1 l", elso);
            Assert.Equal("Kakaó 250 ml", masodik);
            Assert.Equal(new[] { "Hibás mennyiség!", "A diszpó kész." }, Uzenetek.ToArray());
            // Once the dispatch is finished, Program no longer holds a product view.
            Assert.Null(Program.getTermekView());
            Assert.Equal("12", (string)Keres("RECORD")["ertek"]);
        }

        [Fact]
        public void AFinishedDispatchShowsTheMessageAndReloadsTheList()
        {
            int sorok = 0;
            Futtat(() => { DiszpoLista lista = new DiszpoLista(); lista.loadList(); lista.ShowDialog(); },
                Ha<DiszpoLista>(f =>
                {
                    ListView lista = Mezo<ListView>(f, "listView1");
                    // The second row is selected and the first row removed before Enter is
                    // pressed. The dispatch on that row is already issued, and the list left
                    // afterwards has two rows.
                    lista.Items[1].Selected = true;
                    lista.Items.RemoveAt(0);
                    Billentyu(f, Keys.Enter);
                    sorok = lista.Items.Count;
                    f.Close();
                }));

            Assert.Equal(new[] { "A diszpót már kiadták." }, Uzenetek.ToArray());
            Assert.Equal(2, sorok);
        }

        [Fact]
        public void AFractionalQuantityIsSentWithADecimalPointAndNoLoadWindowIsLeftOpen()
        {
            // 3 × szorzo 0,5 on the handheld's comma culture.
            Magyarul(() => Futtat(() => Program.getPC().sendRecord(0.5, 3, 502)));
            Assert.Equal("1.5", (string)Keres("RECORD")["ertek"]);

            // A refused sendMaxDisposzam must not leave a load window open.
            Assert.False(Program.getPC().sendMaxDisposzam(5));
            Assert.False(Betoltoablak());
        }
    }
}
