/*
 * Records other receipts against one document and movement. The upper list shows the document's
 * items from the server. The inherited rows below take a product by barcode or from the chosen
 * list row, an optional location check, a quantity and, when the product needs it, a shelf-life
 * date. Each successful save reloads the list before the entry fields are cleared, so the recorded
 * column stays current. "Bizonylat kész" closes the document on the server and then closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;
using GalbeTro.raktar.egyeb_kiadas;
using GalbeTro.raktar.egyeb_kiadas.models;

namespace GalbeTro.raktar.egyeb_bevet
{
    /// <summary>
    /// Egyeb bevetel egy bizonylatra es mozgasra: fent a bizonylat tetelei, alatta a rogzites.
    /// A termek vonalkodra vagy a listabol valasztott sor cikkszamara jon, a tarhely beolvasva
    /// ellenorizheto; mentes utan a lista frissul. A "Bizonylat kész" lezarja a bizonylatot.
    /// </summary>
    public class TetelekListaja : EgyebTetelRogzito
    {
        private string bizonylatId;
        private string mozgasId;
        /// <summary>
        /// Holds the items in the same order as the list rows, so a selected row index also indexes
        /// this list; loadList replaces both together.
        /// </summary>
        private List<BizonylatTetel> tetelek;

        private ListView listView1;
        private ColumnHeader cikkszamColumn;
        private ColumnHeader nevColumn;
        private ColumnHeader mennyisegColumn;
        private ColumnHeader betaroltColumn;
        private Label szavatossagLabel;
        private TextBox szavatossagTextBox;
        private Button keszButton;

        public TetelekListaja(string bizonylatId, string mozgasId)
        {
            this.bizonylatId = bizonylatId;
            this.mozgasId = mozgasId;
            this.InitializeComponent();
        }

        private void TetelekListaja_Load(object sender, EventArgs e)
        {
            this.loadList();
            this.vonalkodTextBox.Focus();
        }

        private void loadList()
        {
            // A null reply leaves the previous items and rows untouched, so the list and the rows
            // stay in step.
            List<BizonylatTetel> lista = Program.getPC().egyebBevetelGetBizonylatTetelek(this.bizonylatId, this.mozgasId);
            if (lista == null)
            {
                return;
            }
            this.tetelek = lista;
            this.listView1.Items.Clear();
            foreach (BizonylatTetel tetel in lista)
            {
                ListViewItem item = new ListViewItem(tetel.cikkszam);
                item.SubItems.Add(tetel.nev);
                item.SubItems.Add(tetel.mennyiseg);
                item.SubItems.Add(tetel.betaroltMennyiseg);
                // Each colour part is a numeric string: Convert.ToInt32 turns null into 0,
                // non-numeric text throws, and FromArgb throws for values outside 0–255.
                item.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(tetel.szinR), Convert.ToInt32(tetel.szinG), Convert.ToInt32(tetel.szinB));
                this.listView1.Items.Add(item);
            }
        }

        private protected override Termek termekLekeres(string vonalkod)
        {
            return Program.getPC().egyebBevetelGetTermek(vonalkod);
        }

        private protected override List<TarhelyModel> tarhelyekLekeres(string cikkszam)
        {
            return Program.getPC().getEgyebBevetTarhelyek(cikkszam);
        }

        private protected override TermekTarhely tarhelyLekeres(string vonalkod)
        {
            return Program.getPC().egyebBevetelGetTermekTarhely(vonalkod);
        }

        /// <summary>
        /// A termek szavatossagi ideje is megjelenik, ha van.
        /// </summary>
        private protected override void termekBetolt(Termek termek)
        {
            // Cleared before the base load, so a null product or one without a date does not keep
            // the previous product's date.
            this.szavatossagTextBox.Text = "";
            base.termekBetolt(termek);
            // The text "0000-00-00" is treated the same as no date and leaves the field empty.
            if (termek != null && termek.szavatossagi_datum != null && !termek.szavatossagi_datum.Equals("0000-00-00"))
            {
                this.szavatossagTextBox.Text = termek.szavatossagi_datum;
            }
        }

        private void sorValaszt()
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            // The product is looked up by the row's cikkszam and pdakId rather than by barcode,
            // then loaded the same way as a scanned one.
            BizonylatTetel tetel = this.tetelek[this.listView1.SelectedIndices[0]];
            this.termekBetolt(Program.getPC().egyebBevetelGetTermekByCikkszamAndPdakid(tetel.cikkszam, tetel.pdakId));
        }

        protected override void mentes()
        {
            if (!this.termekEsMennyisegRendben())
            {
                return;
            }
            DateTime datum;
            // The date is checked only when szavatossagiIdoKell is "1", and it must match
            // yyyy-MM-dd exactly, so a one-digit month or day fails. Otherwise the field text is
            // sent as it is, even when empty.
            if ("1".Equals(this.termek.szavatossagiIdoKell) && !DateTime.TryParseExact(this.szavatossagTextBox.Text, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out datum))
            {
                MessageBox.Show("Hibás szavatossági idő! (ÉÉÉÉ-HH-NN)");
                return;
            }
            if (SzerverValasz.rendben(Program.getPC().egyebBevetelSaveTermek(this.mennyisegTextBox.Text, this.szavatossagTextBox.Text, this.termek.cikkszam, this.bizonylatId)))
            {
                // The list is reloaded first so the new recorded amount shows; then the fields are
                // cleared for the next product.
                this.loadList();
                this.mentesUtan();
            }
        }

        private void kesz()
        {
            if (SzerverValasz.rendben(Program.getPC().egyebBevetelBizonylatKesz(this.bizonylatId)))
            {
                MessageBox.Show("Bizonylat kész");
                this.Close();
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.sorValaszt();
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            this.sorValaszt();
        }

        private void keszButton_Click(object sender, EventArgs e)
        {
            this.kesz();
        }

        /// <summary>
        /// Places the rows below the item list: the product label at 116, barcode at 164, location
        /// at 198, its locations line at 232, quantity at 272 and the date at 306. Mentés is
        /// narrowed to half width so the Kész button sits beside it at 376. Enter in the date box
        /// runs the same save handler as the quantity box.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.cikkszamColumn = new System.Windows.Forms.ColumnHeader();
            this.nevColumn = new System.Windows.Forms.ColumnHeader();
            this.mennyisegColumn = new System.Windows.Forms.ColumnHeader();
            this.betaroltColumn = new System.Windows.Forms.ColumnHeader();
            this.szavatossagLabel = cimke("Szav. idő:", 306);
            this.szavatossagTextBox = mezo("szavatossagTextBox", 128, 306, 348);
            this.keszButton = gomb("keszButton", "Bizonylat kész", System.Drawing.Color.Yellow, 376);
            this.SuspendLayout();
            this.sorok(116, 44, 164, 198, 272);
            this.tarhelyekSor(232, 36);
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.cikkszamColumn);
            this.listView1.Columns.Add(this.nevColumn);
            this.listView1.Columns.Add(this.mennyisegColumn);
            this.listView1.Columns.Add(this.betaroltColumn);
            this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 108);
            this.listView1.TabIndex = 5;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.cikkszamColumn.Text = "Cikkszám";
            this.cikkszamColumn.Width = 90;
            this.nevColumn.Text = "Név";
            this.nevColumn.Width = 220;
            this.mennyisegColumn.Text = "Menny.";
            this.mennyisegColumn.Width = 78;
            this.betaroltColumn.Text = "Rögz.";
            this.betaroltColumn.Width = 78;
            // 
            // szavatossagTextBox
            // 
            this.szavatossagTextBox.TabIndex = 3;
            this.szavatossagTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            // 
            // buttons: a Mentés mellett a Bizonylat kész
            // 
            this.mentesButton.Width = 234;
            this.mentesButton.TabIndex = 6;
            this.keszButton.Location = new System.Drawing.Point(242, 376);
            this.keszButton.Width = 234;
            this.keszButton.TabIndex = 7;
            this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
            this.visszaButton.TabIndex = 8;
            // 
            // TetelekListaja
            // 
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.szavatossagLabel);
            this.Controls.Add(this.szavatossagTextBox);
            this.Controls.Add(this.keszButton);
            this.Name = "TetelekListaja";
            this.Text = "Egyéb bevétel";
            this.Load += new System.EventHandler(this.TetelekListaja_Load);
            this.ResumeLayout(false);
        }
    }
}
