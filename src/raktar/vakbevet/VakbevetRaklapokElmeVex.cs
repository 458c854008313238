/*
 * Lists the pallets that belong to one document id, as fetched through Program.getPC(), and lets a
 * handheld user open, create, find by barcode scan, or print them. loadList fills the raklapok
 * list and the list view in the same order, and the open, scan and selection handlers rely on row
 * index matching list index. Opening or creating a pallet switches the scanner off, shows
 * KitarolasTuraTetetelekListaja modally, then switches the scanner back on and reloads the list.
 * Printing writes each returned label to a local file and sends it to the printer's host with
 * FtpClient.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.models;
using GalbeTro.FTP;
using GalbeTro.raktar.kitarolas;
using GalbeTro.raktar.vakbevet.models;
using Symbol.Barcode2;
using Symbol.Barcode2.Design;
using System.IO;

namespace GalbeTro.raktar.vakbevet
{
    public class VakbevetRaklapokElmeVex : Form
    {
        string bizonylatId = null;
        string bizNev = null;
        string kitarMode = null;
        /// <summary>
        /// Pallets from the last successful loadList, in list view row order. It starts empty, so
        /// getMaxSorszamPlusOne yields "1" if no load has succeeded.
        /// </summary>
        List<VakbevetRaklap> raklapok = new List<VakbevetRaklap>();
        public VakbevetRaklapokElmeVex(string bizonylatId, string bizNev, string kitarMode)
        {
            this.bizonylatId = bizonylatId;
            this.bizNev = bizNev;
            this.kitarMode = kitarMode;
            InitializeComponent();
        }

        #region lokális scanner kezelése

        /// <summary>
        /// Runs on every close, so the scanner is also switched off after nyomtatasButton_Click
        /// closes the form without disabling it first.
        /// </summary>
        private void VakbevetRaklapokElmeVex_Closing(object sender, CancelEventArgs e)
        {
            if (this.barcode21 != null)
            {
                this.barcode21.EnableScanner = false;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches this handler even while the list or
        /// a button has focus.
        /// </summary>
        void VakbevetRaklapokElmeVex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.barcode21.EnableScanner = false;
                this.Close();
            }
        }
        #endregion

        private void VakbevetRaklapokElmeVex_Load(object sender, EventArgs e)
        {
            this.listView1.Columns.Add("Sorszám", 50, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Tételek száma", 60, HorizontalAlignment.Left);
            this.listView1.Columns.Add("Vonalkód", 100, HorizontalAlignment.Left);
            loadList();
            
            ujRaklapButton.Focus();

            int maxWidth = Screen.PrimaryScreen.WorkingArea.Width;
            // Two buttons share each row, with 4 px margins: on a 240 px wide working area, (240 -
            // 12) / 2 = 114.
            int butWitdth = ((Screen.PrimaryScreen.WorkingArea.Width - (2 * 6)) / 2);
            int normalWidthButtonWidth = (maxWidth - (4 * 5)) / 4;
            int smalWidthButtonWidth = (maxWidth - (4 * 4)) / 3;

            int but1Pos = 4;
            
            // New Button
            this.ujRaklapButton.Width = butWitdth;
            this.ujRaklapButton.Location = new Point(but1Pos, this.ujRaklapButton.Location.Y);

            // Print button
            this.nyomtatasButton.Width = butWitdth;
            // Places the print button right of the new-pallet button with the same gap: 4 + 114 +
            // 4 = 122.
            this.nyomtatasButton.Location = new Point(ujRaklapButton.Location.X + this.ujRaklapButton.Width + but1Pos, this.nyomtatasButton.Location.Y);

            // Cancel button
            this.kilepesButton.Width = butWitdth;
            // Same X as the print button; the exit button keeps its designer Y, so it sits on the
            // row below.
            this.kilepesButton.Location = new Point(ujRaklapButton.Location.X + this.ujRaklapButton.Width + but1Pos, this.kilepesButton.Location.Y);

            ujRaklapButton.Font = Program.getCurrentSmallButtonFont();
            kilepesButton.Font = Program.getCurrentButtonFont();
        }

        /// <summary>
        /// If the call returns null, both raklapok and the rows are left as they were. Each row's
        /// background comes from the pallet's szinR, szinG and szinB strings converted to integers.
        /// </summary>
        private void loadList()
        {
            Object obj_BIZONYLAT_OSSZESITO = Program.getPC().getVakbevetRaklapokEW(bizonylatId);
            if (obj_BIZONYLAT_OSSZESITO != null)
            {
                VakbevetRaklapWrapperModel model = (VakbevetRaklapWrapperModel)obj_BIZONYLAT_OSSZESITO;
                raklapok = model.DATA;

                this.listView1.Items.Clear();
                foreach (VakbevetRaklap raklap in raklapok)
                {
                    ListViewItem item = new ListViewItem(raklap.sorszam);
                    item.SubItems.Add(raklap.tetelekSzama);
                    item.SubItems.Add(raklap.vonalkod);
                    item.BackColor = Color.FromArgb(Convert.ToInt32(raklap.szinR), Convert.ToInt32(raklap.szinG), Convert.ToInt32(raklap.szinB));
                    this.listView1.Items.Add(item);
                }
            }
        }

        #region A tétel kiválasztásának folyamata

        /// <summary>
        /// With TwoClick activation, an activated row is opened by calling the key handler with a
        /// null sender and null args.
        /// </summary>
        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            listView1_KeyDown(null, null);
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0) return;

            // The null pair marks an activation; short-circuit evaluation keeps e.KeyCode from
            // being read when e is null. Otherwise only Enter opens the row.
            if ((sender == null && e == null) || e.KeyCode == Keys.Enter)
            {
                string sorszam = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;
                bool megvan = false;
                int index2 = 0;
                int selectedIndex = -1;
                // Finds the row whose sorszam text equals the selected row's. With rows "1", "2",
                // "3" and "2" selected, selectedIndex becomes 1; if numbers repeat, the last match
                // wins.
                foreach (ListViewItem item in this.listView1.Items)
                {
                    if (item.Text.Equals(sorszam))
                    {
                        megvan = true;
                        selectedIndex = index2;
                    }
                    index2++;
                }

                if (selectedIndex > -1)
                {
                    // A pallet whose zartRaklap is "1" is refused with a message; any other value,
                    // including null or empty, is opened.
                    if (raklapok[selectedIndex].zartRaklap != null && raklapok[selectedIndex].zartRaklap.Length > 0 && raklapok[selectedIndex].zartRaklap.Equals("1"))
                    {
                        MessageBox.Show("A raklap zárt!");
                    } else
                    {
                        raklap_id = raklapok[selectedIndex].raklapId;
                        // The scanner is off while the item list is shown and on again afterwards;
                        // the reload picks up changed item counts and colours.
                        barcode21.EnableScanner = false;
                        new KitarolasTuraTetetelekListaja(this.bizonylatId, this.kitarMode, raklap_id, bizNev).ShowDialog();
                        barcode21.EnableScanner = true;
                        loadList();
                    }
                }

            }
        }
        #endregion

        /// <summary>
        /// Id of the pallet last opened or created; nyomtatasButton_Click stores the selected row's
        /// barcode text here instead.
        /// </summary>
        String raklap_id = "";

        #region Új raklap létrehozása

        /// <summary>
        /// Returns the highest sorszam plus one as text. For "1", "4", "2" it gives "5"; for an
        /// empty list -1 becomes 0 and it gives "1". A non-numeric sorszam makes Convert.ToInt32
        /// throw.
        /// </summary>
        public String getMaxSorszamPlusOne()
        {
            int maxKulonbozoTetel = -1;
            foreach (VakbevetRaklap raklap in raklapok)
            {
                if (Convert.ToInt32(raklap.sorszam) > maxKulonbozoTetel)
                {
                    maxKulonbozoTetel = Convert.ToInt32(raklap.sorszam);
                }
            }

            if (maxKulonbozoTetel == -1)
                maxKulonbozoTetel = 0;

            return "" + (maxKulonbozoTetel + 1);
        }

        private void ujRaklapButton_Click(object sender, EventArgs e)
        {
            // An empty reply does nothing. A reply containing "OK" must carry an integer after the
            // first colon, e.g. "OK:123" gives raklap_id "123"; any other reply is shown with code
            // VBR2.
            String result = Program.getPC().UjRaklap(this.bizonylatId, "", getMaxSorszamPlusOne());
            if (result.Length > 0)
            {
                if (result.IndexOf("OK") > -1)
                {
                    string[] split = result.Split(new char[] {':'});
                    bool error = false;

                    if (split.Length == 1)
                    {
                        error = true;
                    }
                    else
                    {
                        try
                        {
                            // Only checks that the id parses; raklap_id keeps the string form.
                            Convert.ToInt32(split[1]);
                        }
                        catch (Exception)
                        {
                            error = true;
                        }
                    }

                    if (error)
                    {
                        MessageBox.Show("Hiba: Az új raklap id lekérdezése közben! Hiba kód: VBR1");
                        return;
                    }
                    
                    raklap_id = split[1];

                    barcode21.EnableScanner = false;
                    new KitarolasTuraTetetelekListaja(this.bizonylatId, this.kitarMode, raklap_id, bizNev).ShowDialog();
                    barcode21.EnableScanner = true;
                    loadList();
                }
                else
                {
                    MessageBox.Show(result + " Hiba kód: VBR2");
                }
            }
        }

        private void ujRaklapButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Up arrow from the new-pallet button moves focus back to the list.
            if (e.KeyCode == Keys.Up)
            {
                this.listView1.Focus();
            }
        }
        
        #endregion

        private void kilepesButton_Click(object sender, EventArgs e)
        {
            this.barcode21.EnableScanner = false;
            this.Close();
        }

        #region Scanner kezelése

        private void barcode21_OnScan(ScanDataCollection scanDataCollection)
        {
            // Only the first scan result is used, and unsuccessful reads are ignored without a
            // message.
            ScanData code = scanDataCollection.GetFirst;
            if (code.Result == Results.SUCCESS)
            {
                int index = 0;
                bool talalat = false;
                // Position in raklapok equals row index because loadList adds rows in list order,
                // so the matching row is selected, focused and scrolled into view.
                foreach (VakbevetRaklap item in raklapok)
                {
                    if (item.vonalkod.Equals(code.Text))
                    {
                        this.listView1.Items[index].Selected = true;
                        this.listView1.Items[index].Focused = true;
                        this.listView1.EnsureVisible(index);
                        talalat = true;
                        break;
                    }
                    index++;
                }
                if (!talalat)
                {
                    MessageBox.Show("A megadott vonalkóddal nem található raklap!");
                }
            }
        }
        #endregion

        private void nyomtatasButton_Click(object sender, EventArgs e)
        {
            // Printing needs a selected row; its third column, the barcode, is what
            // sendPrintRaklap receives.
            if (listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasszon egy tételt!");
                return;
            }

            raklap_id = this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[2].Text;

            List<RakatCimkeNyomtatasModel> cimkek = Program.getPC().sendPrintRaklap(raklap_id);

            // A null list is reported as a network error and the form stays open.
            if (cimkek == null)
            {
                MessageBox.Show("Hálózati hiba, e-erp nem érhető el!");
                return;
            }
            foreach (RakatCimkeNyomtatasModel model in cimkek)
            {
                string cimkeAdat = model.cimkeAdat;
                string celNyomtato = model.celNyomtato;
                string ip = "";
                int port = 21;
                // A target like "printer:2121" splits into host "printer" and port 2121; without a
                // colon the whole text is the host and port stays 21.
                if (celNyomtato.Contains(":"))
                {
                    string[] split = celNyomtato.Split(new char[] { ':' });
                    ip = split[0];
                    port = Convert.ToInt32(split[1]);
                }
                else
                    ip = celNyomtato;

                // A failed check stops the loop, so labels already sent stay sent, the rest are
                // skipped and the form stays open.
                if (!RemoteCommunication.checkIP(ip, port))
                {
                    MessageBox.Show("Nyomtató hiba: Hibás IP cím (" + ip + ") vagy port (" + port + ")!");
                    return;
                }
                String user = model.user;
                String passw = model.passw;
                String fileName = model.fileName;
                String fileExt = model.fileExt;

                String remoteDir = model.remoteDir;
                // A remote directory of a single space is treated as none.
                if (remoteDir == " ") remoteDir = "";

                FtpClient client = new FtpClient(ip, port, user, passw, "*." + fileExt, remoteDir);
                // File.Create overwrites any earlier file of the same name, so each label replaces
                // the previous local copy before it is sent.
                FileStream write = File.Create(fileName + "." + fileExt);

                byte[] info = System.Text.Encoding.UTF8.GetBytes(cimkeAdat);
                write.Write(info, 0, info.Length);
                write.Flush();
                write.Close();

                // The client is built with the pattern "*." plus the label's extension, and
                // GetLocalFiles runs before SendFiles.
                client.GetLocalFiles();
                client.SendFiles();
            }

            // Reached only after every label was sent; the Closing handler then switches the
            // scanner off.
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so only the base disposal runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private global::System.Windows.Forms.ListView listView1;
        private global::System.Windows.Forms.Button ujRaklapButton;
        private global::System.Windows.Forms.Button kilepesButton;
        private global::System.Windows.Forms.Button nyomtatasButton;
        private global::Symbol.Barcode2.Design.Barcode2 barcode21;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new global::System.Windows.Forms.ListView();
            this.ujRaklapButton = new global::System.Windows.Forms.Button();
            this.kilepesButton = new global::System.Windows.Forms.Button();
            this.nyomtatasButton = new global::System.Windows.Forms.Button();
            this.barcode21 = new global::Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Activation = global::System.Windows.Forms.ItemActivation.TwoClick;
            this.listView1.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = global::System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new global::System.Drawing.Point(3, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new global::System.Drawing.Size(632, 181);
            this.listView1.TabIndex = 0;
            this.listView1.View = global::System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new global::System.EventHandler(this.listView1_ItemActivate);
            this.listView1.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // ujRaklapButton
            // 
            this.ujRaklapButton.BackColor = global::System.Drawing.Color.Yellow;
            this.ujRaklapButton.Font = new global::System.Drawing.Font("Arial", 16F, global::System.Drawing.FontStyle.Bold);
            this.ujRaklapButton.Location = new global::System.Drawing.Point(4, 191);
            this.ujRaklapButton.Name = "ujRaklapButton";
            this.ujRaklapButton.Size = new global::System.Drawing.Size(155, 35);
            this.ujRaklapButton.TabIndex = 1;
            this.ujRaklapButton.Text = "Új raklap";
            this.ujRaklapButton.Click += new global::System.EventHandler(this.ujRaklapButton_Click);
            this.ujRaklapButton.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.ujRaklapButton_KeyDown);
            // 
            // kilepesButton
            // 
            this.kilepesButton.BackColor = global::System.Drawing.Color.Red;
            this.kilepesButton.Font = new global::System.Drawing.Font("Arial", 16F, global::System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new global::System.Drawing.Point(165, 232);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new global::System.Drawing.Size(155, 35);
            this.kilepesButton.TabIndex = 3;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new global::System.EventHandler(this.kilepesButton_Click);
            // 
            // nyomtatasButton
            // 
            this.nyomtatasButton.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.nyomtatasButton.Font = new global::System.Drawing.Font("Arial", 16F, global::System.Drawing.FontStyle.Bold);
            this.nyomtatasButton.Location = new global::System.Drawing.Point(165, 191);
            this.nyomtatasButton.Name = "nyomtatasButton";
            this.nyomtatasButton.Size = new global::System.Drawing.Size(155, 35);
            this.nyomtatasButton.TabIndex = 4;
            this.nyomtatasButton.Text = "Nyomtatás";
            this.nyomtatasButton.Click += new global::System.EventHandler(this.nyomtatasButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.Config.DecoderParameters.CODABAR = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODABARParams.ClsiEditing = false;
            this.barcode21.Config.DecoderParameters.CODABARParams.NotisEditing = false;
            this.barcode21.Config.DecoderParameters.CODABARParams.Redundancy = true;
            this.barcode21.Config.DecoderParameters.CODE128 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODE128Params.EAN128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.ISBT128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.Other128 = true;
            this.barcode21.Config.DecoderParameters.CODE128Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.CODE39 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODE39Params.Code32Prefix = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.Concatenation = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.ConvertToCode32 = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.FullAscii = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.CODE39Params.VerifyCheckDigit = false;
            this.barcode21.Config.DecoderParameters.CODE93 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.CODE93Params.Redundancy = false;
            this.barcode21.Config.DecoderParameters.D2OF5 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.D2OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.EAN13 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.EAN8 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.EAN8Params.ConvertToEAN13 = false;
            this.barcode21.Config.DecoderParameters.I2OF5 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.I2OF5Params.ConvertToEAN13 = false;
            this.barcode21.Config.DecoderParameters.I2OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.I2OF5Params.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.I2OF5Params.VerifyCheckDigit = ((global::Symbol.Barcode2.Design.I2OF5.CheckDigitSchemes)(255));
            this.barcode21.Config.DecoderParameters.KOREAN_3OF5 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.KOREAN_3OF5Params.Redundancy = true;
            this.barcode21.Config.DecoderParameters.MSI = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitCount = ((global::Symbol.Barcode2.Design.CheckDigitCounts)(255));
            this.barcode21.Config.DecoderParameters.MSIParams.CheckDigitScheme = ((global::Symbol.Barcode2.Design.CheckDigitSchemes)(255));
            this.barcode21.Config.DecoderParameters.MSIParams.Redundancy = true;
            this.barcode21.Config.DecoderParameters.MSIParams.ReportCheckDigit = false;
            this.barcode21.Config.DecoderParameters.UPCA = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.UPCAParams.Preamble = ((global::Symbol.Barcode2.Design.Preambles)(255));
            this.barcode21.Config.DecoderParameters.UPCAParams.ReportCheckDigit = true;
            this.barcode21.Config.DecoderParameters.UPCE0 = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.DecoderParameters.UPCE0Params.ConvertToUPCA = false;
            this.barcode21.Config.DecoderParameters.UPCE0Params.Preamble = ((global::Symbol.Barcode2.Design.Preambles)(255));
            this.barcode21.Config.DecoderParameters.UPCE0Params.ReportCheckDigit = false;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimDuration = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimMode = ((global::Symbol.Barcode2.Design.AIM_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.AimType = ((global::Symbol.Barcode2.Design.AIM_TYPE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.BeamTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.DPMMode = ((global::Symbol.Barcode2.Design.DPM_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusMode = ((global::Symbol.Barcode2.Design.FOCUS_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.FocusPosition = ((global::Symbol.Barcode2.Design.FOCUS_POSITION)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.IlluminationMode = ((global::Symbol.Barcode2.Design.ILLUMINATION_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCaptureTimeout = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.ImageCompressionTimeout = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.Inverse1DMode = ((global::Symbol.Barcode2.Design.INVERSE1D_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.LinearSecurityLevel = ((global::Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PicklistMode = ((global::Symbol.Barcode2.Design.PICKLIST_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PointerTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.PoorQuality1DMode = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedback = ((global::Symbol.Barcode2.Design.VIEWFINDER_FEEDBACK)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFFeedbackTime = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFMode = ((global::Symbol.Barcode2.Design.VIEWFINDER_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Bottom = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Left = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Right = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.ImagerSpecific.VFPosition.Top = 0;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimDuration = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimMode = ((global::Symbol.Barcode2.Design.AIM_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.AimType = ((global::Symbol.Barcode2.Design.AIM_TYPE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BeamWidth = ((global::Symbol.Barcode2.Design.BEAM_WIDTH)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.BidirRedundancy = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ControlScanLed = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.DBPMode = ((global::Symbol.Barcode2.Design.DBP_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.KlasseEinsEnable = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.LinearSecurityLevel = ((global::Symbol.Barcode2.Design.LINEAR_SECURITY_LEVEL)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.PointerTimer = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterHeight = -1;
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.RasterMode = ((global::Symbol.Barcode2.Design.RASTER_MODE)(255));
            this.barcode21.Config.ReaderParameters.ReaderSpecific.LaserSpecific.ScanLedLogicLevel = ((global::Symbol.Barcode2.Design.DisabledEnabled)(255));
            this.barcode21.Config.ScanParameters.BeepFrequency = 2670;
            this.barcode21.Config.ScanParameters.BeepTime = 200;
            this.barcode21.Config.ScanParameters.CodeIdType = ((global::Symbol.Barcode2.Design.CodeIdTypes)(255));
            this.barcode21.Config.ScanParameters.LedTime = 3000;
            this.barcode21.Config.ScanParameters.ScanType = ((global::Symbol.Barcode2.Design.SCANTYPES)(255));
            this.barcode21.Config.ScanParameters.WaveFile = "";
            this.barcode21.DeviceType = ((global::Symbol.Barcode2.DEVICETYPES)(255));
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new global::Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // VakbevetRaklapokElmeVex
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new global::System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.nyomtatasButton);
            this.Controls.Add(this.kilepesButton);
            this.Controls.Add(this.ujRaklapButton);
            this.Controls.Add(this.listView1);
            this.KeyPreview = true;
            this.Name = "VakbevetRaklapokElmeVex";
            this.Text = "Kitárolás raklapok";
            this.TopMost = true;
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new global::System.EventHandler(this.VakbevetRaklapokElmeVex_Load);
            this.Closing += new global::System.ComponentModel.CancelEventHandler(this.VakbevetRaklapokElmeVex_Closing);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.VakbevetRaklapokElmeVex_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
