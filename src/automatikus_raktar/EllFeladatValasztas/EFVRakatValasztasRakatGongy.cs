/*
 * Edits the checked quantities of packaging items and saves them as one joined string. The two
 * constructors differ in where the list comes from and where it is saved. With allapot and uzenet,
 * the list is read from a static ProgramCommunication wrapper filled by the end-of-check reply.
 * With a pallet id, the server is asked for that pallet's packaging. Edits change the model list
 * and the matching row together, so gongyolegek[i] always matches listView1.Items[i].
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	/// <summary>
	/// Gongyolegek rogzitese: a kivalasztott (vagy a vonalkodjaval beolvasott) gongyoleg ellenorzott
	/// mennyisege irhato at, a Mentes "cikk_id:mennyiseg;..." alakban kuldi. Az ellenorzes vegen
	/// (allapot, uzenet) a WM_INSP_DONE_GONGY valasz gongyolegei (WM_INSP_DONE_GONGY_SAVE, rendben
	/// valasz eseten az ellenorzes vege kepernyo); egy rakatnal (rakat) a rakat gongyolegei
	/// (WM_GET_INSP_RAKAT_GONGY, WM_INSP_RAKAT_GONGY_SAVE).
	/// </summary>
	public class EFVRakatValasztasRakatGongy : Form
	{
		private Label allapotLabel;
		private Label uzenetLabel;
		private ListView listView1;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private Button mentesButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		/// <summary>
		/// Null in end-of-check mode. When non-null, it selects the per-pallet save path in mentes.
		/// </summary>
		private string rakat = null;
		private List<EFVRakatValasztasRakatGongyolegModel> gongyolegek;

		public EFVRakatValasztasRakatGongy(string allapot, string uzenet)
		{
			this.InitializeComponent();
			this.allapotLabel.Text = allapot;
			this.uzenetLabel.Text = uzenet;
			// This reads a static filled by an earlier server reply, so that reply must have
			// arrived before this constructor runs.
			this.gongyolegek = ProgramCommunication.EFVRakatValasztasRakatGongyolegWrapperModel1.DATA;
			this.gridLoad();
		}

		public EFVRakatValasztasRakatGongy(string rakat)
		{
			this.InitializeComponent();
			this.rakat = rakat;
			this.allapotLabel.Text = "Rakat: " + rakat;
			this.gongyolegek = Program.getPC().getEFVTermekAdatRakatGongyolegek(rakat);
			this.gridLoad();
		}

		private void gridLoad()
		{
			// A null list leaves the grid empty. vonalkod and mentes also treat null as no items.
			if (this.gongyolegek == null)
			{
				return;
			}
			foreach (EFVRakatValasztasRakatGongyolegModel model in this.gongyolegek)
			{
				ListViewItem item = new ListViewItem(model.cikk_nev);
				item.SubItems.Add(model.rendelt_menny);
				item.SubItems.Add(model.ellenorzott_menny);
				// The row colour arrives as three strings. Each is converted with Convert.ToInt32
				// and must fall in 0 to 255 for Color.FromArgb.
				item.BackColor = Color.FromArgb(Convert.ToInt32(model.szinR), Convert.ToInt32(model.szinG), Convert.ToInt32(model.szinB));
				this.listView1.Items.Add(item);
			}
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
			}
		}

		private void vonalkod(string vk)
		{
			// This is a linear search by barcode. The matching index is also the view row, and if
			// barcodes repeat, the first match wins.
			for (int i = 0; this.gongyolegek != null && i < this.gongyolegek.Count; i++)
			{
				if (this.gongyolegek[i].vk == vk)
				{
					this.listView1.Items[i].Selected = true;
					this.mennyisegTextBox.Focus();
					return;
				}
			}
			MessageBox.Show("Ismeretlen göngyöleg!");
		}

		private void mennyiseg()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon göngyöleget!");
				return;
			}
			decimal menny;
			// The text is only validated as a decimal under the current culture. The stored value
			// is the raw text as typed.
			if (!decimal.TryParse(this.mennyisegTextBox.Text, out menny))
			{
				MessageBox.Show("Hibás mennyiség!");
				return;
			}
			int sor = this.listView1.SelectedIndices[0];
			this.gongyolegek[sor].ellenorzott_menny = this.mennyisegTextBox.Text;
			this.listView1.Items[sor].SubItems[2].Text = this.mennyisegTextBox.Text;
			// The box is cleared for the next entry, and the selection stays on the edited row.
			this.mennyisegTextBox.Text = "";
		}

		private void mentes()
		{
			List<string> tetelek = new List<string>();
			if (this.gongyolegek != null)
			{
				foreach (EFVRakatValasztasRakatGongyolegModel model in this.gongyolegek)
				{
					tetelek.Add(model.cikk_id + ":" + model.ellenorzott_menny);
				}
			}
			// Example: item 12 with 3 and item 15 with 0 give "12:3;15:0".
			string gongyoleg_array = string.Join(";", tetelek.ToArray());
			if (this.rakat != null)
			{
				// Per-pallet mode saves and closes without checking any reply.
				Program.getPC().saveEFVTermekAdatRakatGongyolegek(gongyoleg_array, this.rakat);
				this.Close();
				return;
			}
			Program.getPC().saveEFVRakatValasztasRakatGongy(gongyoleg_array);
			// The end-of-check save reports through the shared reply type. Only WM_INSP_DONE_OK
			// counts as success; any other value keeps this form open.
			if (ProgramCommunication.sendEFVRakatValasztasEndType != "WM_INSP_DONE_OK")
			{
				MessageBox.Show("A göngyöleg mentése nem sikerült!");
				return;
			}
			// On success the shared end screen is shown modally before this form closes.
			EFVRakatValasztas.vegeKepernyo();
			this.Close();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.vonalkod(scanData.Text);
			}
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.mennyiseg();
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

		private void EFVRakatValasztasRakatGongy_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void EFVRakatValasztasRakatGongy_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The scanner is turned off on Closing so it stops raising OnScan for this form.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.allapotLabel = new System.Windows.Forms.Label();
			this.uzenetLabel = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.mennyisegLabel = new System.Windows.Forms.Label();
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.mentesButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// allapotLabel
			// 
			this.allapotLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.allapotLabel.Location = new System.Drawing.Point(4, 4);
			this.allapotLabel.Name = "allapotLabel";
			this.allapotLabel.Size = new System.Drawing.Size(472, 30);
			// 
			// uzenetLabel
			// 
			this.uzenetLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.uzenetLabel.Location = new System.Drawing.Point(4, 36);
			this.uzenetLabel.Name = "uzenetLabel";
			this.uzenetLabel.Size = new System.Drawing.Size(472, 50);
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Göngyöleg", 255, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Rendelt", 100, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Ellenőrzött", 100, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 90);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 200);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// mennyisegLabel
			// 
			this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.mennyisegLabel.Location = new System.Drawing.Point(4, 298);
			this.mennyisegLabel.Size = new System.Drawing.Size(472, 30);
			this.mennyisegLabel.Text = "Ellenőrzött mennyiség (enter):";
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mennyisegTextBox.Location = new System.Drawing.Point(4, 330);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(472, 35);
			this.mennyisegTextBox.TabIndex = 0;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// mentesButton
			// 
			this.mentesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.mentesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mentesButton.Location = new System.Drawing.Point(4, 376);
			this.mentesButton.Name = "mentesButton";
			this.mentesButton.Size = new System.Drawing.Size(472, 38);
			this.mentesButton.TabIndex = 2;
			this.mentesButton.Text = "Mentés";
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
			// EFVRakatValasztasRakatGongy
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.allapotLabel);
			this.Controls.Add(this.uzenetLabel);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.mentesButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "EFVRakatValasztasRakatGongy";
			this.Text = "Göngyöleg";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EFVRakatValasztasRakatGongy_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EFVRakatValasztasRakatGongy_Closing);
			this.ResumeLayout(false);
		}
	}
}
