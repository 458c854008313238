/*
 * Fills the hooks of VonalkodosTetelLista for one pallet of one document: loading its lines,
 * looking up a scanned barcode, opening a chosen row, listing barcode types and sending a new
 * barcode. Every route to a product ends in rogzites, which opens the recording screen with the
 * document and pallet ids. tetelek keeps the rows in list order so that sorValasztas can index
 * into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;
using GalbeTro.raktar.vakbevet.models;

namespace GalbeTro.raktar.vakbevet
{
	/// <summary>
	/// Egy vakbevét raklap tetelei (GET_VAKVEBET_RAKLAP_TETELEK). A termek vonalkodja
	/// (VAKBEVET_GET_TERMEK), a nev szerinti kereses vagy egy sor kivalasztasa
	/// (VAKBEVET_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID) a VakbevetRogzites kepernyot nyitja. Ismeretlen
	/// vonalkod egy cikkhez rendelheto (Új vonalkód); a Raklap kész lezarja a raklapot.
	/// </summary>
	public class VakbevetRaklapTetelek : kitarolas.VonalkodosTetelLista
	{
		private string bizonylatId;
		private string raklapId;
		/// <summary>
		/// Starts as an empty list so a row choice always has a list to index. It is replaced only
		/// when a fetch succeeds.
		/// </summary>
		private List<VakbevetRaklapTetel> tetelek = new List<VakbevetRaklapTetel>();
		private Label vonalkodLabel;
		private Button keresesButton;
		private Button raklapKeszButton;

		internal VakbevetRaklapTetelek(string bizonylatId, VakbevetRaklap raklap)
		{
			this.bizonylatId = bizonylatId;
			this.raklapId = raklap.raklapId;
			this.InitializeComponent();
			// Passes the search, new-barcode and pallet-done handlers to the base, in that order.
			this.setSzamgombok(this.keresesButton_Click, this.ujVonalkodButton_Click, this.raklapKeszButton_Click);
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

		protected override void loadList()
		{
			List<VakbevetRaklapTetel> lista = Program.getPC().getVakbevetRaklapTetelek(this.bizonylatId, this.raklapId);
			// If the fetch fails, the rows and tetelek stay unchanged and no message is shown.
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

		protected override void termekKeres(string vonalkod)
		{
			// Ismeretlen vonalkodnal (cikkszam "-1") a szoveg a mezoben marad az Új vonalkód gombhoz.
			VakbevetRogzitesTetel termek = Program.getPC().vakbevetGetTermek(vonalkod);
			if (termek == null || termek.cikkszam == "-1")
				return;
			// The box is cleared only for a product that was found, before recording starts.
			this.vonalkodTextBox.Text = "";
			this.rogzites(termek);
		}

		private void rogzites(VakbevetRogzitesTetel termek)
		{
			if (termek == null)
				return;
			// Wraps the product together with this document and pallet, and passes it to the
			// base's other rogzites overload.
			this.rogzites(new VakbevetRogzites(this.bizonylatId, this.raklapId, termek));
		}

		protected override void sorValasztas(int index)
		{
			VakbevetRaklapTetel t = this.tetelek[index];
			this.rogzites(Program.getPC().vakbevetGetTermekByCikkszamAndPdakid(t.cikkszam, t.pdakId));
		}

		protected override List<VonalkodTipus> vonalkodTipusok()
		{
			return Program.getPC().getVakbevetVonalkodTipus();
		}

		protected override string ujVonalkodKuldes(string vonalkod, string cikkszam, string vonalkodTipus)
		{
			return Program.getPC().vakbevetSetUjVonalkod(vonalkod, cikkszam, vonalkodTipus);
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
			// A name search asks for the product with an empty pdakId, while a list row sends its
			// own pdakId.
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
			// The product is fetched and recorded only after the base reports that the new barcode
			// was saved.
			if (cikk != null && this.ujVonalkodRogzitese(vonalkod, cikk.cikkszam))
				this.rogzites(Program.getPC().vakbevetGetTermekByCikkszamAndPdakid(cikk.cikkszam, ""));
		}

		private void raklapKeszButton_Click(object sender, EventArgs e)
		{
			// The form closes only when SzerverValasz.rendben accepts the reply. Otherwise the
			// pallet stays open for more lines.
			if (SzerverValasz.rendben(Program.getPC().vakbevetRaklapKesz(this.bizonylatId, this.raklapId)))
			{
				MessageBox.Show("A raklap kész.");
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.keresesButton = new System.Windows.Forms.Button();
			this.raklapKeszButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 4);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 22);
			this.vonalkodLabel.Text = "Termék vonalkód:";
			// 
			// vonalkodTextBox, listView1
			// 
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 28);
			this.listView1.Location = new System.Drawing.Point(4, 64);
			this.listView1.Size = new System.Drawing.Size(472, 260);
			this.listView1.TabIndex = 1;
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
			this.ujVonalkodButton.Location = new System.Drawing.Point(244, 332);
			this.ujVonalkodButton.TabIndex = 3;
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
			this.kilepesButton.TabIndex = 5;
			// 
			// VakbevetRaklapTetelek
			// 
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.keresesButton);
			this.Controls.Add(this.raklapKeszButton);
			this.Name = "VakbevetRaklapTetelek";
			this.Text = "Raklap tételei";
			this.Load += new System.EventHandler(this.VakbevetRaklapTetelek_Load);
			this.ResumeLayout(false);
		}
	}
}
