/*
 * Lists the business event headers passed in and opens the document list of the chosen one as a
 * modal dialog. Enter or double-click chooses, and Esc closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Bizonylat.Rogzites.models;

namespace GalbeTro.Bizonylat.Rogzites
{
    /// <summary>
    /// Bizonylat rogzites kezdete: a gazdasagi esemenyek (egyeb bevetel vagy kiadas) listaja; a
    /// kivalasztott esemeny bizonylatai a BizonylatLista-ban nyilnak meg.
    /// </summary>
    class Rogzites : Form
    {
        private ListView listView1;
        private ColumnHeader nevColumn;
        private Button kivalasztButton;
        private Button visszaButton;
        private List<GazdasagiEsemenyFejModel> gazdasagiEsemenyek;

        public Rogzites(List<GazdasagiEsemenyFejModel> gazdasagiEsemenyek)
        {
            this.gazdasagiEsemenyek = gazdasagiEsemenyek;
            this.InitializeComponent();
            // Rows follow the list's order, so a selected row index indexes gazdasagiEsemenyek
            // directly.
            foreach (GazdasagiEsemenyFejModel esemeny in gazdasagiEsemenyek)
            {
                this.listView1.Items.Add(new ListViewItem(esemeny.nev));
            }
            // The first row is preselected so that Enter works at once; with no events nothing is
            // selected, and choosing shows a message.
            if (this.listView1.Items.Count > 0)
            {
                this.listView1.Items[0].Selected = true;
                this.listView1.Items[0].Focused = true;
            }
        }

        private void kivalaszt()
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Nem választott gazdasági eseményt!");
                return;
            }
            GazdasagiEsemenyFejModel esemeny = this.gazdasagiEsemenyek[this.listView1.SelectedIndices[0]];
            BizonylatLista lista = new BizonylatLista(esemeny.id);
            // The document list is shown only when its loading returns true.
            if (lista.loadList())
            {
                lista.ShowDialog();
            }
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            this.kivalaszt();
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Rogzites_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.kivalaszt();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview lets the form's KeyDown see Enter and Esc whichever control has focus;
        /// double-clicking the list reuses the choose button's handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.nevColumn = new System.Windows.Forms.ColumnHeader();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.nevColumn);
            this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Location = new System.Drawing.Point(4, 4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 366);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
            this.nevColumn.Text = "Gazdasági esemény";
            this.nevColumn.Width = 468;
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.kivalasztButton.Font = Program.getCurrentButtonFont();
            this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
            this.kivalasztButton.TabIndex = 1;
            this.kivalasztButton.Text = "Kiválaszt (enter)";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = Program.getCurrentButtonFont();
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 2;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // Rogzites
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "Rogzites";
            this.Text = "Bizonylat rögzítés";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Rogzites_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
