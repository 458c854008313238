/*
 * A full-screen form that looks up an article by barcode and lists where it is stored. A code
 * reaches vonalkodTextBox in one of three ways: from the scanner's OnScan event, from typing and
 * pressing Enter, or from the article search dialog. Each way then calls searchByVonalkod. That
 * method asks Program.getPC().getCikkCheckList for a CikkCheckListModel and fills the two labels
 * and one list row per storage entry. The text box shows a placeholder that is cleared on focus
 * and restored when empty. The scanner is switched off while the search dialog is open and when
 * the form closes.
 */
using System;
using System.Windows.Forms;

using Symbol.Barcode2;
using GalbeTro.raktar.cikk_check.models;
using GalbeTro.raktar.vakbevet;


namespace GalbeTro.raktar.cikk_check
{
    public class CikkCheck : Form
    {
        #region " Controls "
                private Button kilepesButton;
                private Symbol.Barcode2.Design.Barcode2 barcode21;
                private TextBox vonalkodTextBox;
                private ListView listView1;
                private Label kodLabel;
                private Label nevLabel;
                private Button cikkKereses;
        #endregion
        #region " Attributes "
            // Required designer variable.
            private System.ComponentModel.IContainer components = null;
        #endregion
        #region " Construct & destruct "

            public CikkCheck()
            {
                InitializeComponent();

            }
            protected override void Dispose( bool disposing )
            {
                if( disposing )
                {
                    if(components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
        #endregion
        #region " Events "

            private void kilepesButton_Click_1(object sender, EventArgs e)
            {
                this.Close();
            }

            /// <summary>
            /// Switching the scanner off on Closing stops further OnScan events from reaching a
            /// form that is going away.
            /// </summary>
            private void TarhelyCheck_Closing(object sender, System.ComponentModel.CancelEventArgs e)
            {
                this.barcode21.EnableScanner = false;
            }
            #region " Input events "
                private void vonalkodTextBox_GotFocus(object sender, EventArgs e)
                {
                    // The placeholder string must match exactly in GotFocus, LostFocus, the
                    // no-match branch and the designer, or the box will not clear on focus.
                    if (this.vonalkodTextBox.Text.Equals("Cikk vonalkód"))
                    {
                     this.vonalkodTextBox.Text = "";
                    }
                }

                private void vonalkodTextBox_LostFocus(object sender, EventArgs e)
                {
                    if (this.vonalkodTextBox.Text.Length == 0)
                    {
                     this.vonalkodTextBox.Text = "Cikk vonalkód";
                    }
                }
                private void barcode21_OnScan(ScanDataCollection scanDataCollection)
                {
                    ScanData scanData = scanDataCollection.GetFirst;
                    // Only a scan whose Result is 0 is used; any other result leaves the text box
                    // unchanged and runs no search.
                    if (scanData.Result == 0)
                    {
                      this.vonalkodTextBox.Text = scanData.Text;
                      searchByVonalkod();
                    }
                }
                private void searchByVonalkod()
                {
                    // Only an empty box is rejected here, so the placeholder text itself passes
                    // this check and is sent to the lookup.
                    if (vonalkodTextBox.Text.Length == 0)
                    {
                        MessageBox.Show("A vonalkód kitöltése kötelező!");
                    }
                    else
                    {
                        // The lookup returns object: null means no match, and anything else is
                        // cast to CikkCheckListModel, throwing InvalidCastException if it is
                        // another type.
                        object cikkok = Program.getPC().getCikkCheckList(vonalkodTextBox.Text);

                        if (cikkok != null)
                        {
                            CikkCheckListModel mod = (CikkCheckListModel)cikkok;
                            kodLabel.Text = mod.kod;
                            nevLabel.Text = mod.nev;
                            // Old rows are cleared first so a new search never shows rows left
                            // over from the previous article.
                            listView1.Items.Clear();
                            foreach (CikkCheckTarhely ch in mod.cikkek) {
                                ListViewItem i = new ListViewItem(ch.kod);
                                // The storage column joins sor, oszlop and szint with hyphens, so
                                // sor A, oszlop 3 and szint 2 show as "A-3-2".
                                i.SubItems.Add(ch.sor + "-" + ch.oszlop + "-" + ch.szint);
                                i.SubItems.Add(ch.keszlet);
                                i.SubItems.Add(ch.szavIdo);
                                listView1.Items.Add(i);
                            }
                            listView1.Focus();
                        }
                        else
                        {   //Nincs találat
                            // On no match, the form resets to its start state. Focus goes back to
                            // the text box, and if focus was elsewhere, GotFocus clears the
                            // placeholder again for typing.
                            listView1.Items.Clear();
                            vonalkodTextBox.Text = "Cikk vonalkód";
                            kodLabel.Text = "";
                            nevLabel.Text = "";
                            vonalkodTextBox.Focus();
                        }
                    }
                }
                private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        searchByVonalkod();
                    }
                }
            #endregion

            private void TarhelyCheck_Load(object sender, EventArgs e)
            {
                this.listView1.Columns.Add("Kód", 80, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Tárhely", 80, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Készlet", 80, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Szavidő", 120, HorizontalAlignment.Left);

                // Layout is computed from the screen, not from the designer values. For a width of
                // 240, eeHalf is (240-16)/2 = 112. The text box and list are 240-16 = 224 wide at
                // x 4. Each label and button is 108 wide, and the right-hand one sits at x 4+108+4
                // = 116.
                int eeWidth = Screen.PrimaryScreen.WorkingArea.Width;
                int eeHalf = (Screen.PrimaryScreen.WorkingArea.Width - 16) / 2;
                int distance = 4;

                this.vonalkodTextBox.Width = eeWidth - (4 * distance);
                this.vonalkodTextBox.Location = new System.Drawing.Point(distance, 2);

                this.kodLabel.Width = eeHalf - (distance);
                this.kodLabel.Location = new System.Drawing.Point(distance, this.vonalkodTextBox.Location.Y + this.vonalkodTextBox.Height + 2);
                this.nevLabel.Width = eeHalf - (distance);
                this.nevLabel.Location = new System.Drawing.Point(this.kodLabel.Location.X + this.kodLabel.Width+distance, this.vonalkodTextBox.Location.Y + this.vonalkodTextBox.Height + 2);

                this.listView1.Width = eeWidth - (4 * distance);
                this.listView1.Location = new System.Drawing.Point(distance, this.kodLabel.Location.Y + this.kodLabel.Height + 2);
                // The list takes the height left between the labels and the buttons, minus two
                // 4-pixel gaps and a further 30 pixels.
                this.listView1.Height = Screen.PrimaryScreen.WorkingArea.Height - this.kodLabel.Height - this.kodLabel.Location.Y - distance - this.kilepesButton.Height - distance - 30;

                this.kilepesButton.Width = eeHalf-(distance);
                this.kilepesButton.Location = new System.Drawing.Point(distance, this.listView1.Location.Y + this.listView1.Height + 2);
                this.cikkKereses.Width = eeHalf - (distance);
                this.cikkKereses.Location = new System.Drawing.Point(this.kilepesButton.Location.X + this.kilepesButton.Width+distance, this.listView1.Location.Y + this.listView1.Height + 2);
            }

            private void TarhelyCheck_KeyDown(object sender, KeyEventArgs e)
            {
                // Escape closes the form from any focused control, because KeyPreview is set in
                // InitializeComponent.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }

            private void cikkKereses_Click(object sender, EventArgs e)
            {
                // The scanner stays off while the modal search dialog is open and is switched back
                // on after the dialog is disposed. A null model means nothing was chosen, and a
                // chosen cikkszam is searched as if it were scanned.
                this.barcode21.EnableScanner = false;
                VakbevetRogzitesCikkKereses cikkKeresIabl = new VakbevetRogzitesCikkKereses();
                cikkKeresIabl.ShowDialog();
                if (cikkKeresIabl.getModel() != null)
                {   this.vonalkodTextBox.Text = cikkKeresIabl.getModel().cikkszam;
                    searchByVonalkod();
                }
                cikkKeresIabl.Dispose();
                this.barcode21.EnableScanner = true;
            }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Besides the layout, this sets up the scanner, enables it and wires OnScan, Load, Closing
        /// and the form-level KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.kilepesButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.kodLabel = new System.Windows.Forms.Label();
            this.nevLabel = new System.Windows.Forms.Label();
            this.cikkKereses = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kilepesButton
            // 
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(3, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(254, 35);
            this.kilepesButton.TabIndex = 5;
            this.kilepesButton.Text = "kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click_1);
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
            this.vonalkodTextBox.ForeColor = System.Drawing.Color.Red;
            this.vonalkodTextBox.Location = new System.Drawing.Point(4, 4);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(631, 23);
            this.vonalkodTextBox.TabIndex = 6;
            this.vonalkodTextBox.Text = "Cikk vonalkód";
            this.vonalkodTextBox.GotFocus += new System.EventHandler(this.vonalkodTextBox_GotFocus);
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            this.vonalkodTextBox.LostFocus += new System.EventHandler(this.vonalkodTextBox_LostFocus);
            // 
            // listView1
            // 
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(4, 116);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(631, 295);
            this.listView1.TabIndex = 7;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // kodLabel
            // 
            this.kodLabel.Location = new System.Drawing.Point(4, 34);
            this.kodLabel.Name = "kodLabel";
            this.kodLabel.Size = new System.Drawing.Size(162, 20);
            this.kodLabel.Text = "Kód";
            // 
            // nevLabel
            // 
            this.nevLabel.Location = new System.Drawing.Point(172, 34);
            this.nevLabel.Name = "nevLabel";
            this.nevLabel.Size = new System.Drawing.Size(273, 20);
            this.nevLabel.Text = "Név";
            // 
            // cikkKereses
            // 
            this.cikkKereses.BackColor = System.Drawing.Color.CornflowerBlue;
            this.cikkKereses.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.cikkKereses.Location = new System.Drawing.Point(488, 417);
            this.cikkKereses.Name = "cikkKereses";
            this.cikkKereses.Size = new System.Drawing.Size(147, 35);
            this.cikkKereses.TabIndex = 8;
            this.cikkKereses.Text = "cikk keresés";
            this.cikkKereses.Click += new System.EventHandler(this.cikkKereses_Click);
            // 
            // CikkCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.cikkKereses);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.kodLabel);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.kilepesButton);
            this.Name = "CikkCheck";
            this.Text = "Cikk ellenőrzés";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TarhelyCheck_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TarhelyCheck_Closing);
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TarhelyCheck_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
