/*
 * Shows, read-only, the articles already recorded on the document, one row per item of the list
 * passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Bizonylat.Rogzites.models;

namespace GalbeTro.Bizonylat.Rogzites
{
    /// <summary>
    /// A bizonylaton mar rogzitett cikkek attekintese (csak olvashato lista).
    /// </summary>
    class BizonylatAttekintes : Form
    {
        private ListView listView1;
        private ColumnHeader megnevezesColumn;
        private ColumnHeader mennyisegColumn;
        private ColumnHeader meeColumn;
        private Button visszaButton;

        public BizonylatAttekintes(List<GazdasaiEsemenyBizonylatiListCikkModel> cikkList)
        {
            this.InitializeComponent();
            // Reads the static BizonylatLista.model, so that selection must be set before this
            // form is built.
            this.Text = BizonylatLista.model.bizonylatSzam;
            // Rows follow cikkList order; an empty list gives an empty view.
            foreach (GazdasaiEsemenyBizonylatiListCikkModel cikk in cikkList)
            {
                ListViewItem item = new ListViewItem(cikk.megnevezes);
                item.SubItems.Add(cikk.mennyiseg);
                item.SubItems.Add(cikk.mee);
                this.listView1.Items.Add(item);
            }
        }

        private void visszaButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BizonylatAttekintes_KeyDown(object sender, KeyEventArgs e)
        {
            // With KeyPreview on, both Enter and Escape close the form from any focused control.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter)
            {
                this.Close();
            }
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.megnevezesColumn = new System.Windows.Forms.ColumnHeader();
            this.mennyisegColumn = new System.Windows.Forms.ColumnHeader();
            this.meeColumn = new System.Windows.Forms.ColumnHeader();
            this.visszaButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.Add(this.megnevezesColumn);
            this.listView1.Columns.Add(this.mennyisegColumn);
            this.listView1.Columns.Add(this.meeColumn);
            this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(4, 4);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(472, 407);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.megnevezesColumn.Text = "Megnevezés";
            this.megnevezesColumn.Width = 280;
            this.mennyisegColumn.Text = "Mennyiség";
            this.mennyisegColumn.Width = 110;
            this.meeColumn.Text = "Mee";
            this.meeColumn.Width = 78;
            // 
            // visszaButton
            // 
            this.visszaButton.BackColor = System.Drawing.Color.Red;
            this.visszaButton.Font = Program.getCurrentButtonFont();
            this.visszaButton.Location = new System.Drawing.Point(4, 417);
            this.visszaButton.Name = "visszaButton";
            this.visszaButton.Size = new System.Drawing.Size(472, 38);
            this.visszaButton.TabIndex = 1;
            this.visszaButton.Text = "Vissza (esc)";
            this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
            // 
            // BizonylatAttekintes
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.visszaButton);
            this.KeyPreview = true;
            this.Name = "BizonylatAttekintes";
            this.Text = "Bizonylat áttekintés";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BizonylatAttekintes_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
