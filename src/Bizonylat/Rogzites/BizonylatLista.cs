/*
 * Lists the documents of one business event and opens header entry for the chosen one. loadList
 * fetches the documents and refuses, with a message, on a null reply or an empty list; otherwise
 * it fills bizonylatok and listView1 in the same order. kivalaszt fetches the event's items,
 * stores the selected document in the static model field that the entry screens read, and opens
 * BizonylatTetelFejRogzites modally. It then reloads the list and closes this form when the reload
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Bizonylat.Rogzites.models;

namespace GalbeTro.Bizonylat.Rogzites
{
    /// <summary>
    /// A kivalasztott gazdasagi esemeny bizonylatai. A kivalasztott bizonylat a statikus model-be
    /// kerul (a BizonylatTetelFejRogzites onnan olvassa), majd az esemeny tetelei utan a
    /// BizonylatTetelFejRogzites nyilik.
    /// </summary>
    class BizonylatLista : Form
    {
        /// <summary>
        /// A kivalasztott bizonylat; a fej- es tetelrogzites kepernyok olvassak.
        /// </summary>
        public static GazdasagiEsemenyBizonylatiListaModel model;

        private ListView listView1;
        private ColumnHeader bizonylatSzamColumn;
        private ColumnHeader partnerColumn;
        private Button kivalasztButton;
        private Button visszaButton;
        private string gazdasagiEsemenyId;
        /// <summary>
        /// Set only by a successful loadList; row i of listView1 is always bizonylatok[i].
        /// </summary>
        private List<GazdasagiEsemenyBizonylatiListaModel> bizonylatok;

        /// <summary>
        /// The constructor loads nothing. Until loadList succeeds the view is empty, so kivalaszt
        /// stops at the selection check.
        /// </summary>
        public BizonylatLista(string gazdasagiEsemenyId)
        {
            this.gazdasagiEsemenyId = gazdasagiEsemenyId;
            this.InitializeComponent();
        }

        /// <summary>
        /// Betolti az esemeny bizonylatait; false, ha nincs mit mutatni (hiba vagy nincs bizonylat).
        /// </summary>
        public bool loadList()
        {
            List<GazdasagiEsemenyBizonylatiListaModel> lista = Program.getPC().getBizonylatRogzitesGazdasagiEsemenyBizonylatLista(this.gazdasagiEsemenyId);
            if (lista == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
                return false;
            }
            // Both refusals return before the view is cleared, so the old rows stay; kivalaszt
            // closes the form in that case.
            if (lista.Count == 0)
            {
                MessageBox.Show("Nincs rögzíthető bizonylat!");
                return false;
            }
            this.bizonylatok = lista;
            this.listView1.Items.Clear();
            foreach (GazdasagiEsemenyBizonylatiListaModel bizonylat in lista)
            {
                ListViewItem item = new ListViewItem(bizonylat.bizonylatSzam);
                item.SubItems.Add(bizonylat.partner);
                this.listView1.Items.Add(item);
            }
            this.listView1.Items[0].Selected = true;
            this.listView1.Items[0].Focused = true;
            return true;
        }

        private void kivalaszt()
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasszon egy bizonylatot!");
                return;
            }
            // The request depends only on the event id, not on the selected document.
            List<GazdasagiEsemenyTetelModel> tetelek = Program.getPC().getBizonylatRogzitesTetelGazdasagiEsemeny(this.gazdasagiEsemenyId);
            if (tetelek == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
                return;
            }
            // The static model is set only after the items have arrived, so a failed fetch leaves
            // the previous selection in place.
            model = this.bizonylatok[this.listView1.SelectedIndices[0]];
            new BizonylatTetelFejRogzites(tetelek).ShowDialog();

            // A kesz bizonylat lekerul a listarol.
            if (!this.loadList())
            {
                this.Close();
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

        private void BizonylatLista_KeyDown(object sender, KeyEventArgs e)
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

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.bizonylatSzamColumn = new System.Windows.Forms.ColumnHeader();
            this.partnerColumn = new System.Windows.Forms.ColumnHeader();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.visszaButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.bizonylatSzamColumn);
            this.listView1.Columns.Add(this.partnerColumn);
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
            this.bizonylatSzamColumn.Text = "Bizonylatszám";
            this.bizonylatSzamColumn.Width = 180;
            this.partnerColumn.Text = "Partner";
            this.partnerColumn.Width = 288;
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
            // BizonylatLista
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "BizonylatLista";
            this.Text = "Bizonylatok";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BizonylatLista_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
