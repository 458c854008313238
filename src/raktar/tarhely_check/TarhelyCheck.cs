/*
 * Shows a storage location looked up by barcode, with the items stored there, on a Symbol scanner
 * device. A barcode comes in from the scanner's OnScan event or is typed and confirmed with Enter,
 * and both paths call searchByVonalkod. That method asks Program.getPC() for a
 * TarhelyCheckListModel, then fills the labels and the list, or clears the form when nothing comes
 * back. The text box holds a placeholder string that the focus handlers clear and restore. The
 * designer layout is recomputed on Load from the primary screen's working area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.tarhely_check.models;
using Symbol.Barcode2;
using Symbol.Barcode2.Design;


namespace GalbeTro.raktar.tarhely_check
{
    public class TarhelyCheck : Form
    {


        private System.ComponentModel.IContainer components = null;
        public TarhelyCheck()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer

        private Button kilepesButton;

        private Symbol.Barcode2.Design.Barcode2 barcode21;
        private TextBox vonalkodTextBox;


        private void InitializeComponent()
        {
            this.kilepesButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.kodLabel = new System.Windows.Forms.Label();
            this.nevLabel = new System.Windows.Forms.Label();
            this.sorOszlopSzintlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            #region kilepesButton
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(3, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(632, 35);
            this.kilepesButton.TabIndex = 5;
            this.kilepesButton.Text = "kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click_1);
            #endregion

            #region barcode
            this.barcode21.Config.DecoderParameters.CODABAR = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODABARParams.ClsiEditing = false;
            this.barcode21.Config.DecoderParameters.CODABARParams.NotisEditing = false;
            this.barcode21.Config.DecoderParameters.CODABARParams.Redundancy = true;
            this.barcode21.Config.DecoderParameters.CODE128 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODE128Params.EAN128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.ISBT128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.Other128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.CODE39 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODE39Params.Code32Prefix = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.Concatenation = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.ConvertToCode32 = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.FullAscii = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
            this.barcode21.Config.DecoderParameters.CODE93 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODE93Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.D2OF5 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.D2OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.EAN13 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.EAN8 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
            this.barcode21.Config.DecoderParameters.I2OF5 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
            this.barcode21.Config.DecoderParameters.I2OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.I2OF5Params.VerifyCheckDigit = ((Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes)(255));
            this.barcode21.Config.DecoderParameters.KOREAN_3OF5 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.KOREAN_3OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.MSI = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitCount = ((Symbol.Barcode2.Design.CheckDigitCounts)(255));
            this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitScheme = ((Symbol.Barcode2.Design.CheckDigitSchemes)(255));
            this.barcode21.Config.DecoderParameters.MSIParams.Redundancy = true;
            this.barcode21.Config.DecoderParameters.MSIParams.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.UPCA = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.UPCAParams.Preamble = ((Symbol.Barcode2.Design.Preambles)(255));
            this.barcode21.Config.DecoderParameters.UPCAParams.ReportCheckDigit = true;
            this.barcode21.Config.DecoderParameters.UPCE0 = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
            this.barcode21.Config.DecoderParameters.UPCE0Params.Preamble = ((Symbol.Barcode2.Design.Preambles)(255));
            this.barcode21.Config.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = ((Symbol.Barcode2.Design.AIM_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = ((Symbol.Barcode2.Design.AIM_TYPE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = ((Symbol.Barcode2.Design.DPM_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = ((Symbol.Barcode2.Design.FOCUS_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = ((Symbol.Barcode2.Design.FOCUS_POSITION)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = ((Symbol.Barcode2.Design.ILLUMINATION_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = ((Symbol.Barcode2.Design.INVERSE1D_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = ((Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = ((Symbol.Barcode2.Design.PICKLIST_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = ((Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = ((Symbol.Barcode2.Design.VIEWFINDER_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = ((Symbol.Barcode2.Design.AIM_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = ((Symbol.Barcode2.Design.AIM_TYPE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth = ((Symbol.Barcode2.Design.BEAM_WIDTH)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = ((Symbol.Barcode2.Design.DBP_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = ((Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = ((Symbol.Barcode2.Design.RASTER_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = ((Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ScanParameters.BeepFrequency = 2670;
            this.barcode21.Config.ScanParameters.BeepTime = 200;
            this.barcode21.Config.ScanParameters.CodeIdType = ((Symbol.Barcode2.Design.CodeIdTypes)(255));
            this.barcode21.Config.ScanParameters.LedTime = ((ushort)(3000));
            this.barcode21.Config.ScanParameters.ScanType = ((Symbol.Barcode2.Design.SCANTYPES)(255));
            this.barcode21.Config.ScanParameters.WaveFile = "";
            this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            #endregion

            #region vonalkodTextBox
            this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
            this.vonalkodTextBox.ForeColor = System.Drawing.Color.Red;
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 4);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(631, 23);
            this.vonalkodTextBox.TabIndex = 6;
            this.vonalkodTextBox.Text = "Tárhely vonalkód";
            this.vonalkodTextBox.GotFocus += new System.EventHandler(this.vonalkodTextBox_GotFocus);
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            this.vonalkodTextBox.LostFocus += new System.EventHandler(this.vonalkodTextBox_LostFocus);
            #endregion


            #region listView1
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(4, 116);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(631, 295);
            this.listView1.TabIndex = 7;
            this.listView1.View = System.Windows.Forms.View.Details;
            #endregion

            #region kodLabel
            this.kodLabel.Location = new System.Drawing.Point(4, 34);
            this.kodLabel.Name = "kodLabel";
            this.kodLabel.Size = new System.Drawing.Size(162, 20);
            this.kodLabel.Text = "Kód";
            #endregion

            #region nevLabel
            this.nevLabel.Location = new System.Drawing.Point(172, 34);
            this.nevLabel.Name = "nevLabel";
            this.nevLabel.Size = new System.Drawing.Size(273, 20);
            this.nevLabel.Text = "Név";
            #endregion

            #region sorOszlopSzintlabel
            this.sorOszlopSzintlabel.Location = new System.Drawing.Point(4, 58);
            this.sorOszlopSzintlabel.Name = "sorOszlopSzintlabel";
            this.sorOszlopSzintlabel.Size = new System.Drawing.Size(350, 20);
            this.sorOszlopSzintlabel.Text = "SOR-OSZLOP-SZINT";
            #endregion

            #region TarhelyCheck
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.sorOszlopSzintlabel);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.kodLabel);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.kilepesButton);
            this.Name = "TarhelyCheck";
            this.Text = "Tárhely ellenőrzés";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TarhelyCheck_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TarhelyCheck_Closing);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TarhelyCheck_KeyDown);
            this.ResumeLayout(false);
            #endregion
        }

        #endregion

        private void kilepesButton_Click_1(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void TarhelyCheck_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Turns the scanner off while the form closes; InitializeComponent turned it on.
            barcode21.EnableScanner = false;
        }

        private void vonalkodTextBox_GotFocus(object sender, EventArgs e)
        {
            // Only the exact placeholder text is cleared, so a real barcode already in the box
            // stays when the box gets focus.
            if (this.vonalkodTextBox.Text.Equals("Tárhely vonalkód"))
            {
                this.vonalkodTextBox.Text = "";
            }
        }

        private void vonalkodTextBox_LostFocus(object sender, EventArgs e)
        {
            // The placeholder comes back only when the box is left fully empty.
            if (this.vonalkodTextBox.Text.Length == 0)
            {
                this.vonalkodTextBox.Text = "Tárhely vonalkód";
            }
        }

        #region barcode
        private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
        {
            // Only the first entry of the collection is read, and a failed read is ignored, which
            // leaves the text box and the form unchanged.
            Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
            {
                this.vonalkodTextBox.Text = scanData.Text;
                this.searchByVonalkod();
            }
        }
        #endregion

        private Label kodLabel;
        private Label nevLabel;
        private Label sorOszlopSzintlabel;

        private void searchByVonalkod()
        {
            if (this.vonalkodTextBox.Text.Length == 0)
            {
                MessageBox.Show("A vonalkód kitöltése kötelező!");
            }
            else
            {
                // The lookup returns Object, and null means no location matched; any other result
                // is cast to TarhelyCheckListModel below.
                Object model = Program.getPC().getTarhelyCheckList(this.vonalkodTextBox.Text);
                if (model != null)
                {
                    TarhelyCheckListModel m = (TarhelyCheckListModel)model;

                    // For example, sor 3, oszlop 12 and szint 2 give "3-12-2".
                    this.sorOszlopSzintlabel.Text = m.sor + "-" + m.oszlop + "-" + m.szint;
                    this.kodLabel.Text = m.kod;
                    this.nevLabel.Text = m.nev;
                    this.listView1.Items.Clear();
                    foreach (TarhelyCheckCikk c in m.cikkek)
                    {
                        // The order of the sub-items must match the columns added in
                        // TarhelyCheck_Load: name, quantity, szavido, item number.
                        ListViewItem listItem = new ListViewItem(c.nev);
                        listItem.SubItems.Add(Convert.ToString(c.me));
                        listItem.SubItems.Add(c.szavido);
                        listItem.SubItems.Add(c.cikkszam);
                        listView1.Items.Add(listItem);
                        
                    }
                    this.listView1.Focus();
                }
                else
                {
                    this.listView1.Items.Clear();
                    // Resets the form to its starting state and puts focus back on the text box
                    // for the next barcode.
                    this.vonalkodTextBox.Text = "Tárhely vonalkód";
                    this.sorOszlopSzintlabel.Text = "";
                    this.kodLabel.Text = "";
                    this.nevLabel.Text = "";
                    this.vonalkodTextBox.Focus();
                }
            }
        }

        private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                searchByVonalkod();
            }
        }

        private void TarhelyCheck_Load(object sender, EventArgs e)
        {
            listView1.Columns.Add("Név", 160, HorizontalAlignment.Left);
            listView1.Columns.Add("Menny.", 60, HorizontalAlignment.Left);
            listView1.Columns.Add("Szavidő", 80, HorizontalAlignment.Left);
            listView1.Columns.Add("Cikkszám", 120, HorizontalAlignment.Left);
            int width = Screen.PrimaryScreen.WorkingArea.Width;
            // For a working area 480 wide, halfWidth is (480 - 16) / 2 = 232, so kodLabel is 228
            // wide at x 4 and nevLabel starts at 4 + 228 + 4 = 236.
            int halfWidth = (Screen.PrimaryScreen.WorkingArea.Width - 16) / 2;
            int margin = 4;

            // With margin 4 this is width - 16, so 480 gives a 464-wide box.
            vonalkodTextBox.Width = width - 4 * margin;
            vonalkodTextBox.Location = new System.Drawing.Point(margin, 2);

            kodLabel.Width = halfWidth - margin;
            kodLabel.Location = new System.Drawing.Point(margin, vonalkodTextBox.Location.Y + vonalkodTextBox.Height + 2);
            nevLabel.Width = halfWidth - margin;
            nevLabel.Location = new System.Drawing.Point(kodLabel.Location.X + kodLabel.Width + margin, vonalkodTextBox.Location.Y + vonalkodTextBox.Height + 2);

            sorOszlopSzintlabel.Width = width - 4 * margin;
            sorOszlopSzintlabel.Location = new System.Drawing.Point(margin, kodLabel.Location.Y + nevLabel.Height + 2);

            listView1.Width = width - 4 * margin;
            listView1.Location = new System.Drawing.Point(margin, sorOszlopSzintlabel.Location.Y + sorOszlopSzintlabel.Height + 2);
            //lakashiany: 30 pixel kezd a screenhez kpest
            listView1.Height = Screen.PrimaryScreen.WorkingArea.Height - sorOszlopSzintlabel.Height - sorOszlopSzintlabel.Location.Y - margin - kilepesButton.Height - margin - 30;

            // The button must be placed after the list's height is set, because its Y position is
            // taken from the list's bottom edge.
            kilepesButton.Width = width - 4 * margin;
            kilepesButton.Location = new System.Drawing.Point(margin, listView1.Location.Y + listView1.Height + 2);

        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape closes the form whichever control
        /// has focus.
        /// </summary>
        private void TarhelyCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private ListView listView1;




    }
}
