/*
 * Shows the lines of one document for one movement in a list view and lets the user search them
 * and pick one to edit. Load adds seven columns and fills one row per fetched line, colouring each
 * row from three colour strings. The tetelek field keeps the lines in row order, and the name
 * search and modosit index it by row position. Three yellow boxes with placeholder text search by
 * article number, name or row. Picking a row with one click or the Módosít button opens Rogzites
 * for that line; afterwards this list either reloads or closes. The static isOpened flag is set on
 * activation and cleared on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_kiadas.models;

namespace GalbeTro.raktar.egyeb_kiadas
{
    public class TetelekListaja : Form
    {
        /// <summary>
        /// Static, so its value is shared by every instance and is public to other forms: it is
        /// true from activation until the form starts closing.
        /// </summary>
        public static bool isOpened = false;
        private string bizonylatId;
        /// <summary>
        /// Empty until modosit picks a row; getSelectedCikkszam returns this value.
        /// </summary>
        private string selectedCikkszam = "";
        private string mozgasId;
        /// <summary>
        /// Same order as the list rows, one entry per row; it stays null if the fetch returns null.
        /// </summary>
        private List<BizonylatTetel> tetelek;
        private System.ComponentModel.IContainer components = null;
        private TextBox sorTextBox;
        private TextBox nevTextBox;
        private TextBox cikkszamTextBox;
        private ListView listView1;
        private Button modositButton;
        private Button visszalepButton;

        public TetelekListaja(string bizonylatId, string mozgasId)
        {
            this.bizonylatId = bizonylatId;
            this.mozgasId = mozgasId;
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void visszalepButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The LostFocus handlers put the label text back into an empty box, so the box shows its
        /// purpose again.
        /// </summary>
        private void sorTextBox_LostFocus(object sender, EventArgs e)
        {
            if (sorTextBox.Text.Length == 0)
            {
                sorTextBox.Text = "Sor";
            }
        }

        /// <summary>
        /// The GotFocus handlers clear the box only while it still holds the label text, so typed
        /// search text survives a round trip of focus.
        /// </summary>
        private void sorTextBox_GotFocus(object sender, EventArgs e)
        {
            if (sorTextBox.Text.Equals("Sor"))
            {
                sorTextBox.Text = "";
            }
        }

        private void nevTextBox_LostFocus(object sender, EventArgs e)
        {
            if (nevTextBox.Text.Length == 0)
            {
                nevTextBox.Text = "Név";
            }
        }

        private void nevTextBox_GotFocus(object sender, EventArgs e)
        {
            if (nevTextBox.Text.Equals("Név"))
            {
                nevTextBox.Text = "";
            }
        }

        private void cikkszamTextBox_LostFocus(object sender, EventArgs e)
        {
            if (cikkszamTextBox.Text.Length == 0)
            {
                cikkszamTextBox.Text = "Cikkszám";
            }
        }

        private void cikkszamTextBox_GotFocus(object sender, EventArgs e)
        {
            if (cikkszamTextBox.Text.Equals("Cikkszám"))
            {
                cikkszamTextBox.Text = "";
            }
        }

        /// <summary>
        /// Subscribed after TetelekListaja_Load, so the boxes are resized before the columns are
        /// added and the list is filled.
        /// </summary>
        private void BetarolasTetelekListaja_Load(object sender, EventArgs e)
        {
            listView1.Columns.Add("Cikkszám", 80, HorizontalAlignment.Left);
            listView1.Columns.Add("Név", 140, HorizontalAlignment.Left);
            listView1.Columns.Add("Mennyiség", 60, HorizontalAlignment.Left);
            listView1.Columns.Add("Betárolt mennyiség", 60, HorizontalAlignment.Left);
            listView1.Columns.Add("Sor", 30, HorizontalAlignment.Left);
            listView1.Columns.Add("Oszlop", 30, HorizontalAlignment.Left);
            listView1.Columns.Add("Szint", 30, HorizontalAlignment.Left);

            loadList();
            listView1.Focus();
        }

        private void loadList()
        {
            // The call returns an object that is cast to the line list; when it is null, the rows
            // and tetelek keep whatever they held before.
            Object obj = Program.getPC().egyebKiadasGetBizonylatTetelek(bizonylatId,mozgasId);
            if (obj != null)
            {
                tetelek = (List<BizonylatTetel>)obj;

                // Clearing first keeps a reload from doubling the rows.
                listView1.Items.Clear();
                foreach (BizonylatTetel model in tetelek)
                {
                    ListViewItem i = new ListViewItem(model.cikkszam);
                    i.SubItems.Add(model.nev);
                    // The sub-items follow the column order, which puts the Sor value at
                    // SubItems[4], the index the row search reads.
                    i.SubItems.Add(model.mennyiseg);
                    i.SubItems.Add(model.betaroltMennyiseg);

                    i.SubItems.Add(model.sor);
                    i.SubItems.Add(model.oszlop);
                    i.SubItems.Add(model.szint);

                    // Each colour string is turned into a number with Convert.ToInt32; for example
                    // "255", "255" and "0" give a yellow row. A value that is not a number, or is
                    // outside 0 to 255, raises an exception here.
                    i.BackColor = Color.FromArgb(Convert.ToInt32(model.szinR), Convert.ToInt32(model.szinG), Convert.ToInt32(model.szinB));

                    listView1.Items.Add(i);
                }
            }
        }

        private void cikkszamTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Searches with fewer than 3 characters are refused.
                if (cikkszamTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }

                string keresettCikkszam = cikkszamTextBox.Text;
                bool talalat = false;
                int ii = 0;
                int toScrollTo = -1;

                // Rows of an earlier search are deselected first.
                listView1.SelectedItems.Clear();
                foreach (ListViewItem item in listView1.Items)
                {
                    // Case-sensitive substring match on the first column: "123" matches both
                    // "A1234" and "123". Every matching row is selected, and toScrollTo ends at
                    // the last match.
                    if (item.Text.Contains(keresettCikkszam))
                    {
                        listView1.Focus();
                        item.Selected = true;
                        item.Focused = true;
                        talalat = true;
                        toScrollTo = ii;
                    }

                    ii++;
                }

                if (toScrollTo > -1)
                {
                    // Scrolls the list so the last matching row is visible.
                    listView1.EnsureVisible(toScrollTo);
                }

                if (!talalat)
                {
                    MessageBox.Show("Nincs találat");
                }
            }
        }

        private void nevTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (nevTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }

                string keresettCikkszam = nevTextBox.Text;
                bool talalat = false;
                int ii = 0;
                int toScrollTo = -1;

                listView1.SelectedItems.Clear();
                foreach (ListViewItem item in listView1.Items)
                {
                    // Reads the name from tetelek by position rather than from the row text, which
                    // only works while the rows and tetelek are in the same order.
                    if (tetelek[ii].nev.Contains(keresettCikkszam))
                    {
                        listView1.Focus();
                        item.Selected = true;
                        item.Focused = true;
                        talalat = true;
                        toScrollTo = ii;
                    }

                    ii++;
                }

                if (toScrollTo > -1)
                {
                    listView1.EnsureVisible(toScrollTo);
                }

                if (!talalat)
                {
                    MessageBox.Show("Nincs találat");
                }
            }
        }

        private void sorTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (nevTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }

                string keresettCikkszam = sorTextBox.Text;
                bool talalat = false;
                int ii = 0;
                int toScrollTo = -1;

                listView1.SelectedItems.Clear();
                foreach (ListViewItem item in listView1.Items)
                {
                    // Unlike the other two searches, this one needs an exact match against the Sor
                    // column.
                    bool gibMirString = item.SubItems[4].Text.Equals(keresettCikkszam);

                    if (gibMirString)
                    {
                        listView1.Focus();
                        item.Selected = true;
                        item.Focused = true;
                        talalat = true;
                        toScrollTo = ii;
                    }

                    ii++;
                }

                if (toScrollTo > -1)
                {
                    listView1.EnsureVisible(toScrollTo);
                }

                if (!talalat)
                {
                    MessageBox.Show("Nincs találat");
                }
            }
        }

        private void BetarolasTetelekListaja_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing on Closing lets other forms that read isOpened see that this list is gone.
            isOpened = false;
        }

        private void BetarolasTetelekListaja_Activated(object sender, EventArgs e)
        {
            isOpened = true;
        }

        private void modositButton_Click(object sender, EventArgs e)
        {
            modosit();
        }

        private void modosit()
        {
            // Editing needs a selected row; otherwise the user is told to pick one first.
            if (listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
                return;
            }

            string keresettCikkszam = listView1.Items[listView1.SelectedIndices[0]].Text;
            bool talalat = false;
            int i = 0;
            int toScrollTo = -1;

            // The selected row itself is the one found, even when another row's article number
            // contains or equals its own.
            foreach (ListViewItem item in listView1.Items)
            {
                // After the loop, toScrollTo holds the index of the first selected row.
                if (i == listView1.SelectedIndices[0])
                {
                    talalat = true;
                    toScrollTo = i;
                }

                i++;
            }

            BizonylatTetel selectedRow = null;

            if (toScrollTo > -1)
            {
                // Maps the row index to its line in tetelek, which gives the article number and
                // the pdakId passed to Rogzites.
                selectedCikkszam = tetelek[toScrollTo].cikkszam;
                selectedRow = tetelek[toScrollTo];
            }

            if (!talalat)
            {
                MessageBox.Show("Nincs találat");
            }
            else
            {
                // If a Rogzites form reports itself open through its static flag, this list closes
                // instead of opening a second one.
                if (Rogzites.isOpened)
                {
                    Close();
                }
                else
                {
                    // The article number is handed over before ShowDialog, which blocks until
                    // Rogzites closes.
                    Rogzites r = new Rogzites(bizonylatId, mozgasId, selectedRow.pdakId);
                    r.setCikkszam(selectedCikkszam);
                    r.ShowDialog();

                    // When Rogzites reports a forced close, this list closes as well; otherwise it
                    // reloads so that changes made there are shown.
                    if (r.getEroszakosBezaras())
                    {
                        Close();
                    }
                    else
                    {
                        loadList();
                    }
                }
            }
        }

        /// <summary>
        /// Activation is OneClick, so a single click on a row starts editing it.
        /// </summary>
        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            modosit();
        }

        public string getSelectedCikkszam()
        {
            return selectedCikkszam;
        }

        private void TetelekListaja_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void TetelekListaja_Load(object sender, EventArgs e)
        {
            // Sets the three search boxes side by side, each (screenWidth - 16) / 3 wide with 4 px
            // gaps from x = 4. For a width of 480 each box is 154 px, at x = 4, 162 and 320,
            // ending at 474.
            int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int padding = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 6;
            int textMinusGomb = (screenWidth - 20) / 4;
            int textBoxSize = (screenWidth - 16) / 3;
            int hintOffset = 4;

            this.cikkszamTextBox.Width = textBoxSize;
            this.cikkszamTextBox.Location = new Point(hintOffset, this.cikkszamTextBox.Location.Y);

            this.nevTextBox.Width = textBoxSize;
            this.nevTextBox.Location = new System.Drawing.Point(this.cikkszamTextBox.Location.X + this.cikkszamTextBox.Width + hintOffset, this.nevTextBox.Location.Y);

            this.sorTextBox.Width = textBoxSize;
            this.sorTextBox.Location = new System.Drawing.Point(this.nevTextBox.Location.X + this.nevTextBox.Width + hintOffset, this.sorTextBox.Location.Y);

            // The buttons take the shared button font from Program rather than the designer's
            // Arial 16.
            this.modositButton.Font = Program.getCurrentButtonFont();
            this.visszalepButton.Font = Program.getCurrentButtonFont();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sorTextBox = new System.Windows.Forms.TextBox();
            this.nevTextBox = new System.Windows.Forms.TextBox();
            this.cikkszamTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.modositButton = new System.Windows.Forms.Button();
            this.visszalepButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // sorTextBox
            // 
            this.sorTextBox.BackColor = System.Drawing.Color.Yellow;
            this.sorTextBox.Location = new System.Drawing.Point(247, 3);
            this.sorTextBox.Name = "sorTextBox";
            this.sorTextBox.Size = new System.Drawing.Size(68, 23);
            this.sorTextBox.TabIndex = 16;
            this.sorTextBox.Text = "Sor";
            this.sorTextBox.GotFocus += new System.EventHandler(this.sorTextBox_GotFocus);
            this.sorTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.sorTextBox_KeyDown);
            this.sorTextBox.LostFocus += new System.EventHandler(this.sorTextBox_LostFocus);
            // 
            // nevTextBox
            // 
            this.nevTextBox.BackColor = System.Drawing.Color.Yellow;
            this.nevTextBox.Location = new System.Drawing.Point(125, 3);
            this.nevTextBox.Name = "nevTextBox";
            this.nevTextBox.Size = new System.Drawing.Size(116, 23);
            this.nevTextBox.TabIndex = 15;
            this.nevTextBox.Text = "Név";
            this.nevTextBox.GotFocus += new System.EventHandler(this.nevTextBox_GotFocus);
            this.nevTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nevTextBox_KeyDown);
            this.nevTextBox.LostFocus += new System.EventHandler(this.nevTextBox_LostFocus);
            // 
            // cikkszamTextBox
            // 
            this.cikkszamTextBox.BackColor = System.Drawing.Color.Yellow;
            this.cikkszamTextBox.Location = new System.Drawing.Point(3, 3);
            this.cikkszamTextBox.Name = "cikkszamTextBox";
            this.cikkszamTextBox.Size = new System.Drawing.Size(116, 23);
            this.cikkszamTextBox.TabIndex = 14;
            this.cikkszamTextBox.Text = "Cikkszám";
            this.cikkszamTextBox.GotFocus += new System.EventHandler(this.cikkszamTextBox_GotFocus);
            this.cikkszamTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cikkszamTextBox_KeyDown);
            this.cikkszamTextBox.LostFocus += new System.EventHandler(this.cikkszamTextBox_LostFocus);
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(3, 32);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(632, 152);
            this.listView1.TabIndex = 13;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            // 
            // modositButton
            // 
            this.modositButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.modositButton.BackColor = System.Drawing.Color.DarkOrange;
            this.modositButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.modositButton.Location = new System.Drawing.Point(3, 376);
            this.modositButton.Name = "modositButton";
            this.modositButton.Size = new System.Drawing.Size(632, 35);
            this.modositButton.TabIndex = 12;
            this.modositButton.Text = "Módosít";
            this.modositButton.Click += new System.EventHandler(this.modositButton_Click);
            // 
            // visszalepButton
            // 
            this.visszalepButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.visszalepButton.BackColor = System.Drawing.Color.Red;
            this.visszalepButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.visszalepButton.Location = new System.Drawing.Point(3, 417);
            this.visszalepButton.Name = "visszalepButton";
            this.visszalepButton.Size = new System.Drawing.Size(632, 35);
            this.visszalepButton.TabIndex = 11;
            this.visszalepButton.Text = "Visszalép";
            this.visszalepButton.Click += new System.EventHandler(this.visszalepButton_Click);
            // 
            // TetelekListaja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.sorTextBox);
            this.Controls.Add(this.nevTextBox);
            this.Controls.Add(this.cikkszamTextBox);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.modositButton);
            this.Controls.Add(this.visszalepButton);
            this.KeyPreview = true;
            this.Name = "TetelekListaja";
            this.Text = "TetelekListaja";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TetelekListaja_Load);
            this.Load += new System.EventHandler(this.BetarolasTetelekListaja_Load);
            this.Activated += new System.EventHandler(this.BetarolasTetelekListaja_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.BetarolasTetelekListaja_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TetelekListaja_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
