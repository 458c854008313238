/*
 * Records other issues against one document. A product comes by barcode, by a cikkszam set before
 * the form opens, or from the item list dialog. Its quantity and, when it has several shelf-life
 * dates, one chosen date are then saved through Program.getPC(). Load fills the head combo from
 * the server. "Bizonylat kész" first saves the selected head, then closes the document and sets
 * the flag read by getEroszakosBezaras. The static isOpened is true from Load until Closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;
using GalbeTro.raktar.egyeb_kiadas.models;
using GalbeTro.raktar.egzeb_kiadas.models;

namespace GalbeTro.raktar.egyeb_kiadas
{
    /// <summary>
    /// Egyeb kiadas rogzitese egy bizonylatra: termek vonalkodra (vagy a tetellistabol cikkszamra),
    /// tarhely, mennyiseg, es ha a termeknek tobb szavatossagi datuma van, a DatumValaszto-bol a
    /// datum. A "Bizonylat kész" a kivalasztott fejjel lezarja a bizonylatot; ekkor a hivo
    /// tetellista is bezarul (getEroszakosBezaras).
    /// </summary>
    public class Rogzites : EgyebTetelRogzito
    {
        /// <summary>
        /// Igaz, amig egy Rogzites nyitva van; ilyenkor a TetelekListaja valasztas utan bezarul.
        /// </summary>
        public static bool isOpened = false;

        private string bizonylatId;
        private string mozgasId;
        private string pdakId;
        /// <summary>
        /// Empty by default, so Load falls back to barcode entry when setCikkszam is not called
        /// before the form is shown.
        /// </summary>
        private string cikkszam = "";
        private bool eroszakosBezaras = false;
        /// <summary>
        /// Heads in combo order; the combo's selected index indexes this list when the head is
        /// saved.
        /// </summary>
        private List<FejModel> fejek;

        private Label fejLabel;
        private ComboBox fejComboBox;
        private Button tetelekButton;
        private Button keszButton;

        public Rogzites(string bizonylatId, string mozgasId, string pdakId)
        {
            this.bizonylatId = bizonylatId;
            this.mozgasId = mozgasId;
            this.pdakId = pdakId;
            this.InitializeComponent();
        }

        /// <summary>
        /// A megnyitaskor betoltendo termek cikkszama (a tetellistaban valasztott sor).
        /// </summary>
        public void setCikkszam(string cikkszam)
        {
            this.cikkszam = cikkszam;
        }

        /// <summary>
        /// Igaz, ha a bizonylat elkeszult, es a tetellistat is be kell zarni.
        /// </summary>
        public bool getEroszakosBezaras()
        {
            return this.eroszakosBezaras;
        }

        private void Rogzites_Load(object sender, EventArgs e)
        {
            isOpened = true;
            this.fejek = Program.getPC().egyebKiadasGetFejModels();
            // With a null reply the combo stays empty, and kesz then skips saving a head.
            if (this.fejek != null)
            {
                foreach (FejModel fej in this.fejek)
                {
                    this.fejComboBox.Items.Add(fej.nev);
                }
                if (this.fejek.Count > 0)
                {
                    this.fejComboBox.SelectedIndex = 0;
                }
            }
            if (this.cikkszam.Length > 0)
            {
                // The product is loaded by cikkszam and pdakId; when it is found, the base load
                // moves focus to the quantity box.
                this.termekBetolt(Program.getPC().egyebKiadasGetTermekByCikkszamAndPdakid(this.cikkszam, this.pdakId));
            }
            else
            {
                this.vonalkodTextBox.Focus();
            }
        }

        private protected override Termek termekLekeres(string vonalkod)
        {
            return Program.getPC().egyebKiadasGetTermek(vonalkod);
        }

        private protected override List<TarhelyModel> tarhelyekLekeres(string cikkszam)
        {
            return Program.getPC().getEgyebKiadasTarhelyek(cikkszam);
        }

        private protected override TermekTarhely tarhelyLekeres(string vonalkod)
        {
            return Program.getPC().egyebKiadasGetTermekTarhely(vonalkod);
        }

        protected override void mentes()
        {
            if (!this.termekEsMennyisegRendben())
            {
                return;
            }

            // Tobb szavatossagi datum kozul a felhasznalo valaszt; megszakitva nincs mentes.
            string datum = "";
            // A null or empty list sends an empty date, and a single date is used without asking.
            if (this.termek.datumok != null && this.termek.datumok.Count == 1)
            {
                datum = this.termek.datumok[0];
            }
            else if (this.termek.datumok != null && this.termek.datumok.Count > 1)
            {
                DatumValaszto datumValaszto = new DatumValaszto(this.termek.datumok);
                datumValaszto.ShowDialog();
                datum = datumValaszto.getKivalasztottDatum();
                // An empty result from the dialog aborts the save before the server is called.
                if (datum.Length == 0)
                {
                    return;
                }
            }

            if (SzerverValasz.rendben(Program.getPC().egyebKiadasSaveTermek(this.mennyisegTextBox.Text, datum, this.termek.cikkszam, this.bizonylatId)))
            {
                // Only the entry fields are cleared, and focus returns to the barcode box for the
                // next product.
                this.mentesUtan();
            }
        }

        private void tetelek()
        {
            TetelekListaja lista = new TetelekListaja(this.bizonylatId, this.mozgasId);
            lista.ShowDialog();
            // An empty cikkszam from the dialog leaves the current product as it is.
            if (lista.getSelectedCikkszam().Length > 0)
            {
                this.termekBetolt(Program.getPC().egyebKiadasGetTermekByCikkszamAndPdakid(lista.getSelectedCikkszam(), this.pdakId));
            }
        }

        private void kesz()
        {
            // With no head selected (index -1, for example when no heads loaded), the head save is
            // skipped and the document is closed directly.
            if (this.fejComboBox.SelectedIndex > -1)
            {
                string hiba = Program.getPC().egyebKiadasGetFejSave(this.fejek[this.fejComboBox.SelectedIndex].id);
                // A non-null return is an error text: it is shown, and the document is not closed.
                if (hiba != null)
                {
                    MessageBox.Show(hiba);
                    return;
                }
            }
            if (SzerverValasz.rendben(Program.getPC().egyebKiadasBizonylatKesz(this.bizonylatId)))
            {
                MessageBox.Show("Bizonylat kész");
                // Set before Close, so a caller that reads getEroszakosBezaras after the dialog
                // returns sees true.
                this.eroszakosBezaras = true;
                this.Close();
            }
        }

        private void tetelekButton_Click(object sender, EventArgs e)
        {
            this.tetelek();
        }

        private void keszButton_Click(object sender, EventArgs e)
        {
            this.kesz();
        }

        private void Rogzites_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The base class's Closing handler also runs and turns the scanner off.
            isOpened = false;
        }

        /// <summary>
        /// Layout from the top: the product label at 4, barcode at 56, location at 90, its
        /// locations line from 124 to 172, quantity at 176 and head at 210. Below come the Tételek
        /// and Kész buttons and the inherited Mentés and Vissza buttons, at 294, 335, 376 and 417.
        /// Tab order continues from 3 after the base rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.fejLabel = cimke("Fej:", 210);
            this.fejComboBox = new System.Windows.Forms.ComboBox();
            this.tetelekButton = gomb("tetelekButton", "Tételek", System.Drawing.Color.FromArgb(128, 255, 255), 294);
            this.keszButton = gomb("keszButton", "Bizonylat kész", System.Drawing.Color.Yellow, 335);
            this.SuspendLayout();
            this.sorok(4, 48, 56, 90, 176);
            this.tarhelyekSor(124, 48);
            // 
            // fejComboBox
            // 
            this.fejComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fejComboBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.fejComboBox.Location = new System.Drawing.Point(128, 210);
            this.fejComboBox.Name = "fejComboBox";
            this.fejComboBox.Size = new System.Drawing.Size(348, 29);
            this.fejComboBox.TabIndex = 3;
            // 
            // buttons
            // 
            this.tetelekButton.TabIndex = 4;
            this.tetelekButton.Click += new System.EventHandler(this.tetelekButton_Click);
            this.keszButton.TabIndex = 5;
            this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
            this.mentesButton.TabIndex = 6;
            this.visszaButton.TabIndex = 7;
            // 
            // Rogzites
            // 
            this.Controls.Add(this.fejLabel);
            this.Controls.Add(this.fejComboBox);
            this.Controls.Add(this.tetelekButton);
            this.Controls.Add(this.keszButton);
            this.Name = "Rogzites";
            this.Text = "Egyéb kiadás rögzítés";
            this.Load += new System.EventHandler(this.Rogzites_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Rogzites_Closing);
            this.ResumeLayout(false);
        }
    }
}
