/*
 * Lists the items of one tour for picking, filtered by location group and two check boxes, and
 * colours each row. It implements the base list's hooks. A product barcode selects the first
 * matching row and opens the recording screen for it, and choosing a row opens the same screen
 * with its article number. Number key 1 finishes the picking and key 2 assigns an unknown barcode
 * to the selected row's article. The base form reloads the list after every recording.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;

namespace GalbeTro.raktar.kitarolas
{
	/// <summary>
	/// Egy tura (letarolasnal egy csoport, raklapos modban egy raklap) kiszedendo tetelei
	/// (KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA), tarhelycsoportonkent. A termek vonalkodja
	/// (KITAROLAS_GET_TERMEKID_BY_VONALKOD) vagy egy sor kivalasztasa a KitarolasRogzites kepernyot
	/// nyitja. Ismeretlen vonalkod a kivalasztott sor cikkehez rendelheto (Új vonalkód); a Kész
	/// lezarja a kitarolast (KITAROLAS_KESZ).
	/// </summary>
	public class KitarolasTuraTetetelekListaja : VonalkodosTetelLista
	{
		private string turaSzam;
		private string kitarMode;
		private string raklapId;
		/// <summary>
		/// Kept in the same order as the combo box items, so SelectedIndex also indexes this list.
		/// </summary>
		private List<TarhelyCsoportModel> csoportok = new List<TarhelyCsoportModel>();
		/// <summary>
		/// Kept in the same order as the rows of listView1; termekKeres, sorValasztas and
		/// ujVonalkodButton_Click index it with row indexes.
		/// </summary>
		private List<KitarolasTuraTetel> tetelek = new List<KitarolasTuraTetel>();
		private ComboBox csoportComboBox;
		private CheckBox keszletCheckBox;
		private CheckBox kiszedettekCheckBox;
		private Button keszButton;

		public KitarolasTuraTetetelekListaja(string turaSzam, string kitarMode, string raklapId, string nev)
		{
			this.turaSzam = turaSzam;
			this.kitarMode = kitarMode;
			this.raklapId = raklapId;
			this.InitializeComponent();
			// Key 1 runs Kész and key 2 runs Új vonalkód, matching the "1." and "2." on the
			// buttons.
			this.setSzamgombok(this.keszButton_Click, this.ujVonalkodButton_Click);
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
			// The handler is attached only after index 0 is set, so the preselection does not
			// trigger an extra load before loadList runs.
			this.csoportComboBox.SelectedIndexChanged += new System.EventHandler(this.szuro_Changed);
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		protected override void loadList()
		{
			// Group id 0 is sent when no group is selected, for example when the server returned
			// no groups.
			int csoportId = this.csoportComboBox.SelectedIndex < 0 ? 0 : this.csoportok[this.csoportComboBox.SelectedIndex].tarhelyCsoportId;
			// Each check box is sent as a 1/0 flag, and every change to a check box reloads the
			// list through szuro_Changed.
			KitarolasTuraTetelWrapperModel model = Program.getPC().getKitarolasTuraTetelek(this.turaSzam, csoportId,
				this.keszletCheckBox.Checked ? 1 : 0, this.kiszedettekCheckBox.Checked ? 1 : 0, this.kitarMode, this.raklapId);
			// A failed load keeps the previous rows and list, so they stay aligned.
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
				// Colours the row only when all three parts are numbers. For example "255", "200"
				// and "200" give a light red row; otherwise the default background stays.
				if (int.TryParse(t.szinR, out r) && int.TryParse(t.szinG, out g) && int.TryParse(t.szinB, out b))
					item.BackColor = Color.FromArgb(r, g, b);
				this.listView1.Items.Add(item);
			}
		}

		private void szuro_Changed(object sender, EventArgs e)
		{
			this.loadList();
		}

		protected override void termekKeres(string vonalkod)
		{
			// Ismeretlen vonalkodnal (cikkszam "-1") a szoveg a mezoben marad az Új vonalkód gombhoz.
			KitarolasTermekVonalkod termek = Program.getPC().kitarolasGetTermek(vonalkod, this.kitarMode);
			if (termek == null || termek.cikkszam == "-1")
				return;
			for (int i = 0; i < this.tetelek.Count; i++)
			{
				// When several rows share the article number, only the first one opens.
				if (termek.cikkszam.Equals(this.tetelek[i].cikkszam))
				{
					this.listView1.Items[i].Selected = true;
					this.listView1.EnsureVisible(i);
					// The field is cleared before the dialog opens, so it is empty when the form
					// returns to it.
					this.vonalkodTextBox.Text = "";
					this.rogzites(this.tetelek[i], vonalkod);
					return;
				}
			}
			// The product is known but not on this list, and the scanned text stays in the field.
			MessageBox.Show("A termék nem szerepel a listán!");
		}

		private void rogzites(KitarolasTuraTetel tetel, string vonalkod)
		{
			this.rogzites(new KitarolasRogzites(this.turaSzam, this.kitarMode, this.raklapId, tetel, vonalkod));
		}

		protected override void sorValasztas(int index)
		{
			KitarolasTuraTetel t = this.tetelek[index];
			// The article number is passed in place of a scanned barcode, and the recording screen
			// uses it as the product code.
			this.rogzites(t, t.cikkszam);
		}

		protected override List<VonalkodTipus> vonalkodTipusok()
		{
			return Program.getPC().getKitarolasVonalkodTipus();
		}

		protected override string ujVonalkodKuldes(string vonalkod, string cikkszam, string vonalkodTipus)
		{
			return Program.getPC().kitarolasSetUjVonalkod(vonalkod, cikkszam, vonalkodTipus);
		}

		private void ujVonalkodButton_Click(object sender, EventArgs e)
		{
			// The new barcode is the text left in the field, usually by an unknown scan in
			// termekKeres.
			string vonalkod = this.vonalkodTextBox.Text.Trim();
			if (vonalkod.Length == 0 || this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válassza ki a tételt és olvassa be az új vonalkódot!");
				return;
			}
			this.ujVonalkodRogzitese(vonalkod, this.tetelek[this.listView1.SelectedIndices[0]].cikkszam);
		}

		private void keszButton_Click(object sender, EventArgs e)
		{
			// The form closes only when the server confirms the finish; otherwise it stays open
			// and its list is kept.
			if (SzerverValasz.rendben(Program.getPC().kitarolasKesz(this.turaSzam, this.kitarMode, this.raklapId)))
			{
				MessageBox.Show("A kitárolás kész.");
				this.Close();
			}
		}

		/// <summary>
		/// Runs after the base layout has been built, so it only positions the shared controls and
		/// adds the filters and the Kész button.
		/// </summary>
		private void InitializeComponent()
		{
			this.csoportComboBox = new System.Windows.Forms.ComboBox();
			this.keszletCheckBox = new System.Windows.Forms.CheckBox();
			this.kiszedettekCheckBox = new System.Windows.Forms.CheckBox();
			this.keszButton = new System.Windows.Forms.Button();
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
			// vonalkodTextBox, listView1
			// 
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 36);
			this.listView1.Location = new System.Drawing.Point(4, 72);
			this.listView1.Size = new System.Drawing.Size(472, 295);
			this.listView1.TabIndex = 4;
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
			// ujVonalkodButton, kilepesButton
			// 
			this.ujVonalkodButton.Location = new System.Drawing.Point(244, 375);
			this.ujVonalkodButton.TabIndex = 6;
			this.ujVonalkodButton.Click += new System.EventHandler(this.ujVonalkodButton_Click);
			this.kilepesButton.TabIndex = 7;
			// 
			// KitarolasTuraTetetelekListaja
			// 
			this.Controls.Add(this.csoportComboBox);
			this.Controls.Add(this.keszletCheckBox);
			this.Controls.Add(this.kiszedettekCheckBox);
			this.Controls.Add(this.keszButton);
			this.Name = "KitarolasTuraTetetelekListaja";
			this.Text = "Kitárolás tételei";
			this.Load += new System.EventHandler(this.KitarolasTuraTetetelekListaja_Load);
			this.ResumeLayout(false);
		}
	}
}
