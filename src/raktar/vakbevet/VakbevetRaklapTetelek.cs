using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.vonalkodtipus;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;
using GalbeTro.raktar.vakbevet.models;
using Symbol.Barcode2;

namespace GalbeTro.raktar.vakbevet
{
	/// <summary>
	/// Egy vakbevét raklap tetelei (GET_VAKVEBET_RAKLAP_TETELEK). A termek vonalkodja
	/// (VAKBEVET_GET_TERMEK), a nev szerinti kereses vagy egy sor kivalasztasa
	/// (VAKBEVET_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID) a VakbevetRogzites kepernyot nyitja. Ismeretlen
	/// vonalkod egy cikkhez rendelheto (Új vonalkód); a Raklap kész lezarja a raklapot.
	/// </summary>
	public class VakbevetRaklapTetelek : Form
	{
		private string bizonylatId;
		private string raklapId;
		private List<VakbevetRaklapTetel> tetelek = new List<VakbevetRaklapTetel>();
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private ListView listView1;
		private Button keresesButton;
		private Button ujVonalkodButton;
		private Button raklapKeszButton;
		private Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		internal VakbevetRaklapTetelek(string bizonylatId, VakbevetRaklap raklap)
		{
			this.bizonylatId = bizonylatId;
			this.raklapId = raklap.raklapId;
			this.InitializeComponent();
			this.Text = raklap.sorszam + ". raklap: " + raklap.vonalkod;
		}

		private void VakbevetRaklapTetelek_Load(object sender, EventArgs e)
		{
			this.listView1.Columns.Add("Cikkszám", 90, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Név", 190, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Menny.", 70, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Szav. dátum", 110, HorizontalAlignment.Left);
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		private void loadList()
		{
			List<VakbevetRaklapTetel> lista = Program.getPC().getVakbevetRaklapTetelek(this.bizonylatId, this.raklapId);
			if (lista == null)
				return;
			this.tetelek = lista;
			this.listView1.Items.Clear();
			foreach (VakbevetRaklapTetel t in this.tetelek)
			{
				ListViewItem item = new ListViewItem(t.cikkszam);
				item.SubItems.Add(t.nev);
				item.SubItems.Add(t.mennyiseg);
				item.SubItems.Add(t.szavatossagi_datum);
				this.listView1.Items.Add(item);
			}
		}

		private void termekVonalkod(string vonalkod)
		{
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("Adja meg a termék vonalkódját!");
				return;
			}
			// Ismeretlen vonalkodnal (cikkszam "-1") a szoveg a mezoben marad az Új vonalkód gombhoz.
			VakbevetRogzitesTetel termek = Program.getPC().vakbevetGetTermek(vonalkod);
			if (termek == null || termek.cikkszam == "-1")
				return;
			this.vonalkodTextBox.Text = "";
			this.rogzites(termek);
		}

		private void rogzites(VakbevetRogzitesTetel termek)
		{
			if (termek == null)
				return;
			new VakbevetRogzites(this.bizonylatId, this.raklapId, termek).ShowDialog();
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count == 0)
				return;
			VakbevetRaklapTetel t = this.tetelek[this.listView1.SelectedIndices[0]];
			this.rogzites(Program.getPC().vakbevetGetTermekByCikkszamAndPdakid(t.cikkszam, t.pdakId));
		}

		/// <summary>
		/// A nev szerinti keresoben valasztott cikk; null, ha nem valasztottak.
		/// </summary>
		private VakbevetRogzitesSearchCikk cikkKereses()
		{
			VakbevetRogzitesCikkKereses kereses = new VakbevetRogzitesCikkKereses();
			kereses.ShowDialog();
			return kereses.getModel();
		}

		private void keresesButton_Click(object sender, EventArgs e)
		{
			VakbevetRogzitesSearchCikk cikk = this.cikkKereses();
			if (cikk != null)
				this.rogzites(Program.getPC().vakbevetGetTermekByCikkszamAndPdakid(cikk.cikkszam, ""));
		}

		private void ujVonalkodButton_Click(object sender, EventArgs e)
		{
			string vonalkod = this.vonalkodTextBox.Text.Trim();
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("Előbb olvassa be az új vonalkódot!");
				return;
			}
			VakbevetRogzitesSearchCikk cikk = this.cikkKereses();
			if (cikk == null)
				return;
			List<VonalkodTipus> tipusok = Program.getPC().getVakbevetVonalkodTipus();
			if (tipusok == null)
				return;
			VonalkodTipusValasztas valasztas = new VonalkodTipusValasztas(tipusok, vonalkod);
			valasztas.ShowDialog();
			if (valasztas.getTipus() == null)
				return;
			string valasz = Program.getPC().vakbevetSetUjVonalkod(vonalkod, cikk.cikkszam, valasztas.getTipus().id);
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return;
			}
			if (valasz.Length > 0)
			{
				MessageBox.Show(valasz);
				return;
			}
			MessageBox.Show("Az új vonalkód rögzítve.");
			this.vonalkodTextBox.Text = "";
			this.rogzites(Program.getPC().vakbevetGetTermekByCikkszamAndPdakid(cikk.cikkszam, ""));
		}

		private void raklapKeszButton_Click(object sender, EventArgs e)
		{
			string valasz = Program.getPC().vakbevetRaklapKesz(this.bizonylatId, this.raklapId);
			if (valasz == null)
			{
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
				return;
			}
			if (valasz.Length > 0)
			{
				MessageBox.Show(valasz);
				return;
			}
			MessageBox.Show("A raklap kész.");
			this.Close();
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.termekVonalkod(this.vonalkodTextBox.Text.Trim());
			}
		}

		private void barcode21_OnScan(ScanDataCollection scanDataCollection)
		{
			ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Results.SUCCESS)
			{
				this.vonalkodTextBox.Text = scanData.Text;
				this.termekVonalkod(scanData.Text.Trim());
			}
		}

		/// <summary>
		/// A szamgombok csak akkor gyorsgombok, ha nem a vonalkod mezoben gepelnek.
		/// </summary>
		private void VakbevetRaklapTetelek_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
				return;
			}
			if (this.ActiveControl is TextBox)
				return;
			if (e.KeyCode == Keys.Enter && this.ActiveControl == this.listView1)
				this.listView1_DoubleClick(null, null);
			else if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
				this.keresesButton_Click(null, null);
			else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
				this.ujVonalkodButton_Click(null, null);
			else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
				this.raklapKeszButton_Click(null, null);
		}

		private void VakbevetRaklapTetelek_Closing(object sender, CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.keresesButton = new System.Windows.Forms.Button();
			this.ujVonalkodButton = new System.Windows.Forms.Button();
			this.raklapKeszButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 4);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 22);
			this.vonalkodLabel.Text = "Termék vonalkód:";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 28);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 29);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// listView1
			// 
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(4, 64);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 260);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// keresesButton
			// 
			this.keresesButton.BackColor = System.Drawing.Color.Cyan;
			this.keresesButton.Font = Program.getCurrentSmallButtonFont();
			this.keresesButton.Location = new System.Drawing.Point(4, 332);
			this.keresesButton.Name = "keresesButton";
			this.keresesButton.Size = new System.Drawing.Size(232, 35);
			this.keresesButton.TabIndex = 2;
			this.keresesButton.Text = "1. Keresés névre";
			this.keresesButton.Click += new System.EventHandler(this.keresesButton_Click);
			// 
			// ujVonalkodButton
			// 
			this.ujVonalkodButton.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
			this.ujVonalkodButton.Font = Program.getCurrentSmallButtonFont();
			this.ujVonalkodButton.Location = new System.Drawing.Point(244, 332);
			this.ujVonalkodButton.Name = "ujVonalkodButton";
			this.ujVonalkodButton.Size = new System.Drawing.Size(232, 35);
			this.ujVonalkodButton.TabIndex = 3;
			this.ujVonalkodButton.Text = "2. Új vonalkód";
			this.ujVonalkodButton.Click += new System.EventHandler(this.ujVonalkodButton_Click);
			// 
			// raklapKeszButton
			// 
			this.raklapKeszButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.raklapKeszButton.Font = Program.getCurrentSmallButtonFont();
			this.raklapKeszButton.Location = new System.Drawing.Point(4, 375);
			this.raklapKeszButton.Name = "raklapKeszButton";
			this.raklapKeszButton.Size = new System.Drawing.Size(472, 35);
			this.raklapKeszButton.TabIndex = 4;
			this.raklapKeszButton.Text = "3. Raklap kész";
			this.raklapKeszButton.Click += new System.EventHandler(this.raklapKeszButton_Click);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 35);
			this.kilepesButton.TabIndex = 5;
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// VakbevetRaklapTetelek
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.keresesButton);
			this.Controls.Add(this.ujVonalkodButton);
			this.Controls.Add(this.raklapKeszButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "VakbevetRaklapTetelek";
			this.Text = "Raklap tételei";
			this.Load += new System.EventHandler(this.VakbevetRaklapTetelek_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.VakbevetRaklapTetelek_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VakbevetRaklapTetelek_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
