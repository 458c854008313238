/*
 * Lists the movements returned for one document id in a combo box and, once the user confirms,
 * opens a TetelekListaja dialog for that document and the chosen movement's id. Load fills the
 * combo from the fetched list in order, so the list and the combo items share indexes. The
 * selection handler copies the matching element into currentModel, which the select button and the
 * Enter key then read. This form stays open behind the dialog, and Escape or the exit button
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.egyeb_bevet.models;

namespace GalbeTro.raktar.egyeb_bevet
{
    public class EgyebBevetelMozgas : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox mozgasComboBox;
        private System.Windows.Forms.Button mentesButton;
        private System.Windows.Forms.Button kilepesButton;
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
            this.label1 = new System.Windows.Forms.Label();
            this.mozgasComboBox = new System.Windows.Forms.ComboBox();
            this.mentesButton = new System.Windows.Forms.Button();
            this.kilepesButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 20);
            this.label1.Text = "Mozgások:";
            // 
            // mozgasComboBox
            // 
            this.mozgasComboBox.Location = new System.Drawing.Point(3, 28);
            this.mozgasComboBox.Name = "mozgasComboBox";
            this.mozgasComboBox.Size = new System.Drawing.Size(312, 23);
            this.mozgasComboBox.TabIndex = 1;
            this.mozgasComboBox.SelectedIndexChanged += new System.EventHandler(this.mozgasComboBox_SelectedIndexChanged);
            this.mozgasComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mozgasComboBox_KeyDown);
            // 
            // mentesButton
            // 
            this.mentesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mentesButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.mentesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.mentesButton.Location = new System.Drawing.Point(3, 375);
            this.mentesButton.Name = "mentesButton";
            this.mentesButton.Size = new System.Drawing.Size(632, 35);
            this.mentesButton.TabIndex = 15;
            this.mentesButton.Text = "Kiválaszt";
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click_1);
            // 
            // kilepesButton
            // 
            this.kilepesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(3, 416);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(632, 35);
            this.kilepesButton.TabIndex = 14;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click_1);
            // 
            // EgyebBevetelMozgas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.kilepesButton);
            this.Controls.Add(this.mozgasComboBox);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "EgyebBevetelMozgas";
            this.Text = "EgyebBevetelMozgas";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.EgyebBevetelMozgas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EgyebBevetelMozgas_KeyDown);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set only by the selection handler; Load selects index 0 whenever movements exist, so
        /// this is filled before the select button can get past its guard.
        /// </summary>
        private Mozgas currentModel;
        private string bizonylatId;

        public EgyebBevetelMozgas(string bizonylatId)
        {
            InitializeComponent();
            this.bizonylatId = bizonylatId;
        }

        private void kilepesButton_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void mentesButton_Click_1(object sender, EventArgs e)
        {
            // An empty combo, where no movements were fetched, has no selected item, so this check
            // stops before currentModel is read.
            if (mozgasComboBox.SelectedItem == null)
            {
                MessageBox.Show("Nem választott!");
                return;
            }

            new TetelekListaja(bizonylatId, currentModel.id).ShowDialog();
        }

        private void mozgasComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                mentesButton_Click_1(null, null);
            }
        }

        /// <summary>
        /// Holds the movements in the same order as the combo items, which the index-based lookup
        /// in the selection handler depends on.
        /// </summary>
        private List<Mozgas> models;

        private void mozgasComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentModel = models[mozgasComboBox.SelectedIndex];
        }

        private void EgyebBevetelMozgas_Load(object sender, EventArgs e)
        {
            // A null reply becomes an empty list, so the loop and the Count check below need no
            // special case.
            models = Program.getPC().egyebBevetelGetMozgasok(bizonylatId) ?? new List<Mozgas>();
            foreach (Mozgas model in models)
            {
                this.mozgasComboBox.Items.Add(model.nev);
            }
            if (models.Count > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which sets currentModel to
                // models[0].
                mozgasComboBox.SelectedIndex = 0;
            }

            int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int padding = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 6;
            int textMinusGomb = (screenWidth - 20) / 4;
            int textBoxSize = (screenWidth - 16) / 3;
            int hintOffset = 4;

            // Stretches the label and the combo to the screen width minus 4 px on each side; a 480
            // px wide working area gives them a width of 472 px at x = 4.
            this.label1.Width = screenWidth - (2 * hintOffset);
            this.label1.Location = new System.Drawing.Point(hintOffset, this.label1.Location.Y);

            this.mozgasComboBox.Width = screenWidth - (2 * hintOffset);
            this.mozgasComboBox.Location = new System.Drawing.Point(hintOffset, this.mozgasComboBox.Location.Y);

            this.mentesButton.Font = Program.getCurrentButtonFont();
            this.kilepesButton.Font = Program.getCurrentButtonFont();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even while the combo has focus.
        /// </summary>
        private void EgyebBevetelMozgas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
