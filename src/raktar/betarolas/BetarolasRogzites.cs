using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.betarolas.models;

namespace GalbeTro.raktar.betarolas
{
	/// <summary>
	/// A raklap egy termékének betárolása: tárhely vonalkód (BETAROLAS_GET_TERMEK_TARHELY), mennyiség,
	/// több szavatossági dátum esetén a DatumValaszto, göngyöleg kérdés (BETAROLAS_VAN_GONGYOLEG), majd
	/// BETAROLAS_SAVE_TERMEK. A termék más tárhelyei (BETAROLAS_GET_MASIK_TARHELY) a listában látszanak.
	/// Sikeres mentés után bezárul.
	/// </summary>
	internal class BetarolasRogzites : Form
	{
		private string bizonylatId;
		private string raklapId;
		private BetarolasRogzitesTetel termek;
		private BetarolasRogzitesTetelRaklap tarhely;
		private Label nevLabel;
		private Label cikkszamLabel;
		private Label tarhelyLabel;
		private TextBox tarhelyTextBox;
		private Label tarhelyAdatLabel;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private ListView masikTarhelyekListView;
		private Button mentesButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public BetarolasRogzites(string bizonylatId, string raklapId, BetarolasRogzitesTetel termek)
		{
			this.bizonylatId = bizonylatId;
			this.raklapId = raklapId;
			this.termek = termek;
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
			this.nevLabel.Text = termek.nev;
			this.cikkszamLabel.Text = "Cikkszám: " + termek.cikkszam + "   Raklapon: " + termek.mennyiseg;
		}

		private void tarhelyKeres()
		{
			if (this.tarhelyTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			this.tarhely = Program.getPC().betarolasGetTermekTarhely(this.tarhelyTextBox.Text);
			if (this.tarhely == null)
			{
				this.tarhelyAdatLabel.Text = "";
				this.tarhelyTextBox.Text = "";
				this.tarhelyTextBox.Focus();
				return;
			}
			this.tarhelyAdatLabel.Text = "Tárhely: " + this.tarhely.sor + "-" + this.tarhely.oszlop + "-" + this.tarhely.szint;
			this.mennyisegTextBox.Focus();
		}

		/// <summary>
		/// A termék szavatossági dátuma: egy dátumnál az, többnél a DatumValaszto-ban választott;
		/// null, ha a választást elhagyták.
		/// </summary>
		private string szavatossagiDatum()
		{
			List<string> datumok = this.termek.datumok;
			if (datumok == null || datumok.Count == 0)
			{
				return "";
			}
			if (datumok.Count == 1)
			{
				return datumok[0];
			}
			DatumValaszto valaszto = new DatumValaszto(datumok);
			valaszto.ShowDialog();
			string datum = valaszto.getKivalasztottDatum();
			return datum.Length == 0 ? null : datum;
		}

		private void mentes()
		{
			if (this.tarhely == null)
			{
				MessageBox.Show("Előbb olvassa be a tárhelyet!");
				this.tarhelyTextBox.Focus();
				return;
			}
			double mennyiseg;
			if (!double.TryParse(this.mennyisegTextBox.Text, out mennyiseg) || mennyiseg <= 0)
			{
				MessageBox.Show("Hibás mennyiség!");
				this.mennyisegTextBox.Focus();
				return;
			}
			string datum = this.szavatossagiDatum();
			if (datum == null)
			{
				return;
			}
			string gongyoleg = Program.getPC().betarolasVanGongyoleg(this.termek.cikkszam, this.mennyisegTextBox.Text);
			if (gongyoleg == null)
			{
				return;
			}
			// "IGEN:darab": a termékhez göngyöleg tartozik, a felhasználó dönti el, rögzíti-e.
			bool kellGongyoleg = false;
			if (gongyoleg.StartsWith("IGEN:"))
			{
				kellGongyoleg = MessageBox.Show("A termékhez tartozik göngyöleg, kivánja rögzíteni? (" + gongyoleg.Split(':')[1] + ")", "Göngyöleg kezelés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes;
			}
			string valasz = Program.getPC().betarolasSaveTermek(this.mennyisegTextBox.Text, datum, this.termek.cikkszam, this.bizonylatId, this.raklapId, this.tarhely.tarhelyId, kellGongyoleg);
			if (valasz == null)
			{
				return;
			}
			if (valasz.Length == 0)
			{
				this.Close();
			}
			else
			{
				MessageBox.Show(valasz);
			}
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.tarhelyTextBox.Text = scanData.Text;
				this.tarhelyKeres();
			}
		}

		private void tarhelyTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.tarhelyKeres();
			}
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.mentes();
			}
		}

		private void mentesButton_Click(object sender, EventArgs e)
		{
			this.mentes();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void BetarolasRogzites_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void BetarolasRogzites_Load(object sender, EventArgs e)
		{
			object lista = Program.getPC().getBetarolasTarhelyek(this.termek.cikkszam);
			if (lista != null)
			{
				foreach (TarhelyModel t in (List<TarhelyModel>)lista)
				{
					ListViewItem item = new ListViewItem(t.sor + "-" + t.oszlop + "-" + t.szint);
					item.SubItems.Add(t.mennyiseg);
					this.masikTarhelyekListView.Items.Add(item);
				}
			}
			this.tarhelyTextBox.Focus();
		}

		private void BetarolasRogzites_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.nevLabel = new System.Windows.Forms.Label();
			this.cikkszamLabel = new System.Windows.Forms.Label();
			this.tarhelyLabel = new System.Windows.Forms.Label();
			this.tarhelyTextBox = new System.Windows.Forms.TextBox();
			this.tarhelyAdatLabel = new System.Windows.Forms.Label();
			this.mennyisegLabel = new System.Windows.Forms.Label();
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.masikTarhelyekListView = new System.Windows.Forms.ListView();
			this.mentesButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// nevLabel
			// 
			this.nevLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.nevLabel.Location = new System.Drawing.Point(4, 4);
			this.nevLabel.Name = "nevLabel";
			this.nevLabel.Size = new System.Drawing.Size(472, 50);
			// 
			// cikkszamLabel
			// 
			this.cikkszamLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.cikkszamLabel.Location = new System.Drawing.Point(4, 58);
			this.cikkszamLabel.Name = "cikkszamLabel";
			this.cikkszamLabel.Size = new System.Drawing.Size(472, 24);
			// 
			// tarhelyLabel
			// 
			this.tarhelyLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.tarhelyLabel.Location = new System.Drawing.Point(4, 92);
			this.tarhelyLabel.Size = new System.Drawing.Size(150, 24);
			this.tarhelyLabel.Text = "Tárhely vonalkód:";
			// 
			// tarhelyTextBox
			// 
			this.tarhelyTextBox.BackColor = System.Drawing.Color.Yellow;
			this.tarhelyTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.tarhelyTextBox.Location = new System.Drawing.Point(158, 88);
			this.tarhelyTextBox.Name = "tarhelyTextBox";
			this.tarhelyTextBox.Size = new System.Drawing.Size(318, 29);
			this.tarhelyTextBox.TabIndex = 0;
			this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
			// 
			// tarhelyAdatLabel
			// 
			this.tarhelyAdatLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.tarhelyAdatLabel.Location = new System.Drawing.Point(4, 122);
			this.tarhelyAdatLabel.Name = "tarhelyAdatLabel";
			this.tarhelyAdatLabel.Size = new System.Drawing.Size(472, 26);
			// 
			// mennyisegLabel
			// 
			this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.mennyisegLabel.Location = new System.Drawing.Point(4, 158);
			this.mennyisegLabel.Size = new System.Drawing.Size(150, 24);
			this.mennyisegLabel.Text = "Mennyiség:";
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.mennyisegTextBox.Location = new System.Drawing.Point(158, 154);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(318, 29);
			this.mennyisegTextBox.TabIndex = 1;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// masikTarhelyekListView
			// 
			this.masikTarhelyekListView.Columns.Add("Más tárhely", 240, HorizontalAlignment.Left);
			this.masikTarhelyekListView.Columns.Add("Mennyiség", 200, HorizontalAlignment.Left);
			this.masikTarhelyekListView.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.masikTarhelyekListView.FullRowSelect = true;
			this.masikTarhelyekListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.masikTarhelyekListView.Location = new System.Drawing.Point(4, 192);
			this.masikTarhelyekListView.Name = "masikTarhelyekListView";
			this.masikTarhelyekListView.Size = new System.Drawing.Size(472, 178);
			this.masikTarhelyekListView.TabStop = false;
			this.masikTarhelyekListView.View = System.Windows.Forms.View.Details;
			// 
			// mentesButton
			// 
			this.mentesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.mentesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mentesButton.Location = new System.Drawing.Point(4, 376);
			this.mentesButton.Name = "mentesButton";
			this.mentesButton.Size = new System.Drawing.Size(472, 38);
			this.mentesButton.TabIndex = 2;
			this.mentesButton.Text = "Mentés (enter)";
			this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 3;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// BetarolasRogzites
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.nevLabel);
			this.Controls.Add(this.cikkszamLabel);
			this.Controls.Add(this.tarhelyLabel);
			this.Controls.Add(this.tarhelyTextBox);
			this.Controls.Add(this.tarhelyAdatLabel);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.masikTarhelyekListView);
			this.Controls.Add(this.mentesButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "BetarolasRogzites";
			this.Text = "Betárolás";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BetarolasRogzites_KeyDown);
			this.Load += new System.EventHandler(this.BetarolasRogzites_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BetarolasRogzites_Closing);
			this.ResumeLayout(false);
		}
	}
}
