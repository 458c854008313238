/*
 * Runs the receiving screen for one alternative blind-receipt order on a handheld scanner. On load
 * it asks the server to mark the order as selected for the given storage place, and closes at once
 * if the server refuses. Otherwise it fetches the order's article list into cikkek and shows it. A
 * scan, a typed barcode with Enter, or Enter on a list row looks the product up on the server and
 * opens its data sheet modally with the scanner paused, then reloads the list. Escape and the
 * Félbehagy button abandon the order on the server. Befejezés checks the order first and then
 * closes it, offering a Yes/No/Cancel choice when the check reports a difference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.alternativ_vakbevet.models;

namespace GalbeTro.Bevetelezes
{
	/// <summary>
	/// Alternativ vakbevet egy rendelese: megnyitaskor a rendeles a tarhellyel kivalasztott
	/// allapotba kerul, a lista a rendeles cikkei. A beolvasott (vagy beirt) vonalkod, vagy a listaban
	/// kivalasztott cikk (cikkszam + pdakId) termekadatlapot nyit. Felbehagy: a bevet felbehagyasa;
	/// Befejezes: a szerver ellenorzese utan lezaras, elteres eseten jovahagyva vagy hibas kilepessel.
	/// </summary>
	public class AlternativVakbevetTermekValasztas : Form
	{
		private Label rendelesLabel;
		private TextBox vonalkodTextBox;
		private ListView listView1;
		private Button befejezesButton;
		private Button felbehagyButton;
		private Symbol.Barcode2.Design.Barcode2 barcode2;

		/// <summary>
		/// The order passed in by the caller; its BF_id keys every server call on this screen.
		/// </summary>
		private AlternativVakbevetRendelesModel rendeles;
		private string tarhely;
		/// <summary>
		/// Null until listaBetoltes runs, and null again whenever the server returns null. Its
		/// element order equals the row order of listView1, which listView1_KeyDown relies on to
		/// map a selected row index back to an article.
		/// </summary>
		private List<AlternativVakbevetCikkListaModel> cikkek = null;

		public AlternativVakbevetTermekValasztas(AlternativVakbevetRendelesModel model, string tarhely)
		{
			this.rendeles = model;
			this.tarhely = tarhely;
			this.InitializeComponent();
			this.rendelesLabel.Text = model.szallito_rendeles_szam + " " + model.szallito_nev + " (" + tarhely + ")";
			if (Program.hasAlternativVakbevetCikklistaRMColumnVisible())
			{
				// Inserted at index 2 so the columns read Cikkszám, Megnevezés, RM, Átvett.
				// listaBetoltes adds the RM sub-item at the same position under the same setting,
				// and the two must stay in step or values land under the wrong header.
				this.listView1.Columns.Insert(2, "RM", 70, HorizontalAlignment.Right);
			}
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void AlternativVakbevetTermekValasztas_Load(object sender, EventArgs e)
		{
			// A szerver elutasitasa (pl. mas mar dolgozik rajta) uzenetet kap, a kepernyo bezarul.
			if (!Program.getPC().setAlternativVakbevetSzallitoirendelesStatusKivalaszt(this.rendeles.BF_id, this.tarhely))
			{
				// Closing from Load skips listaBetoltes, so no list is fetched for a refused
				// order.
				this.Close();
				return;
			}
			this.listaBetoltes();
			this.vonalkodTextBox.Focus();
		}

		private void listaBetoltes()
		{
			this.cikkek = Program.getPC().getAlternativVakbevetCikklista(this.rendeles.BF_id);
			// Rows are cleared before the null check, so a failed fetch leaves an empty list
			// rather than stale rows.
			this.listView1.Items.Clear();
			if (this.cikkek == null)
			{
				return;
			}
			bool rm = Program.hasAlternativVakbevetCikklistaRMColumnVisible();
			foreach (AlternativVakbevetCikkListaModel cikk in this.cikkek)
			{
				ListViewItem item = new ListViewItem(cikk.cikkszam);
				item.SubItems.Add(cikk.nev);
				if (rm)
				{
					item.SubItems.Add(cikk.rendelt_mennyiseg);
				}
				item.SubItems.Add(cikk.eddig_komissiozott_keszlet);
				this.listView1.Items.Add(item);
			}
		}

		/// <summary>
		/// A termek a rendelesben; ha megvan, az adatlapja nyilik, utana a lista ujratoltodik.
		/// </summary>
		private void termekKereses(string vonalkod, string pdakId)
		{
			// An empty code stops here with a message and no server call; a list row with an empty
			// cikkszam hits the same check.
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			AlternativVakbevetRendelesTermekModel termek = Program.getPC().selectAlternativVakbevetSzallitorendelesTermek(this.rendeles.BF_id, vonalkod, pdakId);
			// The box is cleared whether or not a product came back, so a miss also leaves it
			// empty for the next scan.
			this.vonalkodTextBox.Text = "";
			if (termek == null)
			{
				return;
			}
			// Scanning is paused while the modal data sheet is open and resumed only after the
			// list reload, so scans in that time do not reach barcode2_OnScan.
			this.barcode2.EnableScanner = false;
			new AlternativVakbevetTermekAdatlap(termek, vonalkod).ShowDialog();
			this.listaBetoltes();
			this.barcode2.EnableScanner = true;
			this.vonalkodTextBox.Focus();
		}

		private void barcode2_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			// Only the first item of the collection is used; a non-SUCCESS result is ignored
			// without a message.
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.vonalkodTextBox.Text = scanData.Text;
				// Scanned and typed codes carry an empty pdakId; only a selected list row passes
				// one.
				this.termekKereses(scanData.Text, "");
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.termekKereses(this.vonalkodTextBox.Text, "");
			}
		}

		private void listView1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (this.listView1.SelectedIndices.Count == 0)
				{
					MessageBox.Show("Előbb válassz ki egy cikket!");
					return;
				}
				AlternativVakbevetCikkListaModel cikk = this.cikkek[this.listView1.SelectedIndices[0]];
				this.termekKereses(cikk.cikkszam, cikk.pdakId);
			}
		}

		private void felbehagyButton_Click(object sender, EventArgs e)
		{
			Program.getPC().alternativVakbevetFelbenhagy(this.rendeles.BF_id);
			this.Close();
		}

		/// <summary>
		/// "OK" ellenorzesre lezaras; mas valasz az elteres szovege: Igen = befejezes jovahagyva az
		/// elteressel, Nem = hibas kilepes, Megse = vissza a listahoz.
		/// </summary>
		private void befejezesButton_Click(object sender, EventArgs e)
		{
			string ellenorzes = Program.getPC().alternativVakbevetBefejezCheck(this.rendeles.BF_id);
			if ("OK".Equals(ellenorzes))
			{
				string valasz = Program.getPC().alternativVakbevetBefejez(this.rendeles.BF_id);
				if (!"OK".Equals(valasz))
				{
					// A non-OK reply to the closing call is shown and the form stays open for
					// another try.
					MessageBox.Show(valasz);
					return;
				}
				this.Close();
				return;
			}
			// Button3 (Cancel) is the default, so Enter on this box keeps the form open; Cancel
			// changes nothing on the server.
			DialogResult dr = MessageBox.Show(ellenorzes + "\nIgen: befejezés az eltéréssel\nNem: hibás kilépés", "Eltérés",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
			if (dr == DialogResult.Yes)
			{
				Program.getPC().alternativVakbevetJovahagyottBefejezes();
				this.Close();
			}
			else if (dr == DialogResult.No)
			{
				Program.getPC().alternativVakbevetHibasKilepes(this.rendeles.BF_id);
				this.Close();
			}
		}

		private void AlternativVakbevetTermekValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// KeyPreview on the form lets Escape reach here even while the text box or list
				// has focus; it abandons the order exactly as the button does.
				this.felbehagyButton_Click(null, null);
			}
		}

		private void AlternativVakbevetTermekValasztas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs whichever path closes the form, including the refused Load, so the scanner is
			// switched off in every case.
			this.barcode2.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.rendelesLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.befejezesButton = new System.Windows.Forms.Button();
			this.felbehagyButton = new System.Windows.Forms.Button();
			this.barcode2 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// rendelesLabel
			// 
			this.rendelesLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.rendelesLabel.Location = new System.Drawing.Point(4, 4);
			this.rendelesLabel.Name = "rendelesLabel";
			this.rendelesLabel.Size = new System.Drawing.Size(472, 24);
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.BackColor = System.Drawing.Color.Yellow;
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 32);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Cikkszám", 110, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Megnevezés", 220, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Átvett", 70, HorizontalAlignment.Right);
			this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 72);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 298);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
			// 
			// befejezesButton
			// 
			this.befejezesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.befejezesButton.Font = Program.getCurrentButtonFont();
			this.befejezesButton.Location = new System.Drawing.Point(4, 376);
			this.befejezesButton.Name = "befejezesButton";
			this.befejezesButton.Size = new System.Drawing.Size(472, 38);
			this.befejezesButton.TabIndex = 2;
			this.befejezesButton.Text = "Befejezés";
			this.befejezesButton.Click += new System.EventHandler(this.befejezesButton_Click);
			// 
			// felbehagyButton
			// 
			this.felbehagyButton.BackColor = System.Drawing.Color.Red;
			this.felbehagyButton.Font = Program.getCurrentButtonFont();
			this.felbehagyButton.Location = new System.Drawing.Point(4, 417);
			this.felbehagyButton.Name = "felbehagyButton";
			this.felbehagyButton.Size = new System.Drawing.Size(472, 38);
			this.felbehagyButton.TabIndex = 3;
			this.felbehagyButton.Text = "Félbehagy (esc)";
			this.felbehagyButton.Click += new System.EventHandler(this.felbehagyButton_Click);
			// 
			// barcode2
			// 
			this.barcode2.EnableScanner = true;
			this.barcode2.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode2_OnScan);
			// 
			// AlternativVakbevetTermekValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.rendelesLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.befejezesButton);
			this.Controls.Add(this.felbehagyButton);
			this.KeyPreview = true;
			this.Name = "AlternativVakbevetTermekValasztas";
			this.Text = "Alt. vakbevét";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlternativVakbevetTermekValasztas_KeyDown);
			this.Load += new System.EventHandler(this.AlternativVakbevetTermekValasztas_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AlternativVakbevetTermekValasztas_Closing);
			this.ResumeLayout(false);
		}
	}
}
