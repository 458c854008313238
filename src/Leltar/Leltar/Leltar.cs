/*
 * A form for choosing an inventory identifier, an inventory type and a storage location, then
 * opening either the overview dialog or the recording dialog with those values. Load fills the
 * identifier combo box from the list returned by Program.getPC(). Picking an identifier stores it
 * in currentLeltarAzonosito and refills the type choices from its tip. The location is typed in,
 * or set by a barcode scan, which also starts recording. The scanner is on while the form is
 * active and is switched off on deactivation, on closing and while the recording dialog is open.
 */
namespace GalbeTro.Leltar.Leltar
{
	using global::GalbeTro.Leltar.Leltar.models;
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Data;
	using global::System.Drawing;
	using global::System.Text;
	using global::System.Threading;
	using global::System.Windows.Forms;

	public class Leltar : Form
	{

		private IContainer components;

		private ComboBox leltarAzonositokComboBox;

		private ComboBox leltarTipusComboBox;

		private TextBox tarhelyTextBox;

		private Button button1;

		private Button button2;

		private Button button3;

		private Label label1;

		private Label label2;

		private Label label3;

		private global::Symbol.Barcode2.Design.Barcode2 barcode21;

		/// <summary>
		/// Items are added to the identifier combo box in this list's order, so the combo box's
		/// SelectedIndex doubles as an index into this list.
		/// </summary>
		private System.Collections.Generic.List<GalbeTro.Leltar.Leltar.models.LeltarAzonositok> leltarAzonositok;

		/// <summary>
		/// Stays null until an identifier is selected; both start handlers refuse to continue while
		/// it is null.
		/// </summary>
		private GalbeTro.Leltar.Leltar.models.LeltarAzonositok currentLeltarAzonosito;

		public Leltar()
		{
			this.leltarAzonositok = null;
			this.currentLeltarAzonosito = null;
			this.InitializeComponent();
		}

		private void button3_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void Leltar_Load(object sender, EventArgs e)
		{
			// Splits the screen into two columns of half the width less 8. For example, a width of
			// 480 gives 232: the left column starts at x=4 and the right column at 240.
			int i = Screen.PrimaryScreen.WorkingArea.Width / 2;
			i -= 8;
			this.leltarTipusComboBox.Width = i;
			this.leltarTipusComboBox.Location = new System.Drawing.Point(4, this.leltarTipusComboBox.Location.Y);
			this.tarhelyTextBox.Width = i;
			this.tarhelyTextBox.Location = new System.Drawing.Point(i + 8, this.tarhelyTextBox.Location.Y);
			this.label3.Location = new System.Drawing.Point(this.tarhelyTextBox.Location.X, this.label3.Location.Y);
			this.button3.Width = Screen.PrimaryScreen.WorkingArea.Width - 8;
			this.button2.Width = i;
			this.button2.Location = new System.Drawing.Point(4, this.button2.Location.Y);
			this.button1.Width = i;
			this.button1.Location = new System.Drawing.Point(i + 8, this.button1.Location.Y);
			this.leltarAzonositok = Program.getPC().getLeltarAzonositok();
			using (System.Collections.Generic.List<GalbeTro.Leltar.Leltar.models.LeltarAzonositok>.Enumerator enumerator = this.leltarAzonositok.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					GalbeTro.Leltar.Leltar.models.LeltarAzonositok leltarAzonosito = enumerator.Current;
					this.leltarAzonositokComboBox.Items.Add(leltarAzonosito.nev);
				}
			}
			this.button2.Font = Program.getCurrentButtonFont();
			this.button1.Font = Program.getCurrentButtonFont();
			this.button3.Font = Program.getCurrentButtonFont();
		}

		/// <summary>
		/// Only the exact string "1" limits the choice to the first type; any other tip value
		/// offers both, so SelectedIndex 0 or 1.
		/// </summary>
		private void fillLeltarTipusComboBox(string tipus)
		{
			this.leltarTipusComboBox.Items.Clear();
			if (tipus.Equals("1"))
			{
				this.leltarTipusComboBox.Items.Add("Elsődleges");
				return;
			}
			this.leltarTipusComboBox.Items.Add("Elsődleges");
			this.leltarTipusComboBox.Items.Add("Ellenőrző");
		}

		private void leltarAzonositokComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.leltarTipusComboBox.Enabled = true;
			// Relies on the combo box and the list sharing the same order.
			this.currentLeltarAzonosito = this.leltarAzonositok[this.leltarAzonositokComboBox.SelectedIndex];
			this.fillLeltarTipusComboBox(this.currentLeltarAzonosito.tip);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			if (this.currentLeltarAzonosito == null)
			{
				global::System.Windows.Forms.MessageBox.Show("A leltárazonosító kiválasztása kötelező");
				return;
			}
			if (this.leltarTipusComboBox.SelectedItem == null)
			{
				global::System.Windows.Forms.MessageBox.Show("Leltár típus kiválasztása kötelező");
				return;
			}
			if (this.tarhelyTextBox.Text.Length == 0)
			{
				global::System.Windows.Forms.MessageBox.Show("A tárhely kitöltése kötelező");
				return;
			}
			// Type index 0 becomes "1" and any other index becomes "2"; the dialog receives this
			// value as a string.
			int num = this.leltarTipusComboBox.SelectedIndex;
			num = ((num == 0) ? 1 : 2);
			// ShowDialog blocks until the dialog closes, so this form stays hidden for that time
			// and then reappears.
			base.Hide();
			using (var attekintes = new GalbeTro.Leltar.Leltar.LeltarRogzitesAttekintes(this.currentLeltarAzonosito.id, global::System.Convert.ToString(num), this.tarhelyTextBox.Text, this.currentLeltarAzonosito.BF_id, this.currentLeltarAzonosito.tip)) attekintes.ShowDialog();
			base.Show();
		}

		private void button2_Click(object sender, EventArgs e)
		{
			if (this.currentLeltarAzonosito == null)
			{
				global::System.Windows.Forms.MessageBox.Show("A leltárazonosító kiválasztása kötelező");
            }
            else if (this.leltarTipusComboBox.SelectedItem == null)
            {
                global::System.Windows.Forms.MessageBox.Show("Leltár típus kiválasztása kötelező");
            }
            else if (this.tarhelyTextBox.Text.Length == 0)
            {
                global::System.Windows.Forms.MessageBox.Show("A tárhely kitöltése kötelező");
            }
            else
            {
                int num = this.leltarTipusComboBox.SelectedIndex;
                num = ((num == 0) ? 1 : 2);
                // Switched off before the recording dialog opens and back on only after ShowDialog
                // returns, so scans during recording do not reach barcode21_OnScan.
                this.barcode21.EnableScanner = false;
                var leltarRogzites = new GalbeTro.Leltar.Leltar.LeltarRogzites(this.currentLeltarAzonosito.id, global::System.Convert.ToString(num), this.tarhelyTextBox.Text, this.currentLeltarAzonosito.BF_id, this.currentLeltarAzonosito.egyseg, this.currentLeltarAzonosito.tip);
                // The title is built from the location, the type and the name. For example,
                // location "A12", type 1 and name "X" give "Fach:A12 Elsőd. - X".
                leltarRogzites.setTitle("Fach:" + this.tarhelyTextBox.Text + " " + ((num == 1) ? "Elsőd." : "Ell.") + " - " + this.currentLeltarAzonosito.nev);
                base.Hide();
                leltarRogzites.ShowDialog();
                leltarRogzites.Dispose();
                base.Show();
                this.barcode21.EnableScanner = true;
            }
		}

		private void Leltar_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == global::System.Windows.Forms.Keys.Escape)
			{
				base.Close();
			}
		}

		private void tarhelyTextBox_KeyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void barcode21_OnScan(global::Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			// Only the first entry of the collection is read. On SUCCESS its text replaces the
			// location, and recording starts through the same validation as the start button; the
			// null arguments are not used by that handler.
			global::Symbol.Barcode2.ScanData getFirst = scanDataCollection.GetFirst;
            if (getFirst.Result == global::Symbol.Barcode2.Results.SUCCESS)
            {
                this.tarhelyTextBox.Text = getFirst.Text;
                this.button2_Click(null, null);
            }
		}

		private void Leltar_Closing(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void tarhelyTextBox_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            // This branch runs only when the working area is exactly 295 pixels high. It clears
            // the selected text, hides and re-shows the box, refocuses it, restores its text and
            // puts the caret at the end.
            if (global::System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height == 295)
            {
                this.tarhelyTextBox.SelectedText = "";
                string text = this.tarhelyTextBox.Text;
                this.tarhelyTextBox.Visible = false;
                this.tarhelyTextBox.Visible = true;
                this.tarhelyTextBox.Focus();
                this.tarhelyTextBox.Text = text;
                if (this.tarhelyTextBox.TextLength > 0)
                {
                    this.tarhelyTextBox.SelectionStart = this.tarhelyTextBox.TextLength;
                }
            }
			// Enter starts recording, the same as the start button.
			if (e.KeyCode == global::System.Windows.Forms.Keys.Return)
			{
				this.button2_Click(null, null);
			}
		}

		private void Leltar_Deactivate(object sender, global::System.EventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		/// <summary>
		/// Paired with Leltar_Deactivate, so the scanner is enabled whenever this form becomes
		/// active again, including after a dialog closes.
		/// </summary>
		private void Leltar_Activated(object sender, global::System.EventArgs e)
		{
			this.barcode21.EnableScanner = true;
		}

		protected override void Dispose(bool disposing)
		{
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the designer positions and widths; Leltar_Load later overrides several of them to
		/// fit the screen. KeyPreview lets Leltar_KeyDown catch Escape even when a child control
		/// has focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.leltarAzonositokComboBox = new global::System.Windows.Forms.ComboBox();
			this.leltarTipusComboBox = new global::System.Windows.Forms.ComboBox();
			this.tarhelyTextBox = new global::System.Windows.Forms.TextBox();
			this.button1 = new global::System.Windows.Forms.Button();
			this.button2 = new global::System.Windows.Forms.Button();
			this.button3 = new global::System.Windows.Forms.Button();
			this.label1 = new global::System.Windows.Forms.Label();
			this.label2 = new global::System.Windows.Forms.Label();
			this.label3 = new global::System.Windows.Forms.Label();
			this.barcode21 = new global::Symbol.Barcode2.Design.Barcode2();
			base.SuspendLayout();
			this.leltarAzonositokComboBox.Font = new global::System.Drawing.Font("Tahoma", 12f, global::System.Drawing.FontStyle.Regular);
			this.leltarAzonositokComboBox.Location = new global::System.Drawing.Point(2, 24);
			this.leltarAzonositokComboBox.Name = "leltarAzonositokComboBox";
			this.leltarAzonositokComboBox.Size = new global::System.Drawing.Size(207, 26);
			this.leltarAzonositokComboBox.TabIndex = 1;
			this.leltarAzonositokComboBox.SelectedIndexChanged += new global::System.EventHandler(this.leltarAzonositokComboBox_SelectedIndexChanged);
			this.leltarTipusComboBox.Enabled = false;
			this.leltarTipusComboBox.Font = new global::System.Drawing.Font("Tahoma", 12f, global::System.Drawing.FontStyle.Regular);
			this.leltarTipusComboBox.Location = new global::System.Drawing.Point(4, 78);
			this.leltarTipusComboBox.Name = "leltarTipusComboBox";
			this.leltarTipusComboBox.Size = new global::System.Drawing.Size(312, 26);
			this.leltarTipusComboBox.TabIndex = 2;
			this.tarhelyTextBox.Font = new global::System.Drawing.Font("Tahoma", 12f, global::System.Drawing.FontStyle.Regular);
			this.tarhelyTextBox.Location = new global::System.Drawing.Point(322, 78);
			this.tarhelyTextBox.Name = "tarhelyTextBox";
			this.tarhelyTextBox.Size = new global::System.Drawing.Size(312, 26);
			this.tarhelyTextBox.TabIndex = 3;
			this.tarhelyTextBox.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
			this.tarhelyTextBox.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tarhelyTextBox_KeyPress);
			this.button1.BackColor = global::System.Drawing.Color.Yellow;
			this.button1.Font = new global::System.Drawing.Font("Tahoma", 14f, global::System.Drawing.FontStyle.Bold);
			this.button1.Location = new global::System.Drawing.Point(320, 117);
			this.button1.Name = "button1";
			this.button1.Size = new global::System.Drawing.Size(118, 32);
			this.button1.TabIndex = 4;
			this.button1.Text = "Áttekintés";
			this.button1.Click += new global::System.EventHandler(this.button1_Click);
			this.button2.BackColor = global::System.Drawing.Color.Lime;
			this.button2.Font = new global::System.Drawing.Font("Tahoma", 14f, global::System.Drawing.FontStyle.Bold);
			this.button2.Location = new global::System.Drawing.Point(4, 117);
			this.button2.Name = "button2";
			this.button2.Size = new global::System.Drawing.Size(91, 32);
			this.button2.TabIndex = 5;
			this.button2.Text = "Indítás";
			this.button2.Click += new global::System.EventHandler(this.button2_Click);
			this.button3.Anchor = (global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left);
			this.button3.BackColor = global::System.Drawing.Color.Red;
			this.button3.Font = new global::System.Drawing.Font("Tahoma", 14f, global::System.Drawing.FontStyle.Bold);
			this.button3.Location = new global::System.Drawing.Point(3, 420);
			this.button3.Name = "button3";
			this.button3.Size = new global::System.Drawing.Size(90, 32);
			this.button3.TabIndex = 6;
			this.button3.Text = "Kilépés";
			this.button3.Click += new global::System.EventHandler(this.button3_Click);
			this.label1.Location = new global::System.Drawing.Point(3, 4);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(206, 20);
			this.label1.Text = "Leltár azonosító(Kérem válaszon)";
			this.label2.Location = new global::System.Drawing.Point(4, 57);
			this.label2.Name = "label2";
			this.label2.Size = new global::System.Drawing.Size(126, 20);
			this.label2.Text = "Leltár típus";
			this.label3.Location = new global::System.Drawing.Point(320, 55);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(55, 20);
			this.label3.Text = "Tárhely";
			this.barcode21.Config.DecoderParameters.CODABAR = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.CODABARParams.ClsiEditing = false;
			this.barcode21.Config.DecoderParameters.CODABARParams.NotisEditing = false;
			this.barcode21.Config.DecoderParameters.CODABARParams.Redundancy = true;
			this.barcode21.Config.DecoderParameters.CODE128 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.CODE128Params.EAN128 = true;
			this.barcode21.Config.DecoderParameters.CODE128Params.ISBT128 = true;
			this.barcode21.Config.DecoderParameters.CODE128Params.Other128 = true;
			this.barcode21.Config.DecoderParameters.CODE128Params.Redundancy = false;
			this.barcode21.Config.DecoderParameters.CODE39 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.CODE39Params.Code32Prefix = false;
			this.barcode21.Config.DecoderParameters.CODE39Params.Concatenation = false;
			this.barcode21.Config.DecoderParameters.CODE39Params.ConvertToCode32 = false;
			this.barcode21.Config.DecoderParameters.CODE39Params.FullAscii = false;
			this.barcode21.Config.DecoderParameters.CODE39Params.Redundancy = false;
			this.barcode21.Config.DecoderParameters.CODE39Params.ReportCheckDigit = false;
			this.barcode21.Config.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
			this.barcode21.Config.DecoderParameters.CODE93 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.CODE93Params.Redundancy = false;
			this.barcode21.Config.DecoderParameters.D2OF5 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.D2OF5Params.Redundancy = true;
			this.barcode21.Config.DecoderParameters.EAN13 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.EAN8 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
			this.barcode21.Config.DecoderParameters.I2OF5 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
			this.barcode21.Config.DecoderParameters.I2OF5Params.Redundancy = true;
			this.barcode21.Config.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
			this.barcode21.Config.DecoderParameters.I2OF5Params.VerifyCheckDigit = global::Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes.Default;
			this.barcode21.Config.DecoderParameters.KOREAN_3OF5 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.KOREAN_3OF5Params.Redundancy = true;
			this.barcode21.Config.DecoderParameters.MSI = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitCount = global::Symbol.Barcode2.Design.CheckDigitCounts.Default;
			this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitScheme = global::Symbol.Barcode2.Design.CheckDigitSchemes.Default;
			this.barcode21.Config.DecoderParameters.MSIParams.Redundancy = true;
			this.barcode21.Config.DecoderParameters.MSIParams.ReportCheckDigit = false;
			this.barcode21.Config.DecoderParameters.UPCA = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.UPCAParams.Preamble = global::Symbol.Barcode2.Design.Preambles.Default;
			this.barcode21.Config.DecoderParameters.UPCAParams.ReportCheckDigit = true;
			this.barcode21.Config.DecoderParameters.UPCE0 = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
			this.barcode21.Config.DecoderParameters.UPCE0Params.Preamble = global::Symbol.Barcode2.Design.Preambles.Default;
			this.barcode21.Config.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = global::Symbol.Barcode2.Design.AIM_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = global::Symbol.Barcode2.Design.AIM_TYPE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = global::Symbol.Barcode2.Design.DPM_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = global::Symbol.Barcode2.Design.FOCUS_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = global::Symbol.Barcode2.Design.FOCUS_POSITION.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = global::Symbol.Barcode2.Design.ILLUMINATION_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = global::Symbol.Barcode2.Design.INVERSE1D_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = global::Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = global::Symbol.Barcode2.Design.PICKLIST_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = global::Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = global::Symbol.Barcode2.Design.VIEWFINDER_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = global::Symbol.Barcode2.Design.AIM_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = global::Symbol.Barcode2.Design.AIM_TYPE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth = global::Symbol.Barcode2.Design.BEAM_WIDTH.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = global::Symbol.Barcode2.Design.DBP_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = global::Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = global::Symbol.Barcode2.Design.RASTER_MODE.Default;
			this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = global::Symbol.Barcode2.Design.DisabledEnabled.Default;
			this.barcode21.Config.ScanParameters.BeepFrequency = 2670;
			this.barcode21.Config.ScanParameters.BeepTime = 200;
			this.barcode21.Config.ScanParameters.CodeIdType = global::Symbol.Barcode2.Design.CodeIdTypes.Default;
			this.barcode21.Config.ScanParameters.LedTime = 3000;
			this.barcode21.Config.ScanParameters.ScanType = global::Symbol.Barcode2.Design.SCANTYPES.Default;
			this.barcode21.Config.ScanParameters.WaveFile = "";
			this.barcode21.DeviceType = global::Symbol.Barcode2.DEVICETYPES.FIRSTAVAILABLE;
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new global::Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			base.ClientSize = new global::System.Drawing.Size(638, 455);
			base.ControlBox = false;
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.button3);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.button1);
			base.Controls.Add(this.tarhelyTextBox);
			base.Controls.Add(this.leltarTipusComboBox);
			base.Controls.Add(this.leltarAzonositokComboBox);
			base.KeyPreview = true;
			this.Name = "Leltar";
			this.Text = "Leltár";
			base.TopMost = true;
			base.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
			base.Deactivate += new global::System.EventHandler(this.Leltar_Deactivate);
			base.Load += new global::System.EventHandler(this.Leltar_Load);
			base.Activated += new global::System.EventHandler(this.Leltar_Activated);
			base.Closing += new global::System.ComponentModel.CancelEventHandler(this.Leltar_Closing);
			base.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.Leltar_KeyDown);
			base.ResumeLayout(false);
		}
	}

}
