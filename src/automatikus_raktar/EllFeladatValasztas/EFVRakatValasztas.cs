/*
 * Outgoing pallet check. Scanned or typed barcodes go to the server with the selected order's ids
 * and the itemised flag. Each returned pallet opens EFVTermekAdatok. Finishing reads the reply
 * type that the send call leaves in the static ProgramCommunication.sendEFVRakatValasztasEndType
 * and branches on it. vegeKepernyo is also called by the packaging screen after its own save, so
 * results pass between screens through static fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	/// <summary>
	/// Kimeno rakatok ellenorzese: az ellenorizendo rendelesek (GET_WM_INSP_LIST) kozul a kivalasztott
	/// rendeles rakatjanak vonalkodja (GET_WM_INSP_RAKAT, vagy tetelek nelkul SET_WM_INSP_RAKAT_AUTO_DONE)
	/// a termek adatok kepernyojet nyitja. A Befejezes (WM_INSP_DONE) valasza szerint: hiany
	/// (WM_INSP_DONE_HIANY_CHECK utan a hiany kepernyo), gongyoleg, rendben, vagy nem kesz.
	/// Vissza: az ellenorzes visszavonasa (SET_INSP_CANCEL).
	/// </summary>
	public class EFVRakatValasztas : Form
	{
		/// <summary>
		/// A hiany listan olyan tetel is van, amibol tobb lett ellenorizve, mint kiszedve: ezt nem lehet
		/// hianykent menteni, csak javitani (a hiany kepernyo ekkor elrejti az OK gombot).
		/// </summary>
		public static bool EFVRakatValasztasElteroTetelek = false;

		private ListView listView1;
		private CheckBox tetelesCheckBox;
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private Button befejezesButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		/// <summary>
		/// Parallel to listView1: view row i is rendelesek[i]. kivalasztott and vissza depend on
		/// this.
		/// </summary>
		private List<EFVRendelesListaModel> rendelesek = null;

		public EFVRakatValasztas()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		/// <summary>
		/// Betolti a rendeleseket; false, ha nincs mit mutatni.
		/// </summary>
		private bool loadList()
		{
			// A null result makes the Load handler close the form. An empty list keeps it open
			// with no rows.
			this.rendelesek = Program.getPC().getEFVRendelesLista();
			this.listView1.Items.Clear();
			if (this.rendelesek == null)
			{
				return false;
			}
			foreach (EFVRendelesListaModel rendeles in this.rendelesek)
			{
				ListViewItem item = new ListViewItem(rendeles.bsz);
				item.SubItems.Add(rendeles.partner);
				this.listView1.Items.Add(item);
			}
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
			}
			return true;
		}

		private EFVRendelesListaModel kivalasztott()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy rendelést!");
				return null;
			}
			return this.rendelesek[this.listView1.SelectedIndices[0]];
		}

		private void rakat(string vonalkod)
		{
			// The box is cleared first, so neither a scan nor a failed lookup leaves the old
			// barcode in it.
			this.vonalkodTextBox.Text = "";
			EFVRendelesListaModel rendeles = this.kivalasztott();
			if (rendeles == null)
			{
				return;
			}
			// tetelesCheckBox is checked by default and selects itemised checking. A null model
			// opens nothing.
			EFVRakatValasztasModel model = Program.getPC().sendEFVRakatValasztasVonalkod(vonalkod, rendeles.bf_id, rendeles.job_id, this.tetelesCheckBox.Checked);
			if (model != null)
			{
				new EFVTermekAdatok(model.rakat).ShowDialog();
			}
		}

		private void befejezes()
		{
			EFVRendelesListaModel rendeles = this.kivalasztott();
			if (rendeles == null)
			{
				return;
			}
			// The shared reply type is reset first, so a value left over from an earlier call
			// cannot steer the branches below.
			ProgramCommunication.sendEFVRakatValasztasEndType = "";
			Program.getPC().sendEFVRakatValasztasEnd(rendeles.bf_id);
			if (ProgramCommunication.sendEFVRakatValasztasEndType == "WM_INSP_DONE_HIANY")
			{
				List<EFVRakatValasztasRakatHianyModel> hiany = Program.getPC().EFVRakatValasztasHianyCheck(rendeles.bf_id);
				if (hiany == null)
				{
					return;
				}
				foreach (EFVRakatValasztasRakatHianyModel tetel in hiany)
				{
					// Quantities arrive as strings and are parsed with the invariant culture, so
					// the decimal point is '.'. For example, checked 5 against picked 4 sets the
					// flag, while 4 against 5 does not.
					if (Convert.ToDecimal(tetel.ellenorzott_menny, CultureInfo.InvariantCulture) > Convert.ToDecimal(tetel.kiszedett_menny, CultureInfo.InvariantCulture))
					{
						EFVRakatValasztasElteroTetelek = true;
					}
				}
				new EFVRakatValasztasRakatHiany().ShowDialog();
			}
			else if (ProgramCommunication.sendEFVRakatValasztasEndType == "WM_INSP_DONE_NOT_OK")
			{
				// A not-done reply returns without reloading, so the list stays as it was.
				return;
			}
			else
			{
				vegeKepernyo();
			}
			// After the shortage, packaging or OK screens the orders are reloaded. The form closes
			// when the reload gives null.
			if (!this.loadList())
			{
				this.Close();
			}
		}

		/// <summary>
		/// Az ellenorzes vegenek kepernyoje a szerver valasza (sendEFVRakatValasztasEndType) szerint:
		/// gongyoleg rogzites, vagy rendben (WMElmevex modban a rakatok kiadasa kapun).
		/// </summary>
		internal static void vegeKepernyo()
		{
			if (ProgramCommunication.sendEFVRakatValasztasEndType == "WM_INSP_DONE_GONGY")
			{
				new EFVRakatValasztasRakatGongy(
					ProgramCommunication.EFVRakatValasztasRakatGongyModel1.ALLAPOT,
					ProgramCommunication.EFVRakatValasztasRakatGongyModel1.UZENET
				).ShowDialog();
			}
			else if (ProgramCommunication.sendEFVRakatValasztasEndType == "WM_INSP_DONE_OK")
			{
				// The mode chooses between two OK screens. The ElmeVex one gets the XML from the
				// static reply model.
				if (Program.WMElmevexMode())
				{
					new EFVRakatValasztasRakatOkElmeVex(ProgramCommunication.EFVRakatValasztasRakatOkElmeVexModel1.XML).ShowDialog();
				}
				else
				{
					new EFVRakatValasztasRakatOk().ShowDialog();
				}
			}
		}

		private void vissza()
		{
			if (this.listView1.SelectedIndices.Count > 0)
			{
				// The cancel is sent only when a row is selected, using that order's job_id. The
				// form closes either way.
				Program.getPC().sendEFVRakatValasztasBack(this.rendelesek[this.listView1.SelectedIndices[0]].job_id);
			}
			this.Close();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			// Scans without SUCCESS are ignored.
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.rakat(scanData.Text);
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on an empty box does nothing.
			if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
			{
				this.rakat(this.vonalkodTextBox.Text);
			}
		}

		private void befejezesButton_Click(object sender, EventArgs e)
		{
			this.befejezes();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.vissza();
		}

		private void EFVRakatValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.vissza();
			}
		}

		private void EFVRakatValasztas_Load(object sender, EventArgs e)
		{
			if (!this.loadList())
			{
				this.Close();
			}
		}

		private void EFVRakatValasztas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The scanner is turned off on Closing so it stops raising OnScan for this form.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.tetelesCheckBox = new System.Windows.Forms.CheckBox();
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.befejezesButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Bizonylat", 180, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Partner", 275, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 4);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 220);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// tetelesCheckBox
			// 
			this.tetelesCheckBox.Checked = true;
			this.tetelesCheckBox.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.tetelesCheckBox.Location = new System.Drawing.Point(4, 230);
			this.tetelesCheckBox.Name = "tetelesCheckBox";
			this.tetelesCheckBox.Size = new System.Drawing.Size(472, 30);
			this.tetelesCheckBox.TabIndex = 2;
			this.tetelesCheckBox.Text = "Tételes ellenőrzés";
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 265);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 30);
			this.vonalkodLabel.Text = "Rakat vonalkód (enter):";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 298);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// befejezesButton
			// 
			this.befejezesButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.befejezesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.befejezesButton.Location = new System.Drawing.Point(4, 376);
			this.befejezesButton.Name = "befejezesButton";
			this.befejezesButton.Size = new System.Drawing.Size(472, 38);
			this.befejezesButton.TabIndex = 3;
			this.befejezesButton.Text = "Befejezés";
			this.befejezesButton.Click += new System.EventHandler(this.befejezesButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 4;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// EFVRakatValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.tetelesCheckBox);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.befejezesButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "EFVRakatValasztas";
			this.Text = "Ellenőrzés";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EFVRakatValasztas_KeyDown);
			this.Load += new System.EventHandler(this.EFVRakatValasztas_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EFVRakatValasztas_Closing);
			this.ResumeLayout(false);
		}
	}
}
