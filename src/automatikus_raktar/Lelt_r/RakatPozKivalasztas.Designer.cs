using System;
using System.Collections.Generic;
using System.Drawing;

namespace GalbeTro.automatikus_raktar.Leltár
{
    partial class RakatPozKivalasztas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string mode = "";
        private string mind = "0";
        private List<Models.RakatPozKivalasztasModel> models = null;
        private List<GalbeTro.Models.FeladatAtvetelModel> models2 = null;

        public RakatPozKivalasztas(String mode)
        {
            InitializeComponent();
            this.mode = mode;

            //Tárhelykereső
            if (mode == "leltár")
            { 
               if (RakatPozKivalasztasCBMode == "def_mode")
               {
                    this.checkBox1.Font = new Font("Tahoma", 10, FontStyle.Bold);
                    this.checkBox2.Font = new Font("Tahoma", 10, FontStyle.Regular);
                    this.checkBox3.Font = new Font("Tahoma", 10, FontStyle.Regular);
                    this.checkBox1.Checked = true;
                    this.checkBox2.Checked = false;
                    this.checkBox3.Checked = false;
               }
               if (RakatPozKivalasztasCBMode == "chk_mode")
               {
                    this.checkBox1.Font = new Font("Tahoma", 10, FontStyle.Regular);
                    this.checkBox2.Font = new Font("Tahoma", 10, FontStyle.Bold);
                    this.checkBox3.Font = new Font("Tahoma", 10, FontStyle.Regular);
                    this.checkBox1.Checked = false;
                    this.checkBox2.Checked = true;
                    this.checkBox3.Checked = false;
               }
               if (RakatPozKivalasztasCBMode == "final_mode")
               {
                    this.checkBox1.Font = new Font("Tahoma", 10, FontStyle.Regular);
                    this.checkBox2.Font = new Font("Tahoma", 10, FontStyle.Regular);
                    this.checkBox3.Font = new Font("Tahoma", 10, FontStyle.Bold);
                    this.checkBox1.Checked = false;
                    this.checkBox2.Checked = false;
                    this.checkBox3.Checked = true;
               }
            }

            //Kézi polcos betárolás
            if (mode == "kezibetar")
            {
                this.Text = "Kézi polcos rakatok";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
            }

            //Összetárolási feladat listák
            if (mode == "osszetarolas")
            {
                this.Text = "Összetárolási feladatok";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
            }

            //Üres tárhelyek listája
            if (mode == "uresth")
            {
                this.Text = "Üres tárhelyek";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
                button1.Visible = false;
                checkBox1.Visible = true;
                checkBox1.Text = "Ellenőrizendő";
            }

            //Rakatos munkák
            if (mode == "tobblet")
            {
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
            }

            //Egyedi betárolás
            if(mode == "egyedi_betar")
            {
                this.Text = "Egyedileg betárolható rakatlista";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
            }

            //Egyedi kitárolás
            if (mode == "egyedi_kitar")
            {
                this.Text = "Egyedileg kitárolható rakatlista";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
            }

            //Rakatra szedés tárhelyek
            if (mode == "rakatra_szedes")
            {
                this.Text = "Rakatok";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = true;
                button2.Text = "Új rakat";
                button2.Height = 35;
                button2.Width = 110;
            }

            //TH-ra rakás
            if(mode == "TH_re_rak")
            {
                this.Text = "Bizonylatok";
                checkBox1.Visible = false;
                checkBox2.Visible = false;
                checkBox3.Visible = false;
                button2.Visible = false;
            }
               

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.button1 = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(4, 59);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(629, 168);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(4, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(306, 35);
            this.button1.TabIndex = 1;
            this.button1.Text = "Vissza";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button1_KeyDown);
            // 
            // barcode21
            // 
            this.barcode21.Config.DecoderParameters.CODABAR = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.CODABARParams.ClsiEditing = false;
            this.barcode21.Config.DecoderParameters.CODABARParams.NotisEditing = false;
            this.barcode21.Config.DecoderParameters.CODABARParams.Redundancy = true;
            this.barcode21.Config.DecoderParameters.CODE128 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.CODE128Params.EAN128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.ISBT128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.Other128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.CODE39 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.CODE39Params.Code32Prefix = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.Concatenation = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.ConvertToCode32 = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.FullAscii = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
            this.barcode21.Config.DecoderParameters.CODE93 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.CODE93Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.D2OF5 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.D2OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.EAN13 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.EAN8 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
            this.barcode21.Config.DecoderParameters.I2OF5 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
            this.barcode21.Config.DecoderParameters.I2OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.I2OF5Params.VerifyCheckDigit = ((Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes)(((Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.DISABLED | Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.MOD10_USS)
                        | Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.ANSI_AIM)));
            this.barcode21.Config.DecoderParameters.KOREAN_3OF5 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.KOREAN_3OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.MSI = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitCount = ((Symbol.Barcode2.Design.CheckDigitCounts)(((Symbol.Barcode2.Design.CheckDigitCounts.ONE | Symbol.Barcode2.Design.CheckDigitCounts.TWO)
                        | Symbol.Barcode2.Design.CheckDigitCounts.BOTH)));
            this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitScheme = ((Symbol.Barcode2.Design.CheckDigitSchemes)(((Symbol.Barcode2.Design.CheckDigitSchemes.DISABLED | Symbol.Barcode2.Design.CheckDigitSchemes.MOD10)
                        | Symbol.Barcode2.Design.CheckDigitSchemes.MOD11_MOD10)));
            this.barcode21.Config.DecoderParameters.MSIParams.Redundancy = true;
            this.barcode21.Config.DecoderParameters.MSIParams.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.UPCA = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.UPCAParams.Preamble = ((Symbol.Barcode2.Design.Preambles)(((Symbol.Barcode2.Design.Preambles.NONE | Symbol.Barcode2.Design.Preambles.SYSTEM)
                        | Symbol.Barcode2.Design.Preambles.COUNTRY_SYSTEM)));
            this.barcode21.Config.DecoderParameters.UPCAParams.ReportCheckDigit = true;
            this.barcode21.Config.DecoderParameters.UPCE0 = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
            this.barcode21.Config.DecoderParameters.UPCE0Params.Preamble = ((Symbol.Barcode2.Design.Preambles)(((Symbol.Barcode2.Design.Preambles.NONE | Symbol.Barcode2.Design.Preambles.SYSTEM)
                        | Symbol.Barcode2.Design.Preambles.COUNTRY_SYSTEM)));
            this.barcode21.Config.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = ((Symbol.Barcode2.Design.AIM_MODE)(((Symbol.Barcode2.Design.AIM_MODE.NONE | Symbol.Barcode2.Design.AIM_MODE.AUTO)
                        | Symbol.Barcode2.Design.AIM_MODE.ON)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = ((Symbol.Barcode2.Design.AIM_TYPE)(((((Symbol.Barcode2.Design.AIM_TYPE.OFF | Symbol.Barcode2.Design.AIM_TYPE.STEADY)
                        | Symbol.Barcode2.Design.AIM_TYPE.TIMED)
                        | Symbol.Barcode2.Design.AIM_TYPE.CENTER_ON)
                        | Symbol.Barcode2.Design.AIM_TYPE.CONTINUOUS_READ)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = ((Symbol.Barcode2.Design.DPM_MODE)(((Symbol.Barcode2.Design.DPM_MODE.NONE | Symbol.Barcode2.Design.DPM_MODE.ON)
                        | Symbol.Barcode2.Design.DPM_MODE.OFF)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = ((Symbol.Barcode2.Design.FOCUS_MODE)(((Symbol.Barcode2.Design.FOCUS_MODE.NONE | Symbol.Barcode2.Design.FOCUS_MODE.STANDARD)
                        | Symbol.Barcode2.Design.FOCUS_MODE.CLOSEUP)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = ((Symbol.Barcode2.Design.FOCUS_POSITION)(((Symbol.Barcode2.Design.FOCUS_POSITION.NONE | Symbol.Barcode2.Design.FOCUS_POSITION.FAR)
                        | Symbol.Barcode2.Design.FOCUS_POSITION.NEAR)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = ((Symbol.Barcode2.Design.ILLUMINATION_MODE)(((Symbol.Barcode2.Design.ILLUMINATION_MODE.NONE | Symbol.Barcode2.Design.ILLUMINATION_MODE.AUTO)
                        | Symbol.Barcode2.Design.ILLUMINATION_MODE.ON)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = ((Symbol.Barcode2.Design.INVERSE1D_MODE)(((Symbol.Barcode2.Design.INVERSE1D_MODE.NONE | Symbol.Barcode2.Design.INVERSE1D_MODE.AUTO)
                        | Symbol.Barcode2.Design.INVERSE1D_MODE.INVERSE_ONLY)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = ((Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL)((((((Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.NONE | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.ALL_SIZES)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_0)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_1)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_2)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_3)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = ((Symbol.Barcode2.Design.PICKLIST_MODE)(((Symbol.Barcode2.Design.PICKLIST_MODE.NONE | Symbol.Barcode2.Design.PICKLIST_MODE.HW_RETICLE)
                        | Symbol.Barcode2.Design.PICKLIST_MODE.SW_RETICLE)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = ((Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK)(((Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK.NONE | Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK.AUTO)
                        | Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK.GOOD_READ_LIGHT)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = ((Symbol.Barcode2.Design.VIEWFINDER_MODE)(((Symbol.Barcode2.Design.VIEWFINDER_MODE.ON | Symbol.Barcode2.Design.VIEWFINDER_MODE.OFF)
                        | Symbol.Barcode2.Design.VIEWFINDER_MODE.NONE)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = ((Symbol.Barcode2.Design.AIM_MODE)(((Symbol.Barcode2.Design.AIM_MODE.NONE | Symbol.Barcode2.Design.AIM_MODE.AUTO)
                        | Symbol.Barcode2.Design.AIM_MODE.ON)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = ((Symbol.Barcode2.Design.AIM_TYPE)(((((Symbol.Barcode2.Design.AIM_TYPE.OFF | Symbol.Barcode2.Design.AIM_TYPE.STEADY)
                        | Symbol.Barcode2.Design.AIM_TYPE.TIMED)
                        | Symbol.Barcode2.Design.AIM_TYPE.CENTER_ON)
                        | Symbol.Barcode2.Design.AIM_TYPE.CONTINUOUS_READ)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth = ((Symbol.Barcode2.Design.BEAM_WIDTH)(((Symbol.Barcode2.Design.BEAM_WIDTH.NONE | Symbol.Barcode2.Design.BEAM_WIDTH.MINIMUM)
                        | Symbol.Barcode2.Design.BEAM_WIDTH.MAXIMUM)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = ((Symbol.Barcode2.Design.DBP_MODE)(((((Symbol.Barcode2.Design.DBP_MODE.NONE | Symbol.Barcode2.Design.DBP_MODE.ON)
                        | Symbol.Barcode2.Design.DBP_MODE.BLINK)
                        | Symbol.Barcode2.Design.DBP_MODE.DOWN)
                        | Symbol.Barcode2.Design.DBP_MODE.OFF)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = ((Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL)((((((Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.NONE | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.ALL_SIZES)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_0)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_1)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_2)
                        | Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.SECURITY_LEVEL_3)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = ((Symbol.Barcode2.Design.RASTER_MODE)(((Symbol.Barcode2.Design.RASTER_MODE.NONE | Symbol.Barcode2.Design.RASTER_MODE.USER_DEFINED)
                        | Symbol.Barcode2.Design.RASTER_MODE.AUTO)));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = ((Symbol.Barcode2.Design.DisabledEnabled)(((Symbol.Barcode2.Design.DisabledEnabled.DISABLED | Symbol.Barcode2.Design.DisabledEnabled.ENABLED)
                        | Symbol.Barcode2.Design.DisabledEnabled.ENABLED_NO_SYMBOLOGY_REPORT)));
            this.barcode21.Config.ScanParameters.BeepFrequency = 2670;
            this.barcode21.Config.ScanParameters.BeepTime = 200;
            this.barcode21.Config.ScanParameters.CodeIdType = ((Symbol.Barcode2.Design.CodeIdTypes)(((Symbol.Barcode2.Design.CodeIdTypes.NEITHER | Symbol.Barcode2.Design.CodeIdTypes.SYMBOL)
                        | Symbol.Barcode2.Design.CodeIdTypes.AIM)));
            this.barcode21.Config.ScanParameters.LedTime = 3000;
            this.barcode21.Config.ScanParameters.ScanType = ((Symbol.Barcode2.Design.SCANTYPES)(((Symbol.Barcode2.Design.SCANTYPES.IMAGER | Symbol.Barcode2.Design.SCANTYPES.LASER)
                        | Symbol.Barcode2.Design.SCANTYPES.CAMERA)));
            this.barcode21.Config.ScanParameters.WaveFile = "";
            this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)((((((Symbol.Barcode2.DEVICETYPES.LASER | Symbol.Barcode2.DEVICETYPES.CAMERA)
                        | Symbol.Barcode2.DEVICETYPES.IMAGER)
                        | Symbol.Barcode2.DEVICETYPES.SNAPPY)
                        | Symbol.Barcode2.DEVICETYPES.BT_BLUECORE)
                        | Symbol.Barcode2.DEVICETYPES.IRDA)));
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.checkBox1.Location = new System.Drawing.Point(4, 4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(113, 20);
            this.checkBox1.TabIndex = 4;
            this.checkBox1.Text = "Első felvétel";
            this.checkBox1.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(123, 4);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(91, 20);
            this.checkBox2.TabIndex = 5;
            this.checkBox2.Text = "Ellenőrzés";
            this.checkBox2.Click += new System.EventHandler(this.checkBox2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(218, 4);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(92, 20);
            this.checkBox3.TabIndex = 6;
            this.checkBox3.Text = "Végső ell.";
            this.checkBox3.Click += new System.EventHandler(this.checkBox3_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button2.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(4, 30);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 20);
            this.button2.TabIndex = 7;
            this.button2.Text = "Mind";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // RakatPozKivalasztas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RakatPozKivalasztas";
            this.Text = "Leltári rakat lista";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.RakatPozKivalasztas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RakatPozKivalasztas_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Button button1;
        private Symbol.Barcode2.Design.Barcode2 barcode21;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Button button2;
    }
}
