/*
 * Lists the documents returned by Program.getPC().egyebKiadasGetBizonylatok() as rows showing
 * document number, pallet and date, each tinted with the document's own RGB colour. Two search
 * boxes select matching rows when Enter is pressed. Choosing a row opens EgyebKiadasMozgas for
 * that document's id and reloads the list once the dialog closes. The bizonylatok field keeps the
 * last loaded list so that a selected row's number can be mapped back to an id. On Load,
 * BizonylatValasztas_Load_1 runs before BizonylatValasztas_Load, so controls are sized to the
 * screen before the columns are added and the list is filled.
 */
using GalbeTro.raktar.egyeb_kiadas.models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalbeTro.raktar.egyeb_kiadas
{
    using Bizonylat = GalbeTro.raktar.egyeb_kiadas.models.Bizonylat;

    public partial class BizonylatValasztas : Form
    {
        /// <summary>
        /// The last list loaded by loadList. kivalasztButton_Click uses it to turn a row's document
        /// number into the document id.
        /// </summary>
        private List<Bizonylat> bizonylatok = null;

        public BizonylatValasztas()
        {
            InitializeComponent();
        }

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BizonylatValasztas_Load(object sender, EventArgs e)
        {
            listView.Columns.Add("Bizonylatszám", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Raklap", 100, HorizontalAlignment.Left);
            listView.Columns.Add("Dátum", 90, HorizontalAlignment.Left);

            // Runs after the columns exist, so each sub-item added per row falls under a matching
            // header.
            loadList();
            listView.Focus();
        }

        private void loadList()
        {
            // If the call returns null, both the field and the rows keep their previous contents.
            Object okay = Program.getPC().egyebKiadasGetBizonylatok();
            if (okay != null)
            {
                bizonylatok = (List<Bizonylat>)okay;
                listView.Items.Clear();
                foreach (Bizonylat bizonylat in bizonylatok)
                {
                    ListViewItem o = new ListViewItem(bizonylat.bizonylatSzam);
                    o.SubItems.Add(bizonylat.raklapId);
                    o.SubItems.Add(bizonylat.datum);

                    // Each colour component is converted to an int. Color.FromArgb throws for any
                    // value outside 0–255.
                    o.BackColor = Color.FromArgb(Convert.ToInt32(bizonylat.szinR), Convert.ToInt32(bizonylat.szinG), Convert.ToInt32(bizonylat.szinB));

                    listView.Items.Add(o);
                }
            }
        }

        /// <summary>
        /// Together with the GotFocus handler, this makes the box's own text act as a placeholder
        /// that is put back whenever the box is left empty.
        /// </summary>
        private void bizonylatszamInlineKeresoTextBox_LostFocus(object sender, EventArgs e)
        {
            if (bizonylatszamInlineKeresoTextBox.Text.Length == 0)
            {
                bizonylatszamInlineKeresoTextBox.Text = "Bizonylatszám";
            }
        }

        private void bizonylatszamInlineKeresoTextBox_GotFocus(object sender, EventArgs e)
        {
            if (bizonylatszamInlineKeresoTextBox.Text.Equals("Bizonylatszám"))
            {
                bizonylatszamInlineKeresoTextBox.Text = "";
            }
        }

        /// <summary>
        /// These handlers are attached in the designer but do nothing; searching is driven by
        /// KeyDown only.
        /// </summary>
        private void bizonylatszamInlineKeresoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void partnernevInlineKeresoTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void partnernevInlineKeresoTextBox_LostFocus(object sender, EventArgs e)
        {
            if (partnernevInlineKeresoTextBox.Text.Length == 0)
            {
                partnernevInlineKeresoTextBox.Text = "Partnernév";
            }
        }

        private void partnernevInlineKeresoTextBox_GotFocus(object sender, EventArgs e)
        {
            if (partnernevInlineKeresoTextBox.Text.Equals("Partnernév"))
            {
                partnernevInlineKeresoTextBox.Text = "";
            }
        }

        private void bizonylatszamInlineKeresoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (bizonylatszamInlineKeresoTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                }
                else
                {
                    string keres = bizonylatszamInlineKeresoTextBox.Text;
                    bool found = false;
                    int i = 0;
                    int tempi = -1;
                    // Every row whose text contains the search string is selected, so several rows
                    // can end up selected. The comparison is case-sensitive. tempi keeps the index
                    // of the last match, and EnsureVisible scrolls to that row.
                    listView.SelectedItems.Clear();
                    foreach (ListViewItem fej in listView.Items)
                    {
                        if (fej.Text.Contains(keres))
                        {
                            listView.Focus();
                            fej.Selected = true;
                            fej.Focused = true;
                            found = true;
                            tempi = i;
                        }
                        i++;
                    }
                    if (tempi > -1)
                    {
                        listView.EnsureVisible(tempi);
                    }
                    if (!found)
                    {
                        MessageBox.Show("Nincs találat");
                    }
                }
            }
        }

        /// <summary>
        /// Works like the document-number search, but afterwards puts the focus back in this box so
        /// another term can be typed.
        /// </summary>
        private void partnernevInlineKeresoTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (partnernevInlineKeresoTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                }
                else
                {
                    string keres = partnernevInlineKeresoTextBox.Text;
                    bool found = false;
                    int i = 0;
                    int tempi = -1;
                    listView.SelectedItems.Clear();
                    foreach (ListViewItem fej in listView.Items)
                    {
                        if (fej.SubItems[0].Text.Contains(keres))
                        {
                            listView.Focus();
                            fej.Selected = true;
                            fej.Focused = true;
                            found = true;
                            tempi = i;
                        }
                        i++;
                    }
                    if (tempi > -1)
                    {
                        listView.EnsureVisible(tempi);
                    }
                    if (!found)
                    {
                        MessageBox.Show("Nincs találat");
                    }
                    partnernevInlineKeresoTextBox.Focus();
                }
            }
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            // Only the first selected index is used, even when a search has selected several rows.
            if (listView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
            }
            else
            {
                string bizonylatSzam = listView.Items[listView.SelectedIndices[0]].Text;
                string bizonylatId = "";
                // If several documents share the number, the id of the last one wins. If none
                // matches, bizonylatId stays an empty string.
                foreach (Bizonylat bizonylat in bizonylatok)
                {
                    if(bizonylat.bizonylatSzam.Equals(bizonylatSzam))
                    {
                        bizonylatId = bizonylat.bizonylatId;
                    }
                }
                // ShowDialog blocks until the movement dialog closes, and the list is then
                // reloaded so any changes made there are shown.
                new EgyebKiadasMozgas(bizonylatId).ShowDialog();
                loadList();
            }
        }

        /// <summary>
        /// The list view activates on a single click, so one click on a row opens it. Both
        /// arguments are passed as null because the click handler does not read them.
        /// </summary>
        private void listView_ItemActivate(object sender, EventArgs e)
        {
            kivalasztButton_Click(null, null);
        }

        private void BizonylatValasztas_KeyDown(object sender, KeyEventArgs e)
        {
            // The form has KeyPreview set, so Escape closes it even while a child control has the
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void BizonylatValasztas_Load_1(object sender, EventArgs e)
        {
            // Widths come from the primary screen's working area. For example, at 800 px: w_small
            // = (800-6-6)/2 = 394 and w_butt = (800-8-8)/3 = 261. button1 then becomes 522 wide at
            // x=4, and kivalasztButton starts at 4+522+4 = 530 and ends at 791.
            int workingWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int w_small = (Screen.PrimaryScreen.WorkingArea.Width - 6 - 2 * 3) / 2;
            int w_med = (workingWidth - 20) / 4;
            int w_butt = (workingWidth - 2 * 4 - 2 * 4) / 3;
            int margin = 4;

            bizonylatszamInlineKeresoTextBox.Width = w_small;
            bizonylatszamInlineKeresoTextBox.Location = new System.Drawing.Point(margin, bizonylatszamInlineKeresoTextBox.Location.Y);

            partnernevInlineKeresoTextBox.Width = w_small;
            partnernevInlineKeresoTextBox.Location = new System.Drawing.Point(bizonylatszamInlineKeresoTextBox.Location.X + bizonylatszamInlineKeresoTextBox.Width + margin, partnernevInlineKeresoTextBox.Location.Y);

            button1.Width = 2 * w_butt;
            button1.Location = new System.Drawing.Point(margin, button1.Location.Y);

            kivalasztButton.Width = w_butt;
            kivalasztButton.Location = new System.Drawing.Point(button1.Location.X + button1.Width + margin, kivalasztButton.Location.Y);

            // Shortens the list so it ends a margin above the buttons. With the designer values
            // (Y=32, height 152, bottom 184, button Y 190) the condition is false, so the height
            // stays as it is.
            if (listView.Location.Y + listView.Height > button1.Location.Y)
            {
                listView.Height = button1.Location.Y - (listView.Location.Y + margin);
            }

            // These fonts replace the fonts set in the designer.
            button1.Font = Program.getCurrentButtonFont();
            kivalasztButton.Font = Program.getCurrentButtonFont();
            kilepesButton.Font = Program.getCurrentButtonFont();

        }
    }
}
