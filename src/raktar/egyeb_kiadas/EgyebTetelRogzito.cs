using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;
using GalbeTro.raktar.egyeb_kiadas.models;

namespace GalbeTro.raktar.egyeb_kiadas
{
    /// <summary>
    /// Az egyeb bevetel es az egyeb kiadas tetelrogzitese: a termek a cikkszamaval, nevevel, a mar
    /// rogzitett mennyiseggel es a tarhelyeivel jelenik meg, a tarhely beolvasva ellenorizheto. A
    /// leszarmazott adja a lekerdezeseket es a mentest.
    /// </summary>
    public abstract class EgyebTetelRogzito : TetelRogzito
    {
        private protected Termek termek;
        protected Label tarhelyekLabel;

        private protected abstract Termek termekLekeres(string vonalkod);

        private protected abstract List<TarhelyModel> tarhelyekLekeres(string cikkszam);

        private protected abstract TermekTarhely tarhelyLekeres(string vonalkod);

        /// <summary>
        /// A termek tarhelyeinek sora a megadott helyen.
        /// </summary>
        protected void tarhelyekSor(int y, int magassag)
        {
            this.tarhelyekLabel = new System.Windows.Forms.Label();
            this.tarhelyekLabel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.tarhelyekLabel.Location = new System.Drawing.Point(4, y);
            this.tarhelyekLabel.Name = "tarhelyekLabel";
            this.tarhelyekLabel.Size = new System.Drawing.Size(472, magassag);
            this.Controls.Add(this.tarhelyekLabel);
        }

        protected override void termekBetoltes(string vonalkod)
        {
            this.termekBetolt(this.termekLekeres(vonalkod));
        }

        /// <summary>
        /// A termek adatai es tarhelyei; null eseten a mezok uresek.
        /// </summary>
        private protected virtual void termekBetolt(Termek termek)
        {
            this.termek = termek;
            this.termekLabel.Text = "";
            this.tarhelyekLabel.Text = "";
            this.mennyisegTextBox.Text = "";
            if (termek == null)
            {
                return;
            }
            this.termekLabel.Text = termek.cikkszam + " " + termek.nev + "\nMár rögzített: " + termek.marRogzitettMennyiseg + " " + termek.mennyisegi_egyseg;
            List<TarhelyModel> tarhelyek = this.tarhelyekLekeres(termek.cikkszam);
            if (tarhelyek != null)
            {
                List<string> szovegek = new List<string>();
                foreach (TarhelyModel tarhely in tarhelyek)
                {
                    szovegek.Add(tarhely.sor + "/" + tarhely.oszlop + "/" + tarhely.szint + " (" + tarhely.mennyiseg + ")");
                }
                this.tarhelyekLabel.Text = "Tárhelyek: " + string.Join("; ", szovegek.ToArray());
            }
            this.mennyisegTextBox.Focus();
        }

        protected override void tarhelyKeres(string vonalkod)
        {
            TermekTarhely tarhely = this.tarhelyLekeres(vonalkod);
            this.tarhelyErtekLabel.Text = tarhely == null ? "" : tarhely.sor + "/" + tarhely.oszlop + "/" + tarhely.szint;
            if (tarhely != null)
            {
                this.mennyisegTextBox.Focus();
            }
        }

        /// <summary>
        /// Igaz, ha van termek es a mennyiseg rendben; kulonben szol.
        /// </summary>
        protected bool termekEsMennyisegRendben()
        {
            if (this.termek == null)
            {
                MessageBox.Show("Előbb olvasson be egy terméket!");
                return false;
            }
            return this.mennyisegRendben();
        }

        /// <summary>
        /// Sikeres mentes utan: a mezok uresek, johet a kovetkezo termek.
        /// </summary>
        protected void mentesUtan()
        {
            this.termekBetolt(null);
            this.vonalkodTextBox.Text = "";
            this.tarhelyTextBox.Text = "";
            this.tarhelyErtekLabel.Text = "";
            this.vonalkodTextBox.Focus();
        }
    }
}
