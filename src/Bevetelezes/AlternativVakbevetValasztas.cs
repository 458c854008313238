/*
 * Lets the user pick a supplier document from a list filled through Program.getPC(), with each row
 * tinted by the color its model carries. Typing or scanning a document number into the search box
 * selects the matching rows. Enter on the list maps the first selected row back to its model by
 * document number and opens AlternativVakbevetTermekValasztas modally, then reloads the list. The
 * storage location comes from the model, or from the location box when the model has none. The
 * scanner runs only while this form is active and is switched off around the modal dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.alternativ_vakbevet.models;
using Symbol.Barcode2;
using Symbol.Barcode2.Design;

namespace GalbeTro.Bevetelezes
{
    public class AlternativVakbevetValasztas : Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ListView listView1;
        private Symbol.Barcode2.Design.Barcode2 barcode2;
        private System.Windows.Forms.TextBox tarhelyTextBox;
        private System.Windows.Forms.Button kilepesButton;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set by gridLoad. A selected row's first-column text is matched against
        /// szallito_rendeles_szam to get back to the model behind it.
        /// </summary>
        private List<AlternativVakbevetRendelesModel> models = null;
        
        public AlternativVakbevetValasztas()
        {
            InitializeComponent();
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
        /// Besides layout, this wires every event handler. The scanner keeps its default decoder
        /// and reader settings, with only beep and LED timing set explicitly, and is enabled at
        /// once with barcode2_OnScan as its handler. KeyPreview lets the form's KeyDown see Escape
        /// before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.barcode2 = new Symbol.Barcode2.Design.Barcode2();
            this.tarhelyTextBox = new System.Windows.Forms.TextBox();
            this.kilepesButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(3, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(392, 23);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Bizonylatszám vonalkódja";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 32);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(632, 197);
            this.listView1.TabIndex = 2;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // barcode2
            // 
            this.barcode2.Config.DecoderParameters.CODABAR = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.CODABARParams.ClsiEditing = false;
            this.barcode2.Config.DecoderParameters.CODABARParams.NotisEditing = false;
            this.barcode2.Config.DecoderParameters.CODABARParams.Redundancy = true;
            this.barcode2.Config.DecoderParameters.CODE128 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.CODE128Params.EAN128 = true;
            this.barcode2.Config.DecoderParameters.CODE128Params.ISBT128 = true;
            this.barcode2.Config.DecoderParameters.CODE128Params.Other128 = true;
            this.barcode2.Config.DecoderParameters.CODE128Params.Redundancy = false;
            this.barcode2.Config.DecoderParameters.CODE39 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.CODE39Params.Code32Prefix = false;
            this.barcode2.Config.DecoderParameters.CODE39Params.Concatenation = false;
            this.barcode2.Config.DecoderParameters.CODE39Params.ConvertToCode32 = false;
            this.barcode2.Config.DecoderParameters.CODE39Params.FullAscii = false;
            this.barcode2.Config.DecoderParameters.CODE39Params.Redundancy = false;
            this.barcode2.Config.DecoderParameters.CODE39Params.ReportCheckDigit = false;
            this.barcode2.Config.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
            this.barcode2.Config.DecoderParameters.CODE93 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.CODE93Params.Redundancy = false;
            this.barcode2.Config.DecoderParameters.D2OF5 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.D2OF5Params.Redundancy = true;
            this.barcode2.Config.DecoderParameters.EAN13 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.EAN8 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
            this.barcode2.Config.DecoderParameters.I2OF5 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
            this.barcode2.Config.DecoderParameters.I2OF5Params.Redundancy = true;
            this.barcode2.Config.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
            this.barcode2.Config.DecoderParameters.I2OF5Params.VerifyCheckDigit = Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.Default;
            this.barcode2.Config.DecoderParameters.KOREAN_3OF5 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.KOREAN_3OF5Params.Redundancy = true;
            this.barcode2.Config.DecoderParameters.MSI = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.MSIParams.CheckDigitCount = Symbol.Barcode2.Design.CheckDigitCounts.Default;
            this.barcode2.Config.DecoderParameters.MSIParams.CheckDigitScheme = Symbol.Barcode2.Design.CheckDigitSchemes.Default;
            this.barcode2.Config.DecoderParameters.MSIParams.Redundancy = true;
            this.barcode2.Config.DecoderParameters.MSIParams.ReportCheckDigit = false;
            this.barcode2.Config.DecoderParameters.UPCA = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.UPCAParams.Preamble = Symbol.Barcode2.Design.Preambles.Default;
            this.barcode2.Config.DecoderParameters.UPCAParams.ReportCheckDigit = true;
            this.barcode2.Config.DecoderParameters.UPCE0 = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
            this.barcode2.Config.DecoderParameters.UPCE0Params.Preamble = Symbol.Barcode2.Design.Preambles.Default;
            this.barcode2.Config.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = Symbol.Barcode2.Design.AIM_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = Symbol.Barcode2.Design.AIM_TYPE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = Symbol.Barcode2.Design.DPM_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = Symbol.Barcode2.Design.FOCUS_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = Symbol.Barcode2.Design.FOCUS_POSITION.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = Symbol.Barcode2.Design.ILLUMINATION_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = Symbol.Barcode2.Design.INVERSE1D_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = Symbol.Barcode2.Design.PICKLIST_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = Symbol.Barcode2.Design.VIEWFINDER_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = Symbol.Barcode2.Design.AIM_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = Symbol.Barcode2.Design.AIM_TYPE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth = Symbol.Barcode2.Design.BEAM_WIDTH.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = Symbol.Barcode2.Design.DBP_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = Symbol.Barcode2.Design.RASTER_MODE.Default;
            this.barcode2.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = Symbol.Barcode2.Design.DisabledEnabled.Default;
            this.barcode2.Config.ScanParameters.BeepFrequency = 2670;
            this.barcode2.Config.ScanParameters.BeepTime = 200;
            this.barcode2.Config.ScanParameters.CodeIdType = Symbol.Barcode2.Design.CodeIdTypes.Default;
            this.barcode2.Config.ScanParameters.LedTime = 3000;
            this.barcode2.Config.ScanParameters.ScanType = Symbol.Barcode2.Design.SCANTYPES.Default;
            this.barcode2.Config.ScanParameters.WaveFile = "";
            this.barcode2.DeviceType = Symbol.Barcode2.DEVICETYPES.FIRSTAVAILABLE;
            this.barcode2.EnableScanner = true;
            this.barcode2.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode2_OnScan);
            // 
            // tarhelyTextBox
            // 
            this.tarhelyTextBox.Location = new System.Drawing.Point(402, 2);
            this.tarhelyTextBox.Name = "tarhelyTextBox";
            this.tarhelyTextBox.Size = new System.Drawing.Size(233, 23);
            this.tarhelyTextBox.TabIndex = 1;
            this.tarhelyTextBox.Text = "Tárhely";
            this.tarhelyTextBox.GotFocus += new System.EventHandler(this.tarhelyTextBox_GotFocus);
            this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
            this.tarhelyTextBox.LostFocus += new System.EventHandler(this.tarhelyTextBox_LostFocus);
            // 
            // kilepesButton
            // 
            this.kilepesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.kilepesButton.Location = new System.Drawing.Point(4, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(631, 35);
            this.kilepesButton.TabIndex = 4;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
            // 
            // AlternativVakbevetValasztas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.kilepesButton);
            this.Controls.Add(this.tarhelyTextBox);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.textBox1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlternativVakbevetValasztas";
            this.Text = "Bizonylat választás";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.AlternativVakbevetValasztas_Deactivate);
            this.Load += new System.EventHandler(this.AlternativVakbevetValasztas_Load);
            this.Activated += new System.EventHandler(this.AlternativVakbevetValasztas_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AlternativVakbevetValasztas_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlternativVakbevetValasztas_KeyDown);
            this.ResumeLayout(false);
        }

        private void AlternativVakbevetValasztas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Stops scanning so no scan event reaches the form while it closes.
            this.barcode2.EnableScanner = false;
        }

        private void AlternativVakbevetValasztas_Load(object sender, EventArgs e)
        {
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;

            // Three equal shares of the width less margins. For a 640-pixel screen, (640-16)/3 =
            // 208, so the search box gets 416 and the location box gets 208, starting at 4+416+4 =
            // 424.
            int znrowWidth = (screenWidth - 16) / 3;

            int dist = 4;

            // Columns must exist before gridLoad adds items, because each row carries three
            // subitems in this order.
            this.listView1.Columns.Add("Bizonylatszám", 110, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Szállító neve", 140, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Szállítási dátum", 110, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Tárhely", 140, HorizontalAlignment.Left);
            

            gridLoad();

            this.textBox1.Width = znrowWidth * 2;
            this.textBox1.Location = new System.Drawing.Point(dist, this.textBox1.Location.Y);
            this.tarhelyTextBox.Width = znrowWidth;
            this.tarhelyTextBox.Location = new System.Drawing.Point(this.textBox1.Location.X + this.textBox1.Width + dist,
                this.tarhelyTextBox.Location.Y);

            this.listView1.Width = screenWidth - 2 * dist;
            // The list gets whatever height is left of the working area after the two text boxes,
            // the exit button and four 4-pixel gaps.
            this.listView1.Height = Screen.PrimaryScreen.WorkingArea.Height - dist -
                                    this.textBox1.Height - dist -
                                    this.tarhelyTextBox.Height - dist -
                                    this.kilepesButton.Height - dist;
            this.listView1.Location = new System.Drawing.Point(dist, this.listView1.Location.Y);

            this.tarhelyTextBox.Text = "Tárhely";
            this.textBox1.Text = "Bizonylatszám vonalkódja";

            // Focus goes to the list rather than to the search box, whose GotFocus would clear it.
            this.listView1.Focus();
        }

        private void gridLoad()
        {
            // Rebuilds the list from a fresh fetch each time, so it also serves as the refresh
            // after the document dialog closes. A null result leaves the list empty.
            models = Program.getPC().getAlternativBevetelSzallitoiRendelesLista();

            listView1.Items.Clear();

            if (models != null)
            {
                foreach (AlternativVakbevetRendelesModel temp in models)
                {
                    ListViewItem item = new ListViewItem(temp.szallito_rendeles_szam);
                    item.SubItems.Add(temp.szallito_nev);
                    item.SubItems.Add(temp.szallitasi_datum);
                    item.SubItems.Add(temp.tarhely);
                    // Color.FromArgb throws ArgumentException unless each converted component is
                    // within 0 to 255.
                    item.BackColor = Color.FromArgb(Convert.ToInt32(temp.szinR),Convert.ToInt32(temp.szinG),Convert.ToInt32(temp.szinB));
                    listView1.Items.Add(item);
                }
            }

            // Resets both boxes to their placeholder texts, discarding any typed location.
            this.tarhelyTextBox.Text = "Tárhely";
            this.textBox1.Text = "Bizonylatszám vonalkódja";

        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz!");
            }
            else
            {
                // Takes the first selected row. The loop keeps the last model whose number
                // matches, and only a missing match is reported.
                string bizonylatSzam = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;

                AlternativVakbevetRendelesModel olderModel = null;

                foreach (AlternativVakbevetRendelesModel temp in models)
                {
                    if (temp.szallito_rendeles_szam.Equals(bizonylatSzam))
                    {
                        olderModel = temp;
                    }
                }

                if (olderModel == null)
                {
                    MessageBox.Show("Ismeretlen hiba!");
                }
            }
        }

        /// <summary>
        /// The scanner is off while the modal product dialog runs, and every exit path turns it
        /// back on.
        /// </summary>
        private void doOpenBizonylat(AlternativVakbevetRendelesModel temp)
        {
            this.barcode2.EnableScanner = false;
            // A location stored on the document wins. Only otherwise is the typed location
            // required, and an empty box or the placeholder text counts as missing.
            if (temp.tarhely.Length > 0)
            {
                new AlternativVakbevetTermekValasztas(temp, temp.tarhely).ShowDialog();
            }
            else
            {
                if (this.tarhelyTextBox.Text.Length == 0 || this.tarhelyTextBox.Text.Equals("Tárhely"))
                {
                    MessageBox.Show("Tárhely kitöltése kötelező!");
                    this.barcode2.EnableScanner = true;
                    return;
                }
                new AlternativVakbevetTermekValasztas(temp, this.tarhelyTextBox.Text).ShowDialog();
            }

            // Reloading picks up changes made in the dialog and resets both text boxes.
            this.gridLoad();
            this.barcode2.EnableScanner = true;
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                searchVonalkod();
            }
        }

        private void searchVonalkod()
        {
            // Input shorter than three characters is rejected before any selection is touched.
            if (this.textBox1.Text.Length < 3)
            {
                MessageBox.Show("Minimum 3 karaktert kell megadni");
            }
            else
            {
                string searchString = this.textBox1.Text;

                bool van = false;

                int index = 0;
                int positionIndex = -1;

                this.listView1.SelectedItems.Clear();
                foreach (ListViewItem item in this.listView1.Items)
                {
                    // Substring match on the document number; the earlier selection is cleared,
                    // every matching row is selected and the last match is scrolled into view.
                    if (item.Text.Contains(searchString))
                    {
                        // Contains is an ordinal, case-sensitive match, so a search for "123"
                        // selects both "A1234" and "1230".
                        this.listView1.Focus();
                        item.Selected = true;
                        item.Focused = true;
                        van = true;
                        positionIndex = index;
                    }
                    index++;
                }

                // positionIndex holds the last matching row, so with matches at rows 2 and 7, row
                // 7 is scrolled into view.
                if (positionIndex > -1)
                {
                    this.listView1.EnsureVisible(positionIndex);
                }
                if (!van)
                {
                    MessageBox.Show("Nincs találat");
                }
            }
        }

        void barcode2_OnScan(ScanDataCollection scanDataCollection)
        {
            // Only the first entry of the collection is used, and a failed read is ignored without
            // a message.
            ScanData scanData = scanDataCollection.GetFirst;

            if (scanData.Result == Results.SUCCESS)
            {
                // Setting Text in code does not raise GotFocus, so the scanned value is not
                // cleared before the search runs.
                this.textBox1.Text = scanData.Text;
                this.searchVonalkod();
            }
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            // Double-click activation is handed to button1_Click with no sender or event
            // arguments.
            this.button1_Click(null, null);
        }

        private void AlternativVakbevetValasztas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void textBox1_GotFocus(object sender, EventArgs e)
        {
            // Clears the box on every focus, so anything typed earlier is discarded when focus
            // returns.
            this.textBox1.Text = "";
        }

        /// <summary>
        /// The scanner follows form activation, so it is off while another window is in front.
        /// </summary>
        private void AlternativVakbevetValasztas_Deactivate(object sender, EventArgs e)
        {
            this.barcode2.EnableScanner = false;
        }

        private void AlternativVakbevetValasztas_Activated(object sender, EventArgs e)
        {
            this.barcode2.EnableScanner = true;
        }

        private void tarhelyTextBox_LostFocus(object sender, EventArgs e)
        {
            // Empty text falls back to the placeholder, which doOpenBizonylat treats the same as
            // empty.
            if (this.tarhelyTextBox.Text.Length == 0)
            {
                this.tarhelyTextBox.Text = "Tárhely";
            }
        }

        private void tarhelyTextBox_GotFocus(object sender, EventArgs e)
        {
            // Only the placeholder is cleared, so a location already typed survives a refocus.
            if (this.tarhelyTextBox.Text.Equals("Tárhely"))
            {
                this.tarhelyTextBox.Text = "";
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tarhelyTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the list so that the next Enter opens the selected
                // document.
                this.listView1.Focus();
            }
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // When a search has selected several rows, SelectedIndices[0] is the lowest-index
                // one, and that document is the one opened.
                if (this.listView1.SelectedIndices.Count == 0)
                {
                    MessageBox.Show("Előbb válassz ki egy cikket!");
                    return;
                }

                string bizonylatSzam = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;

                AlternativVakbevetRendelesModel olderModel = null;

                // Stops at the first model with this number, whereas button1_Click keeps the last
                // one.
                foreach (AlternativVakbevetRendelesModel temp in models)
                {
                    if (temp.szallito_rendeles_szam.Equals(bizonylatSzam))
                    {
                        olderModel = temp;
                        break;
                    }
                }

                if (olderModel == null)
                {
                    MessageBox.Show("Előbb válassz ki egy cikket!");
                }
                else
                {
                    doOpenBizonylat(olderModel);
                }
            }
        }
    }
}
