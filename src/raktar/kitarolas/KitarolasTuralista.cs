/*
 * Shows a list of Tura records taken from Program.getPC().getKitarolasTuralista() and opens a
 * detail dialog for the row the user picks. Program.WMElmevexMode() decides the header texts and
 * which dialog opens. The two boxes at the top search the list, one by the first column and one by
 * the name column. A barcode scan fills the name box and runs the same name search. The scanner is
 * switched off while a child dialog is open and switched back on afterwards. prevX carries the
 * name-search position from one call to the next, and nevTextBox_TextChanged resets it.
 */
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.raktar.vakbevet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Symbol.Barcode2;

namespace GalbeTro.raktar.kitarolas
{
    public class KitarolasTuralista : Form
    {
        private TextBox bizonylatSzamTextBox;
        private TextBox nevTextBox;
        private ListView listView1;
        private Button kivalasztButton;
        private Button kilepesButton;
        // Visual Scanner Component
        private Symbol.Barcode2.Design.Barcode2 barcode21;
        /// <summary>
        /// Container for calling Dispose on child controls
        /// </summary>
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region " Windows Form Designer generated code "
        private void InitializeComponent()
        {
            this.bizonylatSzamTextBox = new System.Windows.Forms.TextBox();
            this.nevTextBox = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.kilepesButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // bizonylatSzamTextBox
            // 
            this.bizonylatSzamTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.bizonylatSzamTextBox.Location = new System.Drawing.Point(3, 3);
            this.bizonylatSzamTextBox.Name = "bizonylatSzamTextBox";
            this.bizonylatSzamTextBox.Size = new System.Drawing.Size(141, 23);
            this.bizonylatSzamTextBox.TabIndex = 0;
            this.bizonylatSzamTextBox.Text = "Túraszám";
            this.bizonylatSzamTextBox.GotFocus += new System.EventHandler(this.bizonylatSzamTextBox_GotFocus);
            this.bizonylatSzamTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bizonylatSzamTextBox_KeyDown);
            this.bizonylatSzamTextBox.LostFocus += new System.EventHandler(this.bizonylatSzamTextBox_LostFocus);
            // 
            // nevTextBox
            // 
            this.nevTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.nevTextBox.Location = new System.Drawing.Point(150, 3);
            this.nevTextBox.Name = "nevTextBox";
            this.nevTextBox.Size = new System.Drawing.Size(165, 23);
            this.nevTextBox.TabIndex = 1;
            this.nevTextBox.Text = "Név";
            this.nevTextBox.TextChanged += new System.EventHandler(this.nevTextBox_TextChanged);
            this.nevTextBox.GotFocus += new System.EventHandler(this.nevTextBox_GotFocus);
            this.nevTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nevTextBox_KeyDown);
            this.nevTextBox.LostFocus += new System.EventHandler(this.nevTextBox_LostFocus);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(3, 32);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(632, 193);
            this.listView1.TabIndex = 2;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kivalasztButton.Location = new System.Drawing.Point(5, 417);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(157, 35);
            this.kivalasztButton.TabIndex = 3;
            this.kivalasztButton.Text = "kiválaszt";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // kilepesButton
            // 
            this.kilepesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(168, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(147, 35);
            this.kilepesButton.TabIndex = 4;
            this.kilepesButton.Text = "kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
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
            // KitarolasTuralista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.kilepesButton);
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.nevTextBox);
            this.Controls.Add(this.bizonylatSzamTextBox);
            this.KeyPreview = true;
            this.Name = "KitarolasTuralista";
            this.Text = "KitarolasTuralista";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.KitarolasTuralista_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KitarolasTuralista_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion

        // Local Data Members
        private List<Tura> turak;
        /// <summary>
        /// Placeholder text of the first box and header of the first column. The focus handlers
        /// compare the box text against it, so it must equal the text the constructor puts in the
        /// box.
        /// </summary>
        private String name;
        /// <summary>
        /// Header of the third column, which holds the value kivalaszt passes on as tarhely.
        /// </summary>
        private String name2;
        /// <summary>
        /// Row index of the last name-search match, so the next search starts after it. A value of
        /// -1 starts the search from the first row.
        /// </summary>
        private int prevX = -1;

        public KitarolasTuralista()
        {
            InitializeComponent();          
            // The mode is checked once here, and name and name2 are fixed for the life of the
            // form.
            if (Program.WMElmevexMode())
            {
                this.Text = "Kitárolás Rendeléslista";
                name = "Biz. ID";
                bizonylatSzamTextBox.Text = name;
                name2 = "Csoportszám";
            }
            else
            {
                name = "Túraszám";
                name2 = "Tárhely";
                bizonylatSzamTextBox.Text = name;
            }
        }

        private void bizonylatSzamTextBox_GotFocus(object sender, EventArgs e)
        {
            // The box is cleared only when it still shows the exact placeholder, so text the user
            // typed is kept.
            if (bizonylatSzamTextBox.Text.Equals(name))
            {
                bizonylatSzamTextBox.Text = "";
            }           
        }

        private void bizonylatSzamTextBox_LostFocus(object sender, EventArgs e)
        {
            if (bizonylatSzamTextBox.Text.Length == 0)
            {
                bizonylatSzamTextBox.Text = name;
            }            
        }

        private void nevTextBox_GotFocus(object sender, EventArgs e)
        {
            // The literal "Név" must match the placeholder set in the designer and restored in
            // nevTextBox_LostFocus.
            if (nevTextBox.Text.Equals("Név"))
            {
                nevTextBox.Text = "";
            }      
        }

        private void nevTextBox_LostFocus(object sender, EventArgs e)
        {
            if (nevTextBox.Text.Length == 0)
            {
                nevTextBox.Text = "Név";
            }            
        }

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            // The scanner is switched off before the form closes.
            this.barcode21.EnableScanner = false;
            this.Close();
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            kivalaszt();
        }

        private void kivalaszt()
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
                return;
            }
            String turaSzam = listView1.Items[listView1.SelectedIndices[0]].Text;
            // SubItems[2] is the third column. Rows built by loadList have four columns, so the
            // index is always present.
            String tarhely = listView1.Items[listView1.SelectedIndices[0]].SubItems[2].Text;
            bool invalidated = false;
            if (Program.WMElmevexMode())
            {
                // Turning the scanner off around ShowDialog keeps scans from reaching
                // barcode21_OnScan while the child dialog is open. In this mode the list is not
                // reloaded after the dialog closes.
                barcode21.EnableScanner = false;
                new VakbevetRaklapokElmeVex(turaSzam, tarhely, "").ShowDialog();
                this.barcode21.EnableScanner = true;
            }
            else
            {
                try
                {
                    barcode21.EnableScanner = false;
                    new KitarolasTuraTetetelekListaja(turaSzam, "", "", tarhely).ShowDialog();
                    barcode21.EnableScanner = true;

                }
                catch (ObjectDisposedException)
                {// Do nothing -- this is okay and we deal with it below
                    invalidated = true;		// This window was disposed.
                }
                // The list is reloaded so changes made in the dialog show up. The reload is
                // skipped when ShowDialog threw ObjectDisposedException.
                if (!invalidated)
                {
                    loadList();
                }
            }
        }
        private void loadList()
        {
            object o = Program.getPC().getKitarolasTuralista();
            // A null result leaves both turak and the rows on screen unchanged.
            if (o != null)
            {
                this.turak = (List<Tura>)o;

                this.listView1.Items.Clear();
                foreach (Tura t in turak)
                {
                    ListViewItem itm = new ListViewItem(t.turaSzam);
                    itm.SubItems.Add(t.turaNev);
                    itm.SubItems.Add(t.tarhely);                    
                    itm.SubItems.Add(t.kiszDatum);
                    // Color.FromArgb throws if any converted component is outside 0 to 255.
                    itm.BackColor = Color.FromArgb(Convert.ToInt32(t.szinR), Convert.ToInt32(t.szinG), Convert.ToInt32(t.szinB));
                    this.listView1.Items.Add(itm);               
                }
            }
        }

        private void KitarolasTuralista_Load(object sender, EventArgs e)
        {
            if (Program.WMElmevexMode())
            {
                // The columns are added at run time because their headers depend on the mode. With
                // width 0 the ID column is hidden, but its text is still what kivalaszt and the
                // first search box read.
                this.listView1.Columns.Add(name, 0, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Név", 195, HorizontalAlignment.Left);
                this.listView1.Columns.Add(name2, 80, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Kisz.dátuma", 80, HorizontalAlignment.Left);
            }
            else
            {
                this.listView1.Columns.Add(name, 60, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Név", 80, HorizontalAlignment.Left);
                this.listView1.Columns.Add(name2, 40, HorizontalAlignment.Left);
                this.listView1.Columns.Add("Kisz.dátuma", 80, HorizontalAlignment.Left);
            }
            loadList();
            this.listView1.Focus();

            // Two equal widths fill the screen with 4-pixel gaps. For a working width of 640: (640
            // - 12) / 2 = 314. The left control sits at x = 4 and the right one at 4 + 314 + 4 =
            // 322, so it ends at 636.
            int textBoxWidth = (Screen.PrimaryScreen.WorkingArea.Width -4 * 3)/2;
            int padding = 4;

            this.bizonylatSzamTextBox.Width = textBoxWidth;
            this.bizonylatSzamTextBox.Location = new Point(padding, bizonylatSzamTextBox.Location.Y);
            this.nevTextBox.Width = textBoxWidth;
            this.nevTextBox.Location = new Point(bizonylatSzamTextBox.Location.X + bizonylatSzamTextBox.Width + padding, nevTextBox.Location.Y);
            this.kivalasztButton.Width = textBoxWidth;
            this.kivalasztButton.Location = new Point(padding, this.kivalasztButton.Location.Y);
            this.kilepesButton.Width = textBoxWidth;
            this.kilepesButton.Location = new Point(kivalasztButton.Location.X + kivalasztButton.Width + padding, kilepesButton.Location.Y);

            this.kivalasztButton.Font = Program.getCurrentButtonFont();
            this.kilepesButton.Font = Program.getCurrentButtonFont();
        }

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            kivalaszt();
        }

        private void bizonylatSzamTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The first-column search is case-sensitive and matches any substring. The loop
                // does not stop at the first hit: it marks each matching row selected, and
                // foundIndex ends at the last match, which is the row scrolled into view.
                if (bizonylatSzamTextBox.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert kell megadni");
                    return;
                }
                String search = bizonylatSzamTextBox.Text;
                bool found = false;
                int ciklus = 0, foundIndex = -1;
                this.listView1.SelectedItems.Clear();
                foreach (ListViewItem itm in listView1.Items)
                {    
                    if (itm.SubItems[0].Text.Contains(search))
                    {
                        this.listView1.Focus();
                        itm.Selected = true;
                        itm.Focused = true;
                        found = true;
                        foundIndex = ciklus;
                    }
                    ciklus++;
                }
                if (foundIndex > -1)
                {
                    listView1.EnsureVisible(foundIndex);
                }
                if (!found)
                {
                    MessageBox.Show("Nincs találat");
                }

                // Focus goes back to the box so another search can be typed straight away.
                this.bizonylatSzamTextBox.Focus();
            }
        }

        private void nevTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                searchVonalkod();
            }
        }

        /// <summary>
        /// Matches any part of the name column, ignoring case, and stops at the first match after
        /// prevX, so pressing Enter again moves to the next match. Example with 5 rows and matches
        /// at rows 1 and 4: the first call finds row 1 and sets prevX = 1. The second call finds
        /// row 4, and since ciklus is 4, which is at least rows - 1, prevX goes back to -1. The
        /// third call finds row 1 again. When nothing matches, ciklus ends at rows and prevX also
        /// resets.
        /// </summary>
        private void searchVonalkod()
        {
            if (nevTextBox.Text.Length < 3)
            {
                MessageBox.Show("Minimum 3 karaktert kell megadni");
                return;
            }
            String search = nevTextBox.Text.ToLower();
            bool found = false;
            int ciklus = 0, rows = listView1.Items.Count, foundIndex = -1;
            this.listView1.SelectedItems.Clear();
            foreach (ListViewItem itm in listView1.Items)
            {    
                if (itm.SubItems[1].Text.ToLower().Contains(search)
                    && ciklus > prevX)
                {
                    this.listView1.Focus();
                    itm.Selected = true;
                    itm.Focused = true;
                    found = true;
                    foundIndex = ciklus;
                    prevX = ciklus;
                    break;
                }
                ciklus++;
            }
            if (ciklus >= rows - 1)
                prevX = -1;
            if (foundIndex > -1)
            {
                listView1.EnsureVisible(foundIndex);
            }
            if (!found)
            {
                MessageBox.Show("Nincs találat");
            }

            this.nevTextBox.Focus();
        }

        private void KitarolasTuralista_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Escape reaches the form even when a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.barcode21.EnableScanner = false;
                this.Close();
            }
        }

        private void nevTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any edit restarts the name search at the top. This includes the text set by a scan,
            // so each scan searches from the first row.
            prevX = -1;
        }

        private void barcode21_OnScan(ScanDataCollection scanDataCollection)
        {
            // Only the first entry of the collection is used, and results other than SUCCESS are
            // ignored.
            ScanData scanData = scanDataCollection.GetFirst;
            if (scanData.Result == Results.SUCCESS)
            {
                nevTextBox.Text = scanData.Text;
                searchVonalkod();
            }
        }
    }
}
