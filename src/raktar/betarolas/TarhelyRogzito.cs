using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro.raktar.betarolas
{
	/// <summary>
	/// A betarolas es az attarolas rogzitesenek kozos resze: tarhely vonalkod (beirva + enter, vagy
	/// beolvasva), mennyiseg, tobb szavatossagi datum eseten a DatumValaszto, gongyoleg kerdes, majd a
	/// mentes; a termek mas tarhelyei a listaban latszanak. Sikeres mentes utan bezarul. A leszarmazott
	/// keresi a tarhelyet, adja a datumokat, a gongyoleg kerdest es a mentest, es a sorok-kal helyezi el
	/// a mezoket.
	/// </summary>
	internal abstract class TarhelyRogzito : Form
	{
		private Label tarhelyLabel;
		protected TextBox tarhelyTextBox;
		protected Label tarhelyAdatLabel;
		private Label mennyisegLabel;
		protected TextBox mennyisegTextBox;
		protected ListView masikTarhelyekListView;
		protected Button mentesButton;
		protected Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;
		private bool vanTarhely;

		protected TarhelyRogzito()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// A tarhely a vonalkodra; a neve (sor-oszlop-szint), vagy null, ha nincs ilyen.
		/// </summary>
		protected abstract string tarhelyBetoltes(string vonalkod);

		/// <summary>A valaszthato szavatossagi datumok; null, ha nincs.</summary>
		protected abstract List<string> datumok();

		/// <summary>"IGEN:darab", ha a termekhez gongyoleg tartozik; null, ha nincs valasz.</summary>
		protected abstract string vanGongyoleg();

		/// <summary>A mentes; a szerver valasza (ures: rendben), null, ha nincs valasz.</summary>
		protected abstract string mentesKuldes(string datum, bool kellGongyoleg);

		/// <summary>Mentes elott: igaz, ha minden megvan (a tarhelyen es a mennyisegen kivul).</summary>
		protected virtual bool mentheto()
		{
			return true;
		}

		/// <summary>A mezo a megtalalt tarhely utan.</summary>
		protected virtual Control tarhelyUtan()
		{
			return this.mennyisegTextBox;
		}

		/// <summary>A beolvasott vonalkod: a tarhelye.</summary>
		protected virtual void beolvasas(string vonalkod)
		{
			this.tarhelyTextBox.Text = vonalkod;
			this.tarhelyKeres();
		}

		/// <summary>A termek egy mas tarhelye a listaban.</summary>
		protected void masikTarhely(string sor, string oszlop, string szint, string mennyiseg)
		{
			ListViewItem item = new ListViewItem(sor + "-" + oszlop + "-" + szint);
			item.SubItems.Add(mennyiseg);
			this.masikTarhelyekListView.Items.Add(item);
		}

		/// <summary>A mezo cimkeje balra, az y-on levo mezo sorahoz.</summary>
		protected static Label cimke(string szoveg, int y)
		{
			Label label = new Label();
			label.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			label.Location = new System.Drawing.Point(4, y + 4);
			label.Size = new System.Drawing.Size(150, 24);
			label.Text = szoveg;
			return label;
		}

		/// <summary>A mezo a cimkeje mellett; a vonalkod mezok sargak.</summary>
		protected static TextBox mezo(string nev, int y, bool vonalkod)
		{
			TextBox textBox = new TextBox();
			if (vonalkod)
			{
				textBox.BackColor = System.Drawing.Color.Yellow;
			}
			textBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			textBox.Location = new System.Drawing.Point(158, y);
			textBox.Name = nev;
			textBox.Size = new System.Drawing.Size(318, 29);
			return textBox;
		}

		protected void tarhelyKeres()
		{
			if (this.tarhelyTextBox.Text.Length == 0)
			{
				MessageBox.Show("A vonalkód kitöltése kötelező!");
				return;
			}
			string nev = this.tarhelyBetoltes(this.tarhelyTextBox.Text);
			this.vanTarhely = nev != null;
			if (nev == null)
			{
				this.tarhelyAdatLabel.Text = "";
				this.tarhelyTextBox.Text = "";
				this.tarhelyTextBox.Focus();
				return;
			}
			this.tarhelyAdatLabel.Text = "Tárhely: " + nev;
			this.tarhelyUtan().Focus();
		}

		/// <summary>
		/// A szavatossagi datum: egy datumnal az, tobbnel a DatumValaszto-ban valasztott; null, ha a
		/// valasztast elhagytak.
		/// </summary>
		private string szavatossagiDatum()
		{
			List<string> datumok = this.datumok();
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
			if (!this.vanTarhely)
			{
				MessageBox.Show("Előbb olvassa be a tárhelyet!");
				this.tarhelyTextBox.Focus();
				return;
			}
			if (!this.mentheto())
			{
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
			string gongyoleg = this.vanGongyoleg();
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
			string valasz = this.mentesKuldes(datum, kellGongyoleg);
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
				this.beolvasas(scanData.Text);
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

		private void TarhelyRogzito_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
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

		private void TarhelyRogzito_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.barcode21.EnableScanner = false;
		}

		/// <summary>
		/// A tarhely (alatta a neve) es a mennyiseg sora a megadott y-okon, alattuk a mas tarhelyek
		/// listaja a Mentés gombig.
		/// </summary>
		protected void sorok(int tarhelyY, int mennyisegY)
		{
			this.tarhelyLabel = cimke("Tárhely vonalkód:", tarhelyY);
			this.tarhelyTextBox = mezo("tarhelyTextBox", tarhelyY, true);
			this.mennyisegLabel = cimke("Mennyiség:", mennyisegY);
			this.mennyisegTextBox = mezo("mennyisegTextBox", mennyisegY, false);
			this.tarhelyTextBox.TabIndex = 0;
			this.tarhelyTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tarhelyTextBox_KeyDown);
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			this.tarhelyAdatLabel.Location = new System.Drawing.Point(4, tarhelyY + 34);
			this.masikTarhelyekListView.Location = new System.Drawing.Point(4, mennyisegY + 38);
			this.masikTarhelyekListView.Size = new System.Drawing.Size(472, 370 - (mennyisegY + 38));
			this.Controls.Add(this.tarhelyLabel);
			this.Controls.Add(this.tarhelyTextBox);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
		}

		private void InitializeComponent()
		{
			this.tarhelyAdatLabel = new System.Windows.Forms.Label();
			this.masikTarhelyekListView = new System.Windows.Forms.ListView();
			this.mentesButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// tarhelyAdatLabel
			// 
			this.tarhelyAdatLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.tarhelyAdatLabel.Name = "tarhelyAdatLabel";
			this.tarhelyAdatLabel.Size = new System.Drawing.Size(472, 26);
			// 
			// masikTarhelyekListView
			// 
			this.masikTarhelyekListView.Columns.Add("Más tárhely", 240, HorizontalAlignment.Left);
			this.masikTarhelyekListView.Columns.Add("Mennyiség", 200, HorizontalAlignment.Left);
			this.masikTarhelyekListView.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.masikTarhelyekListView.FullRowSelect = true;
			this.masikTarhelyekListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.masikTarhelyekListView.Name = "masikTarhelyekListView";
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
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// TarhelyRogzito
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.tarhelyAdatLabel);
			this.Controls.Add(this.masikTarhelyekListView);
			this.Controls.Add(this.mentesButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TarhelyRogzito_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TarhelyRogzito_Closing);
			this.ResumeLayout(false);
		}
	}
}
