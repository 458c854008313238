/*
 * Records stock-count quantities for one storage location. A barcode or article-number search,
 * started by Enter or a scan, sends the count, type, location and other constructor values to the
 * server, while the name search sends only the text. listaToltes shows the results and keeps
 * cikkek in row order. Recording parses the quantity, asks the server about packaging, asks the
 * user if packaging exists, then sends leltarRogzites; on success the search and list are cleared
 * for the next product. The constructor values stay fixed for the life of the form and go into
 * every recording call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GalbeTro.Leltar.Leltar.models;

namespace GalbeTro.Leltar.Leltar
{
	/// <summary>
	/// Leltar rogzitese egy tarhelyen: a termek vonalkod vagy cikkszam alapjan (Enter vagy
	/// olvasas), illetve nev szerint keresheto; a talalatok kozul a kijelolt termekre a beirt
	/// mennyiseg Enterre rogzul (goengyoleg kerdessel, ha a termekhez tartozik). Az eredmenyt
	/// LBMessageBox mutatja.
	/// </summary>
	public class LeltarRogzites : Form
	{
		private Label keresesLabel;
		private TextBox keresesTextBox;
		private ListView cikkListView;
		private ColumnHeader cikkszamColumn;
		private ColumnHeader nevColumn;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private Button nevKeresesButton;
		private Button rogzitButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		private string leltarAzonosito;
		private string leltarTipus;
		private string tarhely;
		private string bfId;
		private string egyseg;
		private string eredetiTip;
		/// <summary>
		/// In the same order as the rows of cikkListView, so the selected index finds its item;
		/// only listaToltes sets it.
		/// </summary>
		private List<LeltarCikk> cikkek;

		public LeltarRogzites(string leltarAzonosito, string leltarTipus, string tarhely, string bfId, string egyseg, string eredetiTip)
		{
			this.leltarAzonosito = leltarAzonosito;
			this.leltarTipus = leltarTipus;
			this.tarhely = tarhely;
			this.bfId = bfId;
			this.egyseg = egyseg;
			this.eredetiTip = eredetiTip;
			this.InitializeComponent();
			// Must come after InitializeComponent, which creates the label; the unit is shown so
			// the user knows what to type.
			this.mennyisegLabel.Text = "Mennyiség (" + egyseg + ", enter):";
		}

		public void setTitle(string title)
		{
			this.Text = title;
		}

		private void kereses()
		{
			// Empty text shows a message and makes no server call.
			if (this.keresesTextBox.Text.Length == 0)
			{
				MessageBox.Show("Adjon meg vonalkódot vagy cikkszámot!");
				return;
			}
			LeltarCikkWrapperModel talalat = Program.getPC().getLeltarRogzitesKeresesVonalkodVagyCikkszam(this.leltarAzonosito, this.leltarTipus, this.tarhely, this.keresesTextBox.Text, this.bfId, this.eredetiTip);
			// A missing reply becomes a null list, which clears the results and returns focus to
			// the search box.
			this.listaToltes(talalat == null ? null : talalat.DATA);
		}

		private void nevKeresesButton_Click(object sender, EventArgs e)
		{
			this.listaToltes(Program.getPC().getLeltarCikkKeresesNevSzerint(this.keresesTextBox.Text));
		}

		/// <summary>
		/// A talalatok a listaba; az elso kijelolve, es a mennyiseg kovetkezik. null: ures lista,
		/// ujra a kereses.
		/// </summary>
		private void listaToltes(List<LeltarCikk> lista)
		{
			this.cikkek = lista;
			this.cikkListView.Items.Clear();
			this.mennyisegTextBox.Text = "";
			// Null means there is nothing to show: the text is selected so the next entry replaces
			// it.
			if (lista == null)
			{
				this.keresesTextBox.SelectAll();
				this.keresesTextBox.Focus();
				return;
			}
			foreach (LeltarCikk cikk in lista)
			{
				ListViewItem item = new ListViewItem(cikk.id);
				item.SubItems.Add(cikk.nev);
				this.cikkListView.Items.Add(item);
			}
			// The first row is selected so that Enter in the quantity box records it without
			// touching the list.
			this.cikkListView.Items[0].Selected = true;
			this.cikkListView.Items[0].Focused = true;
			this.mennyisegTextBox.Focus();
		}

		private void rogzites()
		{
			if (this.cikkListView.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb keressen egy terméket!");
				return;
			}
			double menny;
			// A comma is turned into a point and the text is parsed with the invariant culture, so
			// "2,5" gives 2.5 and "1e3" gives 1000. A value with thousands separators such as
			// "1.000,5" becomes "1.000.5" and is rejected.
			if (!double.TryParse(this.mennyisegTextBox.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out menny))
			{
				MessageBox.Show("Hibás mennyiség!");
				return;
			}
			LeltarCikk cikk = this.cikkek[this.cikkListView.SelectedIndices[0]];
			// Sent in invariant form whatever the device culture, so 2.5 goes out as "2.5".
			string mennyiseg = menny.ToString(CultureInfo.InvariantCulture);
			// "NEM", vagy "IGEN:<darab>", ha a termekhez goengyoleg tartozik; null: a vizsgalat
			// nem sikerult, nincs rogzites.
			string gongyoleg = Program.getPC().leltarVanGongyoleg(cikk.id, mennyiseg);
			if (gongyoleg == null)
			{
				return;
			}
			bool kellGongyoleg = false;
			// For a reply of "IGEN:12", Split(':')[1] gives "12", shown in the question; Yes is
			// the default button.
			if (gongyoleg.StartsWith("IGEN:"))
			{
				kellGongyoleg = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + gongyoleg.Split(':')[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}
			// On success the search is cleared for the next product; on failure the list and
			// quantity stay, so the user can retry.
			if (Program.getPC().leltarRogzites(this.leltarAzonosito, this.leltarTipus, this.tarhely, this.bfId, this.egyseg, cikk.id, mennyiseg, "", this.eredetiTip, "", "", kellGongyoleg))
			{
				this.keresesTextBox.Text = "";
				this.listaToltes(null);
			}
		}

		private void keresesTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.kereses();
			}
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.rogzites();
			}
		}

		private void rogzitButton_Click(object sender, EventArgs e)
		{
			this.rogzites();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void LeltarRogzites_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			// A good read takes the same path as Enter in the search box; failed reads are
			// ignored.
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.keresesTextBox.Text = scanData.Text;
				this.kereses();
			}
		}

		private void LeltarRogzites_Load(object sender, EventArgs e)
		{
			// The button fonts are set here, at Load, replacing the fonts set in
			// InitializeComponent.
			this.nevKeresesButton.Font = Program.getCurrentButtonFont();
			this.rogzitButton.Font = Program.getCurrentButtonFont();
			this.visszaButton.Font = Program.getCurrentButtonFont();
			this.keresesTextBox.Focus();
		}

		private void LeltarRogzites_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The scanner is turned off on every close path, whether by Escape or the button.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.keresesLabel = new System.Windows.Forms.Label();
			this.keresesTextBox = new System.Windows.Forms.TextBox();
			this.cikkListView = new System.Windows.Forms.ListView();
			this.cikkszamColumn = new System.Windows.Forms.ColumnHeader();
			this.nevColumn = new System.Windows.Forms.ColumnHeader();
			this.mennyisegLabel = new System.Windows.Forms.Label();
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.nevKeresesButton = new System.Windows.Forms.Button();
			this.rogzitButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// keresesLabel
			// 
			this.keresesLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.keresesLabel.Location = new System.Drawing.Point(4, 4);
			this.keresesLabel.Size = new System.Drawing.Size(472, 24);
			this.keresesLabel.Text = "Vonalkód, cikkszám (enter) vagy név:";
			// 
			// keresesTextBox
			// 
			this.keresesTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.keresesTextBox.Location = new System.Drawing.Point(4, 30);
			this.keresesTextBox.Name = "keresesTextBox";
			this.keresesTextBox.Size = new System.Drawing.Size(472, 35);
			this.keresesTextBox.TabIndex = 0;
			this.keresesTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.keresesTextBox_KeyDown);
			// 
			// cikkListView
			// 
			this.cikkListView.Columns.Add(this.cikkszamColumn);
			this.cikkListView.Columns.Add(this.nevColumn);
			this.cikkListView.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.cikkListView.FullRowSelect = true;
			this.cikkListView.HideSelection = false;
			this.cikkListView.MultiSelect = false;
			this.cikkListView.Location = new System.Drawing.Point(4, 70);
			this.cikkListView.Name = "cikkListView";
			this.cikkListView.Size = new System.Drawing.Size(472, 180);
			this.cikkListView.TabIndex = 1;
			this.cikkListView.View = System.Windows.Forms.View.Details;
			this.cikkszamColumn.Text = "Cikkszám";
			this.cikkszamColumn.Width = 150;
			this.nevColumn.Text = "Név";
			this.nevColumn.Width = 318;
			// 
			// mennyisegLabel
			// 
			this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.mennyisegLabel.Location = new System.Drawing.Point(4, 256);
			this.mennyisegLabel.Size = new System.Drawing.Size(472, 24);
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mennyisegTextBox.Location = new System.Drawing.Point(4, 282);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(472, 35);
			this.mennyisegTextBox.TabIndex = 2;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// nevKeresesButton
			// 
			this.nevKeresesButton.BackColor = System.Drawing.Color.Yellow;
			this.nevKeresesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.nevKeresesButton.Location = new System.Drawing.Point(4, 335);
			this.nevKeresesButton.Name = "nevKeresesButton";
			this.nevKeresesButton.Size = new System.Drawing.Size(472, 38);
			this.nevKeresesButton.TabIndex = 3;
			this.nevKeresesButton.Text = "Keresés név szerint";
			this.nevKeresesButton.Click += new System.EventHandler(this.nevKeresesButton_Click);
			// 
			// rogzitButton
			// 
			this.rogzitButton.BackColor = System.Drawing.Color.Lime;
			this.rogzitButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.rogzitButton.Location = new System.Drawing.Point(4, 376);
			this.rogzitButton.Name = "rogzitButton";
			this.rogzitButton.Size = new System.Drawing.Size(472, 38);
			this.rogzitButton.TabIndex = 4;
			this.rogzitButton.Text = "Rögzít (enter)";
			this.rogzitButton.Click += new System.EventHandler(this.rogzitButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 5;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// LeltarRogzites
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.keresesLabel);
			this.Controls.Add(this.keresesTextBox);
			this.Controls.Add(this.cikkListView);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.nevKeresesButton);
			this.Controls.Add(this.rogzitButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "LeltarRogzites";
			this.Text = "Leltár rögzítés";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeltarRogzites_KeyDown);
			this.Load += new System.EventHandler(this.LeltarRogzites_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LeltarRogzites_Closing);
			this.ResumeLayout(false);
		}
	}
}
