/*
 * Shows a maximized, topmost picker for the movements of one document ID. On load it fetches the
 * movements through Program.getPC(), lists each name in the combo box and keeps the same list so
 * that a combo index maps to a movement. The choose button, or Enter in the combo box, opens
 * TetelekListaja modally for the document ID and the chosen movement's id. Escape or the exit
 * button closes the form.
 */
namespace GalbeTro.raktar.egyeb_kiadas
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Data.SQLite;
    using System.Windows.Forms;
    using Symbol.Barcode2;
    using raktar.egyeb_kiadas.models;
    using raktar.egyeb_bevet.models;

    public class EgyebKiadasMozgas : Form
    {
        private Label label1;
        private ComboBox mozgasComboBox;
        private Button mentesButton;
        private Button kilepesButton;
        private Mozgas currentModel;
        private String bizonylatId;
        /// <summary>
        /// Kept in the same order as the combo box items, so SelectedIndex indexes it directly.
        /// </summary>
        private List<Mozgas> models;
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
            this.mentesButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.mentesButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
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
            this.kilepesButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(3, 416);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(632, 35);
            this.kilepesButton.TabIndex = 14;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click_1);
            // 
            // EgyebKiadasMozgas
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
            this.Name = "EgyebKiadasMozgas";
            this.Text = "EgyebKiadasMozgas";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.EgyebBevetelMozgas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EgyebKiadasMozgas_KeyDown);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The ID is stored after InitializeComponent and read later, in the Load handler and the
        /// choose button handler.
        /// </summary>
        public EgyebKiadasMozgas(String bizonylatId)
        {
            InitializeComponent();
            this.bizonylatId = bizonylatId;
        }

        private void kilepesButton_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mentesButton_Click_1(object sender, EventArgs e)
        {
            if (mozgasComboBox.SelectedItem == null)
            {
                MessageBox.Show("Nem választott!");
            }
            else
            {
                // ShowDialog blocks until the item list closes, and this picker then stays open.
                new TetelekListaja(bizonylatId, currentModel.id).ShowDialog();
            }

        }

        private void mozgasComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The handler ignores its sender and arguments, so nulls are enough here.
                mentesButton_Click_1(null, null);
            }
        }

        private void mozgasComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentModel = this.models[this.mozgasComboBox.SelectedIndex];
        }

        private void EgyebBevetelMozgas_Load(object sender, EventArgs e)
        {
            // A null result becomes an empty list, so the loop and Count check below do not need
            // null tests.
            this.models = Program.getPC().egyebKiadasGetMozgasok(bizonylatId) ?? new List<Mozgas>();

            foreach (Mozgas model in this.models)
            {
                this.mozgasComboBox.Items.Add(model.nev);
            }
            // Selecting index 0 fires SelectedIndexChanged, so currentModel is set before any
            // click; with an empty list nothing is selected and the button only warns.
            if (this.models.Count > 0)
                this.mozgasComboBox.SelectedIndex = 0;

            // This holds the working area width. With a 640 pixel width and 4 padding, the label
            // and combo box become 632 wide.
            int ScreenHeight = Screen.PrimaryScreen.WorkingArea.Width;

            int leftPadding = 4;

            label1.Width = ScreenHeight - 2 * leftPadding;
            label1.Location = new Point(leftPadding, label1.Location.Y);

            mozgasComboBox.Width = ScreenHeight - 2 * leftPadding;
            mozgasComboBox.Location = new Point(leftPadding, mozgasComboBox.Location.Y);

            mentesButton.Font = Program.getCurrentButtonFont();
            kilepesButton.Font = Program.getCurrentButtonFont();
        }

        /// <summary>
        /// Receives Escape even while a child control has focus, because KeyPreview is on.
        /// </summary>
        private void EgyebKiadasMozgas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
