/*
 * A maximized, top-most form for the document held in BizonylatLista.model, where the user picks
 * one economic-event item and then records items, reviews the document's article list, or marks
 * the document finished. The chosen entry is published through the static model field, which the
 * constructor and the exit button reset to null. The pallet id and picking order from
 * Program.getPC() are reloaded on load and again after each child dialog closes. Keys 1–4 and
 * Escape on the form, and Enter in the combo box, go to the same handlers as the buttons.
 */
using GalbeTro.Bizonylat.Rogzites;
using GalbeTro.Bizonylat.Rogzites.models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.Bizonylat;

namespace GalbeTro.Bizonylat.Rogzites
{
    public class BizonylatTetelFejRogzites : Form
    {
        /// <summary>
        /// Keeps the caller's list as-is, because combo-box indices are later used directly as
        /// indices into it.
        /// </summary>
        public BizonylatTetelFejRogzites(List<GazdasagiEsemenyTetelModel> tetelModels)
        {
            model = null;
            this.tetelModels = tetelModels;

            InitializeComponent();
        }

        private List<GazdasagiEsemenyTetelModel> tetelModels;
        /// <summary>
        /// Static, so every instance shares it and the value outlives the form. It holds the entry
        /// chosen before a child dialog was opened, and null until a choice is made.
        /// </summary>
        public static GazdasagiEsemenyTetelModel model;

        /// <summary>
        /// Filled from the first and second colon-separated parts of the pallet lookup. A null
        /// lookup or a parse failure leaves the previous values, which are null on a fresh form.
        /// </summary>
        private String raklapAzonosito;
        private String kiszedesiSorrend;

        private Label bizonylatAzonositoLabel;
        private Label partnerTelephelyLabel;
        private Button kilepesButton;
        private Button bizonylatRogzitesButton;
        private Button button2;
        private ComboBox gazdasagiEsemenyTetelComboBox;
        private Button button1;
        private System.ComponentModel.IContainer components = null;

        private void label1_ParentChanged(object sender, EventArgs e)
        {

        }

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            // Clears the shared selection so no stale choice remains after exiting through this
            // path; Escape closes without doing this.
            model = null;

            Close();
        }

        private void BizonylatTetelFejRogzites_Load(object sender, EventArgs e)
        {
            int width = Screen.PrimaryScreen.WorkingArea.Width/2;
            width -= 8;
            // Full working width less 8 pixels; with x = 4 this gives a 4-pixel margin on each
            // side, e.g. 640 → 632.
            int width2 = Screen.PrimaryScreen.WorkingArea.Width - 8;


            bizonylatAzonositoLabel.Width = width2;
            bizonylatAzonositoLabel.Location = new Point(4, bizonylatAzonositoLabel.Location.Y);

            partnerTelephelyLabel.Width = width2;
            partnerTelephelyLabel.Location = new Point(4, partnerTelephelyLabel.Location.Y);

            gazdasagiEsemenyTetelComboBox.Width = width2;
            gazdasagiEsemenyTetelComboBox.Location = new Point(4, gazdasagiEsemenyTetelComboBox.Location.Y);

            bizonylatAzonositoLabel.Text = BizonylatLista.model.bizonylatSzam;
            partnerTelephelyLabel.Text = BizonylatLista.model.partner;

           

            // Items are added in list order, so SelectedIndex i always refers to tetelModels[i].
            for (int i = 0; i < tetelModels.Count; i++)
            {
                gazdasagiEsemenyTetelComboBox.Items.Add(tetelModels[i].nev);
            }


            loadRaktarDatas();



            bizonylatRogzitesButton.Font = Program.getCurrentButtonFont();
            button2.Font = Program.getCurrentButtonFont();
            kilepesButton.Font = Program.getCurrentButtonFont();
            button1.Font = Program.getCurrentButtonFont();


            // Only on a working area exactly 295 pixels high are the controls restacked from the
            // top with 2-pixel gaps. With the designer's 31-pixel label heights: identifier at y =
            // 2, partner at 2 + 31 + 2 = 35, combo box at 35 + 31 + 2 = 68.
            if (Screen.PrimaryScreen.WorkingArea.Height == 295)
            {

                int height = Screen.PrimaryScreen.WorkingArea.Height;

                int padding = 2;
                int cikkBtnHeigh = 25;

                bizonylatAzonositoLabel.Location = new Point(bizonylatAzonositoLabel.Left, padding);

                partnerTelephelyLabel.Location = new Point(partnerTelephelyLabel.Left, bizonylatAzonositoLabel.Location.Y + bizonylatAzonositoLabel.Height + padding);
                gazdasagiEsemenyTetelComboBox.Location = new Point(gazdasagiEsemenyTetelComboBox.Left, partnerTelephelyLabel.Location.Y + partnerTelephelyLabel.Height + padding);

                bizonylatRogzitesButton.Location = new Point(bizonylatRogzitesButton.Left, gazdasagiEsemenyTetelComboBox.Location.Y + gazdasagiEsemenyTetelComboBox.Height + padding);
                button2.Location = new Point(button2.Left, bizonylatRogzitesButton.Location.Y + bizonylatRogzitesButton.Height + padding);
                button1.Location = new Point(button1.Left, button2.Location.Y + button2.Height + padding);
                kilepesButton.Location = new Point(kilepesButton.Left, button1.Location.Y + button1.Height + padding);


                // Fonts are set after positioning, so the offsets above use the control heights
                // from before the font change.
                bizonylatAzonositoLabel.Font = new Font("Arial", 12, FontStyle.Bold);
                partnerTelephelyLabel.Font = new Font("Arial", 10, FontStyle.Bold);

                bizonylatRogzitesButton.Font = new Font("Arial", 12, FontStyle.Bold);
                button2.Font = new Font("Arial", 12, FontStyle.Bold);
                button1.Font = new Font("Arial", 12, FontStyle.Bold);
                kilepesButton.Font = new Font("Arial", 12, FontStyle.Bold);

            }

        }

        private void loadRaktarDatas()
        {
            // The value is expected to be text of the form "id:order", e.g. "12:3".
            object raktaris = Program.getPC().getBizonylatRogzitesRaklapSorszam(BizonylatLista.model.bizonylatId);
            
            if (raktaris != null)
            {
                try
                {
                    String raktarisVal = Convert.ToString(raktaris);
                    String[] raktarisVals = raktarisVal.Split(new char[] {':'});
                    // Both conversions must succeed before either field is assigned. A missing
                    // second part or non-numeric text throws, and the catch then leaves the fields
                    // unchanged.
                    int raklapId = Convert.ToInt32(raktarisVals[0]);
                    int raklapSorszam = Convert.ToInt32(raktarisVals[1]);

                    raklapAzonosito = raktarisVals[0];
                    kiszedesiSorrend = raktarisVals[1];
                }
                catch (Exception)
                {
                    MessageBox.Show("Ismeretlen hiba a raklap lekérdezés közben! Hiba kód: BTFR1");
                }

            }
        }


        private void button2_Click(object sender, EventArgs e)
        {
            if (gazdasagiEsemenyTetelComboBox.SelectedItem == null)
            {
                MessageBox.Show("Nem választott gazdasági eseményt!");
                return;
            }

            // The article list is fetched before model is set, so a null result stops here without
            // touching the current selection.
            object obj = Program.getPC().getBizonylatCikkListByBizonylatiListaId(BizonylatLista.model.bizonylatId);
            if (obj == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot! Hiba kód: BTFJ1");
                return;
            }

            model = tetelModels[gazdasagiEsemenyTetelComboBox.SelectedIndex];

            Logger.bizonylatLog("selected model: id: " + model.id);


            // The cast assumes the call returns this list type; any other type throws
            // InvalidCastException.
            List<GazdasaiEsemenyBizonylatiListCikkModel> cikkList = (List<GazdasaiEsemenyBizonylatiListCikkModel>)obj;

            BizonylatAttekintes attekintes = new BizonylatAttekintes(cikkList);
            Logger.bizonylatLog("open BizonylatAttekintes() dialog");
            attekintes.ShowDialog();
            attekintes.Dispose();

            // Reloads the pallet data after the dialog closes, since it may have changed
            // meanwhile.
            loadRaktarDatas();
        }

        private void bizonylatRogzitesButton_Click(object sender, EventArgs e)
        {
            if (gazdasagiEsemenyTetelComboBox.SelectedItem == null)
            {
                MessageBox.Show("Nem választott gazdasági eseményt!");
                return;
            }

            model = tetelModels[gazdasagiEsemenyTetelComboBox.SelectedIndex];
            Logger.bizonylatLog("selected model: id: " + model.id);

            // Passes the current pallet fields, which may be null if no pallet data was loaded.
            BizonylatTetelRogzites tetelRogzites = new BizonylatTetelRogzites(null, raklapAzonosito, kiszedesiSorrend);
            Logger.bizonylatLog("open BizonylatTetelRogzites() dialog");
            tetelRogzites.ShowDialog();
            tetelRogzites.Dispose();

            loadRaktarDatas();
        }

        private void gazdasagiEsemenyTetelComboBox_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the combo box acts like the first button.
                bizonylatRogzitesButton_Click(null, null);
            }
        }

        /// <summary>
        /// Because KeyPreview is true, the form sees key presses before the focused control does.
        /// </summary>
        private void BizonylatTetelFejRogzites_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.D1)
            {
                bizonylatRogzitesButton_Click(null, null);
            }
            else if (e.KeyCode == Keys.NumPad2 || e.KeyCode == Keys.D2)
            {
                button2_Click(null, null);
            }
            else if (e.KeyCode == Keys.NumPad3 || e.KeyCode == Keys.D3)
            {
                button1_Click(null, null);
            }
            else if (e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.D4)
            {
                kilepesButton_Click(null, null);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The form closes only when sending the finished status returns true; otherwise it
            // stays open.
            if (Program.getPC().sendBizonylatKesz(BizonylatLista.model.bizonylatId))
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for a 638×455 client area. The four buttons are anchored to the bottom
        /// and both sides, so they keep to the bottom edge and stretch with the width when the form
        /// is maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.bizonylatAzonositoLabel = new Label();
            this.partnerTelephelyLabel = new Label();
            this.kilepesButton = new Button();
            this.bizonylatRogzitesButton = new Button();
            this.button2 = new Button();
            this.gazdasagiEsemenyTetelComboBox = new ComboBox();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // bizonylatAzonositoLabel
            // 
            this.bizonylatAzonositoLabel.BackColor = Color.White;
            this.bizonylatAzonositoLabel.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.bizonylatAzonositoLabel.Location = new Point(3, 4);
            this.bizonylatAzonositoLabel.Name = "bizonylatAzonositoLabel";
            this.bizonylatAzonositoLabel.Size = new Size(312, 31);
            this.bizonylatAzonositoLabel.Text = "Bizonylat azonosító";
            this.bizonylatAzonositoLabel.ParentChanged += new EventHandler(this.label1_ParentChanged);
            // 
            // partnerTelephelyLabel
            // 
            this.partnerTelephelyLabel.BackColor = Color.White;
            this.partnerTelephelyLabel.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.partnerTelephelyLabel.Location = new Point(3, 41);
            this.partnerTelephelyLabel.Name = "partnerTelephelyLabel";
            this.partnerTelephelyLabel.Size = new Size(312, 31);
            this.partnerTelephelyLabel.Text = "Partner / telephely";
            // 
            // kilepesButton
            // 
            this.kilepesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kilepesButton.BackColor = Color.Red;
            this.kilepesButton.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.kilepesButton.Location = new Point(3, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new Size(629, 35);
            this.kilepesButton.TabIndex = 5;
            this.kilepesButton.Text = "4. Kilépés";
            this.kilepesButton.Click += new EventHandler(this.kilepesButton_Click);
            // 
            // bizonylatRogzitesButton
            // 
            this.bizonylatRogzitesButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.bizonylatRogzitesButton.BackColor = Color.Yellow;
            this.bizonylatRogzitesButton.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.bizonylatRogzitesButton.Location = new Point(3, 296);
            this.bizonylatRogzitesButton.Name = "bizonylatRogzitesButton";
            this.bizonylatRogzitesButton.Size = new Size(629, 35);
            this.bizonylatRogzitesButton.TabIndex = 2;
            this.bizonylatRogzitesButton.Text = "1. Bizonylat rögzítés";
            this.bizonylatRogzitesButton.Click += new EventHandler(this.bizonylatRogzitesButton_Click);
            // 
            // button2
            // 
            this.button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button2.BackColor = Color.FromArgb(0, 128, 255);
            this.button2.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.button2.Location = new Point(3, 337);
            this.button2.Name = "button2";
            this.button2.Size = new Size(629, 35);
            this.button2.TabIndex = 3;
            this.button2.Text = "2. Bizonylat áttekintés";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // gazdasagiEsemenyTetelComboBox
            // 
            this.gazdasagiEsemenyTetelComboBox.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.gazdasagiEsemenyTetelComboBox.Location = new Point(3, 75);
            this.gazdasagiEsemenyTetelComboBox.Name = "gazdasagiEsemenyTetelComboBox";
            this.gazdasagiEsemenyTetelComboBox.Size = new Size(309, 31);
            this.gazdasagiEsemenyTetelComboBox.TabIndex = 1;
            this.gazdasagiEsemenyTetelComboBox.KeyDown += new KeyEventHandler(this.gazdasagiEsemenyTetelComboBox_KeyDown);
            // 
            // button1
            // 
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.button1.BackColor = Color.Lime;
            this.button1.Font = new Font("Arial", 16F, FontStyle.Bold);
            this.button1.Location = new Point(3, 377);
            this.button1.Name = "button1";
            this.button1.Size = new Size(629, 35);
            this.button1.TabIndex = 4;
            this.button1.Text = "3. Bizonylat kész";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // BizonylatTetelFejRogzites
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.gazdasagiEsemenyTetelComboBox);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.bizonylatRogzitesButton);
            this.Controls.Add(this.kilepesButton);
            this.Controls.Add(this.partnerTelephelyLabel);
            this.Controls.Add(this.bizonylatAzonositoLabel);
            this.KeyPreview = true;
            this.Name = "BizonylatTetelFejRogzites";
            this.Text = "Bizonylat - rögzítés";
            this.TopMost = true;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BizonylatTetelFejRogzites_Load);
            this.KeyDown += new KeyEventHandler(this.BizonylatTetelFejRogzites_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
