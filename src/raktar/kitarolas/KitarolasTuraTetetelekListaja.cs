using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.raktar.kitarolas.vonalkodtipus;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;
using Symbol.Barcode2;

namespace GalbeTro.raktar.kitarolas
{
	/// <summary>
	/// Egy tura (letarolasnal egy csoport, raklapos modban egy raklap) kiszedendo tetelei
	/// (KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA), tarhelycsoportonkent. A termek vonalkodja
	/// (KITAROLAS_GET_TERMEKID_BY_VONALKOD) vagy egy sor kivalasztasa a KitarolasRogzites kepernyot
	/// nyitja. Ismeretlen vonalkod a kivalasztott sor cikkehez rendelheto (Új vonalkód); a Kész
	/// lezarja a kitarolast (KITAROLAS_KESZ).
	/// </summary>
	public class KitarolasTuraTetetelekListaja : Form
	{
		private string turaSzam;
		private string kitarMode;
		private string raklapId;
		private List<TarhelyCsoportModel> csoportok = new List<TarhelyCsoportModel>();
		private List<KitarolasTuraTetel> tetelek = new List<KitarolasTuraTetel>();
		private ComboBox csoportComboBox;
		private CheckBox keszletCheckBox;
		private CheckBox kiszedettekCheckBox;
		private TextBox vonalkodTextBox;
		private ListView listView1;
		private Button keszButton;
		private Button ujVonalkodButton;
		private Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public KitarolasTuraTetetelekListaja(string turaSzam, string kitarMode, string raklapId, string nev)
		{
			this.turaSzam = turaSzam;
			this.kitarMode = kitarMode;
			this.raklapId = raklapId;
			this.InitializeComponent();
			this.Text = turaSzam + " " + nev;
		}

		private void KitarolasTuraTetetelekListaja_Load(object sender, EventArgs e)
		{
			this.listView1.Columns.Add("Cikkszám", 80, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Név", 170, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Menny.", 60, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Kiszedett", 70, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Tárhely", 80, HorizontalAlignment.Left);

			List<TarhelyCsoportModel> lista = Program.getPC().getKitarolasTuraTarhelyCsoport(this.turaSzam, this.kitarMode);
			if (lista != null)
				this.csoportok = lista;
			foreach (TarhelyCsoportModel cs in this.csoportok)
				this.csoportComboBox.Items.Add(cs.nev);
			if (this.csoportComboBox.Items.Count > 0)
				this.csoportComboBox.SelectedIndex = 0;
			this.csoportComboBox.SelectedIndexChanged += new System.EventHandler(this.szuro_Changed);
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		private void loadList()
		{
			int csoportId = this.csoportComboBox.SelectedIndex < 0 ? 0 : this.csoportok[this.csoportComboBox.SelectedIndex].tarhelyCsoportId;
			KitarolasTuraTetelWrapperModel model = Program.getPC().getKitarolasTuraTetelek(this.turaSzam, csoportId,
				this.keszletCheckBox.Checked ? 1 : 0, this.kiszedettekCheckBox.Checked ? 1 : 0, this.kitarMode, this.raklapId);
			if (model == null || model.DATA == null)
				return;
			this.tetelek = model.DATA;
			this.listView1.Items.Clear();
			foreach (KitarolasTuraTetel t in this.tetelek)
			{
				ListViewItem item = new ListViewItem(t.cikkszam);
				item.SubItems.Add(t.nev);
				item.SubItems.Add(t.mennyiseg);
				item.SubItems.Add(t.kiszedettMennyiseg);
				item.SubItems.Add(t.tarhely);
				int r, g, b;
				if (int.TryParse(t.szinR, out r) && int.TryParse(t.szinG, out g) && int.TryParse(t.szinB, out b))
					item.BackColor = Color.FromArgb(r, g, b);
				this.listView1.Items.Add(item);
			}
		}

		private void szuro_Changed(object sender, EventArgs e)
		{
			this.loadList();
		}

		private void termekVonalkod(string vonalkod)
		{
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("Adja meg a termék vonalkódját!");
				return;
			}
			// Ismeretlen vonalkodnal (cikkszam "-1") a szoveg a mezoben marad az Új vonalkód gombhoz.
			KitarolasTermekVonalkod termek = Program.getPC().kitarolasGetTermek(vonalkod, this.kitarMode);
			if (termek == null || termek.cikkszam == "-1")
				return;
			for (int i = 0; i < this.tetelek.Count; i++)
			{
				if (termek.cikkszam.Equals(this.tetelek[i].cikkszam))
				{
					this.listView1.Items[i].Selected = true;
					this.listView1.EnsureVisible(i);
					this.vonalkodTextBox.Text = "";
					this.rogzites(this.tetelek[i], vonalkod);
					return;
				}
			}
			MessageBox.Show("A termék nem szerepel a listán!");
		}

		private void rogzites(KitarolasTuraTetel tetel, string vonalkod)
		{
			new KitarolasRogzites(this.turaSzam, this.kitarMode, this.raklapId, tetel, vonalkod).ShowDialog();
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count == 0)
				return;
			KitarolasTuraTetel t = this.tetelek[this.listView1.SelectedIndices[0]];
			this.rogzites(t, t.cikkszam);
		}

		private void ujVonalkodButton_Click(object sender, EventArgs e)
		{
			string vonalkod = this.vonalkodTextBox.Text.Trim();
			if (vonalkod.Length == 0 || this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válassza ki a tételt és olvassa be az új vonalkódot!");
				return;
			}
			KitarolasTuraTetel t = this.tetelek[this.listView1.SelectedIndices[0]];
			List<VonalkodTipus> tipusok = Program.getPC().getKitarolasVonalkodTipus();
			if (tipusok == null)
				return;
			VonalkodTipusValasztas valasztas = new VonalkodTipusValasztas(tipusok, vonalkod);
			valasztas.ShowDialog();
			if (valasztas.getTipus() == null)
				return;
			string valasz = Program.getPC().kitarolasSetUjVonalkod(vonalkod, t.cikkszam, valasztas.getTipus().id);
			if (valasz == null)
				MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
			else if (valasz.Length > 0)
				MessageBox.Show(valasz);
			else
			{
				MessageBox.Show("Az új vonalkód rögzítve.");
				this.vonalkodTextBox.Text = "";
			}
		}

		private void keszButton_Click(object sender, EventArgs e)
		{
			string valasz = Program.getPC().kitarolasKesz(this.turaSzam, this.kitarMode, this.raklapId);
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
			MessageBox.Show("A kitárolás kész.");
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
		private void KitarolasTuraTetetelekListaja_KeyDown(object sender, KeyEventArgs e)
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
				this.keszButton_Click(null, null);
			else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
				this.ujVonalkodButton_Click(null, null);
		}

		private void KitarolasTuraTetetelekListaja_Closing(object sender, CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.csoportComboBox = new System.Windows.Forms.ComboBox();
			this.keszletCheckBox = new System.Windows.Forms.CheckBox();
			this.kiszedettekCheckBox = new System.Windows.Forms.CheckBox();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.keszButton = new System.Windows.Forms.Button();
			this.ujVonalkodButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// csoportComboBox
			// 
			this.csoportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.csoportComboBox.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.csoportComboBox.Location = new System.Drawing.Point(4, 4);
			this.csoportComboBox.Name = "csoportComboBox";
			this.csoportComboBox.Size = new System.Drawing.Size(200, 27);
			this.csoportComboBox.TabIndex = 1;
			// 
			// keszletCheckBox
			// 
			this.keszletCheckBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			this.keszletCheckBox.Location = new System.Drawing.Point(210, 4);
			this.keszletCheckBox.Name = "keszletCheckBox";
			this.keszletCheckBox.Size = new System.Drawing.Size(130, 27);
			this.keszletCheckBox.TabIndex = 2;
			this.keszletCheckBox.Text = "Készletfigyelés";
			this.keszletCheckBox.CheckedChanged += new System.EventHandler(this.szuro_Changed);
			// 
			// kiszedettekCheckBox
			// 
			this.kiszedettekCheckBox.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
			this.kiszedettekCheckBox.Location = new System.Drawing.Point(345, 4);
			this.kiszedettekCheckBox.Name = "kiszedettekCheckBox";
			this.kiszedettekCheckBox.Size = new System.Drawing.Size(131, 27);
			this.kiszedettekCheckBox.TabIndex = 3;
			this.kiszedettekCheckBox.Text = "Kiszedettek is";
			this.kiszedettekCheckBox.CheckedChanged += new System.EventHandler(this.szuro_Changed);
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 36);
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
			this.listView1.Location = new System.Drawing.Point(4, 72);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 295);
			this.listView1.TabIndex = 4;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// keszButton
			// 
			this.keszButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.keszButton.Font = Program.getCurrentButtonFont();
			this.keszButton.Location = new System.Drawing.Point(4, 375);
			this.keszButton.Name = "keszButton";
			this.keszButton.Size = new System.Drawing.Size(232, 35);
			this.keszButton.TabIndex = 5;
			this.keszButton.Text = "1. Kész";
			this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
			// 
			// ujVonalkodButton
			// 
			this.ujVonalkodButton.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
			this.ujVonalkodButton.Font = Program.getCurrentSmallButtonFont();
			this.ujVonalkodButton.Location = new System.Drawing.Point(244, 375);
			this.ujVonalkodButton.Name = "ujVonalkodButton";
			this.ujVonalkodButton.Size = new System.Drawing.Size(232, 35);
			this.ujVonalkodButton.TabIndex = 6;
			this.ujVonalkodButton.Text = "2. Új vonalkód";
			this.ujVonalkodButton.Click += new System.EventHandler(this.ujVonalkodButton_Click);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 35);
			this.kilepesButton.TabIndex = 7;
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// KitarolasTuraTetetelekListaja
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.csoportComboBox);
			this.Controls.Add(this.keszletCheckBox);
			this.Controls.Add(this.kiszedettekCheckBox);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.keszButton);
			this.Controls.Add(this.ujVonalkodButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "KitarolasTuraTetetelekListaja";
			this.Text = "Kitárolás tételei";
			this.Load += new System.EventHandler(this.KitarolasTuraTetetelekListaja_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.KitarolasTuraTetetelekListaja_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KitarolasTuraTetetelekListaja_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
