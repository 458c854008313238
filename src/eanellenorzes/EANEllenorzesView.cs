/*
 * Runs a two-step barcode check on a handheld scanner form. First a product barcode is looked up
 * in NEANCIKK joined to CIKKTORZS, and its multiplier is edited and saved with flag E. Then a
 * carton barcode is looked up and saved with its own multiplier and flag K. Input comes from the
 * Symbol scanner's OnScan event, which routes by which barcode box has focus, or from Enter in
 * each box, and both paths call the same lookup methods. The steps are ordered through Enabled
 * flags, and the article number left in cikkszamLabel by the product lookup is what the carton
 * save writes, so that label is state shared between the steps.
 */
using System;
using Symbol.Barcode2;
using Symbol.Barcode2.Design;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SQLite;

namespace GalbeTro.eanellenorzes
{
    /// <summary>
    /// The only fields are the controls, so the progress through the steps is carried by their
    /// Enabled flags and texts.
    /// </summary>
    public class EanEllenorzesView : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null; 

        // override dispose to clean up the component list.
        protected override void Dispose(bool disposing){
            if (disposing && components != null){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Scanned text reaches the form through OnScan, and EnableScanner is switched by
        /// Activated, Deactivate, Closing and closeThisBarcodeReader.
        /// </summary>
        private Symbol.Barcode2.Design.Barcode2 barcode21;
        private System.Windows.Forms.TextBox vonalkodTextBox;
        /// <summary>
        /// Starts disabled and is enabled only when a product lookup returns a row.
        /// </summary>
        private System.Windows.Forms.TextBox szorzoTextBox;
        /// <summary>
        /// The carton save parses this label's text as Int64 and writes it as CIKKSZAM, so it must
        /// still hold the looked-up article number when the carton step runs.
        /// </summary>
        private System.Windows.Forms.Label cikkszamLabel;
        private System.Windows.Forms.Label megnevezsLabel;
        /// <summary>
        /// Starts disabled; processKartonosVonalkodData enables it after a carton code is entered.
        /// </summary>
        private System.Windows.Forms.TextBox kartonosSzorzoTextBox;
        private System.Windows.Forms.Button button3; 
        /// <summary>
        /// Starts disabled; processSimpleVonalkodSaveData is where it gets enabled, after a
        /// successful product save.
        /// </summary>
        private System.Windows.Forms.TextBox kartonosVonalkodTextBox;

        #endregion 
        
        /// <summary>
        /// Builds the controls, configures the scanner and wires all handlers. The carton boxes and
        /// the product multiplier start disabled, so only the product barcode box accepts input at
        /// first. KeyPreview lets the form's KeyDown see Escape before any box does.
        /// </summary>
        private void InitializeComponent()
        {
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.szorzoTextBox = new System.Windows.Forms.TextBox();
            this.cikkszamLabel = new System.Windows.Forms.Label();
            this.megnevezsLabel = new System.Windows.Forms.Label();
            this.kartonosSzorzoTextBox = new System.Windows.Forms.TextBox();
            this.kartonosVonalkodTextBox = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // barcode21
            // 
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
            this.barcode21.Config.ScanParameters.LedTime = 3000;
            this.barcode21.Config.ScanParameters.ScanType = ((Symbol.Barcode2.Design.SCANTYPES)(255));
            this.barcode21.Config.ScanParameters.WaveFile = "";
            this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(3, 3);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(218, 31);
            this.vonalkodTextBox.TabIndex = 0;
            this.vonalkodTextBox.Text = "Vonalkód";
            this.vonalkodTextBox.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            this.vonalkodTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vonalkodTextBox_KeyPress);
            this.vonalkodTextBox.LostFocus += new System.EventHandler(this.textBox1_LostFocus);
            // 
            // szorzoTextBox
            // 
            this.szorzoTextBox.BackColor = System.Drawing.Color.Yellow;
            this.szorzoTextBox.Enabled = false;
            this.szorzoTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.szorzoTextBox.Location = new System.Drawing.Point(227, 3);
            this.szorzoTextBox.Name = "szorzoTextBox";
            this.szorzoTextBox.Size = new System.Drawing.Size(88, 31);
            this.szorzoTextBox.TabIndex = 1;
            this.szorzoTextBox.Text = "Szorzó";
            this.szorzoTextBox.GotFocus += new System.EventHandler(this.textBox2_GotFocus);
            this.szorzoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.szorzoTextBox_KeyDown);
            this.szorzoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.szorzoTextBox_KeyPress);
            this.szorzoTextBox.LostFocus += new System.EventHandler(this.textBox2_LostFocus);
            // 
            // cikkszamLabel
            // 
            this.cikkszamLabel.BackColor = System.Drawing.Color.White;
            this.cikkszamLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.cikkszamLabel.Location = new System.Drawing.Point(4, 50);
            this.cikkszamLabel.Name = "cikkszamLabel";
            this.cikkszamLabel.Size = new System.Drawing.Size(311, 31);
            this.cikkszamLabel.Tag = "";
            this.cikkszamLabel.Text = "Cikkszám";
            // 
            // megnevezsLabel
            // 
            this.megnevezsLabel.BackColor = System.Drawing.Color.White;
            this.megnevezsLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.megnevezsLabel.Location = new System.Drawing.Point(4, 84);
            this.megnevezsLabel.Name = "megnevezsLabel";
            this.megnevezsLabel.Size = new System.Drawing.Size(311, 31);
            this.megnevezsLabel.Text = "Megnevezés";
            // 
            // kartonosSzorzoTextBox
            // 
            this.kartonosSzorzoTextBox.BackColor = System.Drawing.Color.Yellow;
            this.kartonosSzorzoTextBox.Enabled = false;
            this.kartonosSzorzoTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kartonosSzorzoTextBox.Location = new System.Drawing.Point(227, 123);
            this.kartonosSzorzoTextBox.Name = "kartonosSzorzoTextBox";
            this.kartonosSzorzoTextBox.Size = new System.Drawing.Size(88, 31);
            this.kartonosSzorzoTextBox.TabIndex = 3;
            this.kartonosSzorzoTextBox.Text = "Szorzó";
            this.kartonosSzorzoTextBox.GotFocus += new System.EventHandler(this.kartonosSzorzoTextBox_GotFocus);
            this.kartonosSzorzoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kartonosSzorzoTextBox_KeyDown);
            this.kartonosSzorzoTextBox.LostFocus += new System.EventHandler(this.kartonosSzorzoTextBox_LostFocus);
            // 
            // kartonosVonalkodTextBox
            // 
            this.kartonosVonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
            this.kartonosVonalkodTextBox.Enabled = false;
            this.kartonosVonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kartonosVonalkodTextBox.Location = new System.Drawing.Point(3, 123);
            this.kartonosVonalkodTextBox.Name = "kartonosVonalkodTextBox";
            this.kartonosVonalkodTextBox.Size = new System.Drawing.Size(218, 31);
            this.kartonosVonalkodTextBox.TabIndex = 2;
            this.kartonosVonalkodTextBox.Text = "Kartonos vonalkód";
            this.kartonosVonalkodTextBox.GotFocus += new System.EventHandler(this.kartonosVonalkodTextBox_GotFocus);
            this.kartonosVonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kartonosVonalkodTextBox_KeyDown);
            this.kartonosVonalkodTextBox.LostFocus += new System.EventHandler(this.kartonosVonalkodTextBox_LostFocus);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = System.Drawing.Color.Red;
            this.button3.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button3.Location = new System.Drawing.Point(6, 417);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(629, 35);
            this.button3.TabIndex = 4;
            this.button3.Text = "Kilépés";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // EanEllenorzesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.kartonosSzorzoTextBox);
            this.Controls.Add(this.kartonosVonalkodTextBox);
            this.Controls.Add(this.megnevezsLabel);
            this.Controls.Add(this.cikkszamLabel);
            this.Controls.Add(this.szorzoTextBox);
            this.Controls.Add(this.vonalkodTextBox);
            this.KeyPreview = true;
            this.Name = "EanEllenorzesView";
            this.Text = "EanEllenorzesView";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Deactivate += new System.EventHandler(this.EanEllenorzesView_Deactivate);
            this.Load += new System.EventHandler(this.EanEllenorzesView_Load);
            this.Activated += new System.EventHandler(this.EanEllenorzesView_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.EanEllenorzesView_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EanEllenorzesView_KeyDown);
            this.ResumeLayout(false);

        }

        public EanEllenorzesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lays the boxes out relative to the primary screen's working-area width, overriding the
        /// designer widths and x positions but keeping the designer y positions.
        /// </summary>
        private void EanEllenorzesView_Load(object sender, System.EventArgs e)
        {
            int halfWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / 2;
            halfWidth = halfWidth - 8;

            int fullWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 8;

            // This is a third of the width less 8. With a 320-pixel working area it is (320 - 8) /
            // 3 = 104. That gives a barcode box 208 wide at x 4 and a multiplier box 100 wide at x
            // 216, both ending at 316, the same right edge as the 312-wide labels.
            int halfHeight = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 8) / 3;
                
            vonalkodTextBox.Width = halfHeight*2;
            vonalkodTextBox.Location = new System.Drawing.Point(4, vonalkodTextBox.Location.Y);
            
            szorzoTextBox.Width = halfHeight - 4;
            szorzoTextBox.Location = new System.Drawing.Point(4 + (4+vonalkodTextBox.Width), vonalkodTextBox.Location.Y);

            cikkszamLabel.Width = fullWidth;
            cikkszamLabel.Location = new System.Drawing.Point(4, cikkszamLabel.Location.Y);

            megnevezsLabel.Width = fullWidth;
            megnevezsLabel.Location = new System.Drawing.Point(4, megnevezsLabel.Location.Y);
           
            kartonosVonalkodTextBox.Width = halfHeight * 2;
            kartonosVonalkodTextBox.Location = new System.Drawing.Point(4, kartonosVonalkodTextBox.Location.Y);

            kartonosSzorzoTextBox.Width = halfHeight - 4;
            kartonosSzorzoTextBox.Location = new System.Drawing.Point(4 + (4 + kartonosVonalkodTextBox.Width), kartonosVonalkodTextBox.Location.Y);

            // The exit button uses the font Program supplies rather than the designer font.
            button3.Font = Program.getCurrentButtonFont();
        }

        /// <summary>
        /// Passes through the database singleton's hasDatabase answer for callers outside the form.
        /// </summary>
        public bool checkDB()
        {
             return EanEllenorzesSQLiteDatabase.getInstance().hasDatabase();
        }

        /// <summary>
        /// Placeholder handling: an empty box gets its label text back on leaving, and GotFocus
        /// clears only that exact text, so a real value is left alone. Each of the four boxes has
        /// the same pair of handlers.
        /// </summary>
        private void textBox1_LostFocus(object sender, System.EventArgs e)
        {
            if (vonalkodTextBox.Text.Length == 0)
            {
                vonalkodTextBox.Text = "Vonalkód";
            }
        }

        private void textBox1_GotFocus(object sender, System.EventArgs e)
        {
            if (vonalkodTextBox.Text.Equals("Vonalkód"))
            {
                vonalkodTextBox.Text = "";
            }
        }

        private void textBox2_LostFocus(object sender, System.EventArgs e)
        {
            if (szorzoTextBox.Text.Length == 0)
            {
                szorzoTextBox.Text = "Szorzó";
            }
        }

        private void textBox2_GotFocus(object sender, System.EventArgs e)
        {
            if (szorzoTextBox.Text.Equals("Szorzó"))
            {
                szorzoTextBox.Text = "";
            }
        }

        /// <summary>
        /// Control characters such as Backspace pass. Of the rest, only digits and '.' reach the
        /// box; any other key is marked handled and dropped. A '.' in the product code later fails
        /// Convert.ToInt64 in the lookup and lands in its outer catch.
        /// </summary>
        private void vonalkodTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //numerikus értéket fogad el csak, kivétel felsorolás és pont jelek esetében
            if (!char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.ToString().ToCharArray()[0] != '.')
                {
                    e.Handled = !char.IsDigit(e.KeyChar.ToString().ToCharArray()[0]);
                }
            }
        }

        /// <summary>
        /// Same filter as the barcode box. Here the '.' serves as a decimal point; the number of
        /// points is not limited, so the later double parse is the real check.
        /// </summary>
        private void szorzoTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //numerikus értéket fogad el csak, kivétel felsorolás és pont jelek esetében
            if (!char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.ToString().ToCharArray()[0] != '.')
                {
                    e.Handled = !char.IsDigit(e.KeyChar.ToString().ToCharArray()[0]);
                }
            }
        }

        /// <summary>
        /// Enter with fewer than 8 characters is refused. A scan through barcode21_OnScan calls the
        /// lookup without this minimum.
        /// </summary>
        private void vonalkodTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
               if (vonalkodTextBox.Text.Length < 8)
               {
                   MessageBox.Show("Minimum 8 karaktert be kell ütni");
               }
               else
               {
                   processSimpleVonalkodData();                   
               }
            }
        }

        /// <summary>
        /// Scan text goes into whichever barcode box has focus. Focus is checked again to pick the
        /// lookup, so a scan while a multiplier box has focus, or a failed scan, does nothing.
        /// Refresh draws the new text before the lookup shows any MessageBox.
        /// </summary>
        private void barcode21_OnScan(ScanDataCollection scanDataCollection)
        {
            // Only the first item of the scan collection is used.
            ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result == Results.SUCCESS)
            {
                if (vonalkodTextBox.Focused)
                {
                    vonalkodTextBox.Text = scanData.Text;
                }
                else if (kartonosVonalkodTextBox.Focused)
                {
                    kartonosVonalkodTextBox.Text = scanData.Text;                    
                } 
            }
            else
            {
                return;
            }
            this.Refresh();
            if (vonalkodTextBox.Focused)
            {
                processSimpleVonalkodData();
            }
            else if (kartonosVonalkodTextBox.Focused)
            {
                processKartonosVonalkodData();
            }
        }

        /// <summary>
        /// Looks up the product EAN, bound as Int64, and fills the name, article number and
        /// multiplier. With no row it only shows a message and leaves the multiplier disabled. With
        /// several rows, each overwrites the display, so the last row read is what the later steps
        /// use. A code that fails the Int64 conversion goes to the outer catch, which shows the
        /// full exception text.
        /// </summary>
        private void processSimpleVonalkodData()
        {
            try
            {
//        Megnevezés  Cikkszám  Szorzó

                EanEllenorzesSQLiteDatabase db = EanEllenorzesSQLiteDatabase.getInstance();
                // The left join keeps an EAN row even when CIKKTORZS has no matching article.
                string sql = "select cikktorzs.MEGN as nev, cikktorzs.CIKKSZAM as cikkszam, ean.SZORZO as szorzo " +
                             "from NEANCIKK as ean left join CIKKTORZS as cikktorzs on(ean.CIKKSZAM = cikktorzs.CIKKSZAM) " +
                             "where ean.EANKOD = @vonalkod";

                Dictionary<string, object> pars = new Dictionary<string, object>
                {
                    {"@vonalkod", Convert.ToInt64(vonalkodTextBox.Text)}
                };

                SQLiteDataReader data = db.ExecuteReader(sql, pars);

                if (!data.HasRows)
                {
                    MessageBox.Show("Nincs találat!");
                }
                else while (data.Read())
                    {
                        // A failure reading or converting one row is shown with code EEV2 and does
                        // not stop the loop.
                        try
                        {
                            megnevezsLabel.Text = data.GetString(data.GetOrdinal("nev"));
                            cikkszamLabel.Text = Convert.ToString(data.GetInt64(data.GetOrdinal("cikkszam")));
                            // Written with Convert.ToString under the current culture;
                            // szorzoTextBox_KeyDown parses it back the same way.
                            szorzoTextBox.Text = Convert.ToString(data.GetDouble(data.GetOrdinal("szorzo")));

                            szorzoTextBox.Enabled = true;
                            // Its GotFocus handler keeps the number because it differs from the
                            // placeholder, and SelectAll lets the next keys replace it.
                            szorzoTextBox.Focus();
                            szorzoTextBox.SelectAll();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Hiba kód EEV2: " + ex.Message);
                        }
                    }

                // Called once the rows are consumed; every read in this form is followed by
                // endReaderConnection.
                EanEllenorzesSQLiteDatabase.getInstance().endReaderConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Fetches only the stored multiplier for the carton EAN and opens the carton multiplier
        /// for editing. An unknown carton code still opens the box with a default multiplier of 1,
        /// so that processKartonosVonalkodSaveData can insert it as a new row.
        /// </summary>
        private void processKartonosVonalkodData()
        {          
            EanEllenorzesSQLiteDatabase db = EanEllenorzesSQLiteDatabase.getInstance();
            string sql = "select ean.SZORZO as szorzo from NEANCIKK as ean where ean.EANKOD = @vonalkod";

            // Same Int64 binding as the product lookup; a code that is no number is not looked up.
            if (!long.TryParse(kartonosVonalkodTextBox.Text, out _))
            {
                MessageBox.Show("Nincs találat!");
                return;
            }
            Dictionary<string, object> pars = new Dictionary<string, object>
            {
                {"@vonalkod", Convert.ToInt64(kartonosVonalkodTextBox.Text)}
            };

            SQLiteDataReader data = db.ExecuteReader(sql, pars);

            if (!data.HasRows)
            {
                MessageBox.Show("Nincs találat!");
                kartonosSzorzoTextBox.Text = "1";
                kartonosSzorzoTextBox.Enabled = true;
                kartonosSzorzoTextBox.Focus();
                kartonosSzorzoTextBox.SelectAll();
            }
                       
            else while (data.Read())
                {
                    try
                    {
                        // With several rows, the last one read sets the value.
                        kartonosSzorzoTextBox.Text = Convert.ToString(data.GetDouble(data.GetOrdinal("szorzo")));

                        kartonosSzorzoTextBox.Enabled = true;
                        kartonosSzorzoTextBox.Focus();
                        kartonosSzorzoTextBox.SelectAll();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Hiba kód EEV3: " + ex.Message);
                    }
                }

            EanEllenorzesSQLiteDatabase.getInstance().endReaderConnection();
        }

        /// <summary>
        /// Chooses between insert and update by first querying NEANCIKK for the carton EAN. It then
        /// writes CIKKSZAM from cikkszamLabel, the carton multiplier and flag K. Conversion errors
        /// throw out to kartonosSzorzoTextBox_KeyDown, which reports them. Any ExecuteNonQuery
        /// result from 0 up counts as success, and success returns the form to its first step.
        /// </summary>
        private void processKartonosVonalkodSaveData()
        {
            int num = 0;
            EanEllenorzesSQLiteDatabase db = EanEllenorzesSQLiteDatabase.getInstance();
            string sql = "select ean.EANKOD as eankod, ean.CIKKSZAM as cikkszam, ean.SZORZO as szorzo, ean.FLAG as flag from NEANCIKK as ean where ean.EANKOD = @vonalkod";

            Dictionary<string, object> pars = new Dictionary<string, object>
            {
                {"@vonalkod", Convert.ToInt64(kartonosVonalkodTextBox.Text)}
            };

            SQLiteDataReader data = db.ExecuteReader(sql, pars);

            if (!data.HasRows)
            {
                // The reader is ended after HasRows has been read and before the write, here and
                // in the update branch.
                EanEllenorzesSQLiteDatabase.getInstance().endReaderConnection();
                //insert 
                sql = "insert into NEANCIKK (EANKOD,CIKKSZAM,SZORZO,FLAG) values(@vonalkod,@cikkszam,@szorzo,@flag)";

                Dictionary<string, object> parsinsert = new Dictionary<string, object>
                {
                    {"@vonalkod", Convert.ToInt64(kartonosVonalkodTextBox.Text)},
                    {"@cikkszam", Convert.ToInt64(cikkszamLabel.Text)},
                    {"@szorzo", Convert.ToDouble(kartonosSzorzoTextBox.Text)},
                    {"@flag", "K"}
                };

                num = EanEllenorzesSQLiteDatabase.getInstance().ExecuteNonQuery(sql, parsinsert);


                if (num > -1)
                {
                    vonalkodTextBox.Enabled = true;
                    // This text stays on screen while the success MessageBox is open and is then
                    // replaced by an empty string, so the box ends empty and focused.
                    vonalkodTextBox.Text = "Termék vonalkódja";
                    // The product multiplier gets its placeholder back but stays disabled, as
                    // processSimpleVonalkodSaveData left it.
                    szorzoTextBox.Text = "Szorzó";

                    kartonosSzorzoTextBox.Enabled = false;
                    kartonosSzorzoTextBox.Text = "Szorzó";

                    kartonosVonalkodTextBox.Enabled = false;
                    kartonosVonalkodTextBox.Text = "Kartonos vonalkód";

                    megnevezsLabel.Text = "Megnevezés";
                    cikkszamLabel.Text = "Cikkszám";

                    MessageBox.Show("Rögzítés sikeres!");
                    vonalkodTextBox.Text = "";
                    vonalkodTextBox.Focus();

                }
                else
                {
                    MessageBox.Show("Rögzítés sikertelen!");
                }


            }
            else
            {
                EanEllenorzesSQLiteDatabase.getInstance().endReaderConnection();
                //update (flag = "K")
                sql = "update NEANCIKK set CIKKSZAM = @cikkszam, SZORZO = @szorzo, FLAG = @flag where EANKOD = @vonalkod";

                Dictionary<string, object> parsupdate = new Dictionary<string, object>
                {
                    {"@vonalkod", Convert.ToInt64(kartonosVonalkodTextBox.Text)},
                    {"@cikkszam", Convert.ToInt64(cikkszamLabel.Text)},
                    {"@szorzo", Convert.ToDouble(kartonosSzorzoTextBox.Text)},
                    {"@flag", "K"}
                };

                num = EanEllenorzesSQLiteDatabase.getInstance().ExecuteNonQuery(sql, parsupdate);


                if (num > -1)
                {

                    vonalkodTextBox.Enabled = true;
                    vonalkodTextBox.Text = "Termék vonalkódja";
                    szorzoTextBox.Text = "Szorzó";

                    kartonosSzorzoTextBox.Enabled = false;
                    kartonosSzorzoTextBox.Text = "Szorzó";

                    kartonosVonalkodTextBox.Enabled = false;
                    kartonosVonalkodTextBox.Text = "Kartonos vonalkód";

                    megnevezsLabel.Text = "Megnevezés";
                    cikkszamLabel.Text = "Cikkszám";

                    // In this branch the box is cleared and focused before the message; the insert
                    // branch does it after.
                    vonalkodTextBox.Text = "";
                    vonalkodTextBox.Focus();

                    MessageBox.Show("Rögzítés sikeres!");
                }
                else
                {
                    MessageBox.Show("Rögzítés sikertelen!");
                }
            }            
        }

        /// <summary>
        /// Checks only that the multiplier is non-empty and parses as a double under the current
        /// culture. The parsed value is discarded, and processSimpleVonalkodSaveData parses it
        /// again. For example, "1.5" passes where '.' is the culture's decimal separator.
        /// </summary>
        private void szorzoTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool hibasSzorzo = false;
                try
                {
                    if (szorzoTextBox.Text.Length == 0)
                    {
                        MessageBox.Show("Minimum 3 karaktert be kell ütni");
                        return;
                    }

                    Convert.ToDouble(szorzoTextBox.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Nem megfelelő a szorzó értéke!");
                    hibasSzorzo = true;
                }

                if (!hibasSzorzo)
                {                   
                    // A code that is no number or a failed database write is reported, not thrown.
                    try
                    {
                        processSimpleVonalkodSaveData();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Az adatok rögzitése közben ismeretlen hiba lépett fel! (DB U/I), Hiba kód: EEV1");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the edited multiplier and flag E onto the existing NEANCIKK row for the product
        /// EAN; this method only updates and never inserts. Any result from 0 up counts as success.
        /// On success the product boxes are disabled and the carton boxes are enabled; this is the
        /// only place the carton barcode box is enabled.
        /// </summary>
        private void processSimpleVonalkodSaveData()
        {
            double szorzo = Convert.ToDouble(szorzoTextBox.Text);
            string flag = "E";
            long vonalkod = Convert.ToInt64(vonalkodTextBox.Text);

            string sql = "update NEANCIKK set SZORZO = @szorzo, FLAG = @flag where EANKOD = @vonalkod";
            
            Dictionary<string, object> pars = new Dictionary<string, object>
            {
                {"@vonalkod", vonalkod},
                {"@szorzo", szorzo},
                {"@flag", flag}
            };
            
            int num = EanEllenorzesSQLiteDatabase.getInstance().ExecuteNonQuery(sql, pars);

            if (num > -1)
            {
                vonalkodTextBox.Enabled = false;
                szorzoTextBox.Enabled = false;
                kartonosSzorzoTextBox.Enabled = true;
                kartonosVonalkodTextBox.Enabled = true;
                MessageBox.Show("Rögzítés sikeres volt!");
                // Focusing the carton box clears its placeholder through its GotFocus handler,
                // leaving it ready for a scan.
                kartonosVonalkodTextBox.Focus();
            }
            else
            {
                MessageBox.Show("Az adatok rögzitése közben ismeretlen hiba lépett fel! (DB U/I), Hiba kód: EEV1");
            }
        }

        private void kartonosVonalkodTextBox_LostFocus(object sender, System.EventArgs e)
        {
            if (kartonosVonalkodTextBox.Text.Length == 0)
            {
                kartonosVonalkodTextBox.Text = "Kartonos vonalkód";
            }
        }

        private void kartonosVonalkodTextBox_GotFocus(object sender, System.EventArgs e)
        {
            if (kartonosVonalkodTextBox.Text.Equals("Kartonos vonalkód"))
            {
                kartonosVonalkodTextBox.Text = "";
            }
        }

        private void kartonosSzorzoTextBox_LostFocus(object sender, System.EventArgs e)
        {
            if (kartonosSzorzoTextBox.Text.Length == 0)
            {
                kartonosSzorzoTextBox.Text = "Szorzó";
            }
        }

        private void kartonosSzorzoTextBox_GotFocus(object sender, System.EventArgs e)
        {
            if (kartonosSzorzoTextBox.Text.Equals("Szorzó"))
            {
                kartonosSzorzoTextBox.Text = "";
            }
        }

        /// <summary>
        /// Rejects an empty multiplier or an empty carton barcode, then checks that the multiplier
        /// parses as a double. The carton multiplier box has no key filter, so this parse is its
        /// only check before the save.
        /// </summary>
        private void kartonosSzorzoTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool hibasSzorzo = false;
                try
                {
                    if (kartonosSzorzoTextBox.Text.Length == 0)
                    {
                        MessageBox.Show("Minimum 3 karaktert be kell ütni");
                        return;
                    }

                    if (kartonosVonalkodTextBox.Text.Length == 0)
                    {                        
                        MessageBox.Show("Kérem előbb olvassa le a kartonos vonalkodót!");
                        return;
                    }


                    Convert.ToDouble(kartonosSzorzoTextBox.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("Nem megfelelő a szorzó értéke!");
                    hibasSzorzo = true;
                }

                if (!hibasSzorzo)
                {                    
                    // As in the product step, a failed conversion or database write is reported.
                    try
                    {
                        processKartonosVonalkodSaveData();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Rögzítés sikertelen!");
                    }
                }
            }
        }

        private void button3_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Closing the form also fires Closing, which turns the scanner off.
        /// </summary>
        private void button3_Click_1(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every close, whether from the exit button or Escape.
        /// </summary>
        private void EanEllenorzesView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private void kartonosVonalkodTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (kartonosVonalkodTextBox.Text.Length < 8)
                {
                    MessageBox.Show("Minimum 8 karaktert be kell ütni");
                }
                else
                {
                    processKartonosVonalkodData();
                }
            }
        }

        /// <summary>
        /// Because KeyPreview is set, this sees Escape before the focused box does, so Escape
        /// closes the form from any control.
        /// </summary>
        private void EanEllenorzesView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Lets other code turn the scanner off; Activated turns it back on when the form becomes
        /// active again.
        /// </summary>
        public void closeThisBarcodeReader(){
            this.barcode21.EnableScanner = false;
        }

        /// <summary>
        /// Together with Activated, this keeps the scanner on only while this form is the active
        /// one.
        /// </summary>
        private void EanEllenorzesView_Deactivate(object sender, System.EventArgs e)
        {
            this.barcode21.EnableScanner = false;
        }

        private void EanEllenorzesView_Activated(object sender, System.EventArgs e)
        {
            this.barcode21.EnableScanner = true;
        }

    }
}
