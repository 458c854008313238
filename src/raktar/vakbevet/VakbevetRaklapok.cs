/*
 * Lists the pallets of one blind-receipt document and opens one of them from a typed or scanned
 * barcode. The list is fetched into raklapok and mirrored row by row into the list view. An
 * unknown barcode first creates a pallet with the next sequence number. The scanner, the Enter key
 * and the button all feed raklapVonalkod, and each pallet dialog is followed by a list reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalbeTro.raktar.vakbevet.models;
using Symbol.Barcode2;

namespace GalbeTro.raktar.vakbevet
{
	/// <summary>
	/// Egy vakbevét bizonylat raklapjai (GET_VAKBEVET_BIZONYLAT_RAKLAPOK). A beolvasott (vagy beirt)
	/// raklap vonalkod a meglevo raklapot nyitja meg; ismeretlen vonalkodra uj raklap jon letre
	/// (VAKBEVET_UJ_RAKLAP) a kovetkezo sorszammal, es az nyilik meg.
	/// </summary>
	public class VakbevetRaklapok : Form
	{
		private string bizonylatId;
		/// <summary>
		/// Cached pallets in server order; row i of listView1 is raklapok[i], which the
		/// double-click handler relies on, so the two must always be rebuilt together.
		/// </summary>
		private List<VakbevetRaklap> raklapok = new List<VakbevetRaklap>();
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private ListView listView1;
		private Button ujRaklapButton;
		private Button kilepesButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public VakbevetRaklapok(string bizonylatId, string bizonylatSzam)
		{
			this.bizonylatId = bizonylatId;
			// Text is set after InitializeComponent, which would otherwise overwrite it with the
			// plain "Raklapok" title.
			this.InitializeComponent();
			this.Text = "Raklapok: " + bizonylatSzam;
		}

		private void VakbevetRaklapok_Load(object sender, EventArgs e)
		{
			this.listView1.Columns.Add("Sorszám", 90, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Tételek száma", 130, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Vonalkód", 240, HorizontalAlignment.Left);
			this.loadList();
			this.vonalkodTextBox.Focus();
		}

		private void loadList()
		{
			VakbevetRaklapWrapperModel model = Program.getPC().getVakbevetRaklapok(this.bizonylatId);
			// On a failed or empty reply the old list and rows stay as they were.
			if (model == null || model.DATA == null)
				return;
			this.raklapok = model.DATA;
			this.listView1.Items.Clear();
			foreach (VakbevetRaklap r in this.raklapok)
			{
				ListViewItem item = new ListViewItem(r.sorszam);
				item.SubItems.Add(r.tetelekSzama);
				item.SubItems.Add(r.vonalkod);
				this.listView1.Items.Add(item);
			}
		}

		/// <summary>
		/// A meglevo raklapot nyitja meg; ismeretlen vonalkodra uj raklapot kezd.
		/// </summary>
		private void raklapVonalkod(string vonalkod)
		{
			// Callers pass trimmed text, so a blank or whitespace-only entry stops here.
			if (vonalkod.Length == 0)
			{
				MessageBox.Show("Adja meg a raklap vonalkódját!");
				return;
			}
			VakbevetRaklap raklap = this.keres(vonalkod);
			if (raklap == null)
			{
				// Non-numeric sequence numbers are skipped; for example "1", "3" and "x" give "4",
				// and an empty list gives "1".
				string sorszam = this.kovetkezoSorszam();
				string valasz = Program.getPC().vakbevetUjRaklap(this.bizonylatId, vonalkod, sorszam);
				if (valasz == null)
				{
					MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot!");
					return;
				}
				// A siker ures valasz, vagy (mint az UJ_RAKLAP-nal) "OK:<raklapId>".
				if (valasz.StartsWith("OK:"))
				{
					// The pallet is built locally and is not added to raklapok. Its zartRaklap
					// stays null, so megnyit lets it open, and the reload after the dialog brings
					// in the server's copy.
					raklap = new VakbevetRaklap();
					raklap.raklapId = valasz.Substring(3);
					raklap.sorszam = sorszam;
					raklap.vonalkod = vonalkod;
				}
				else if (valasz.Length > 0)
				{
					MessageBox.Show(valasz);
					return;
				}
				else
				{
					// An empty reply reloads the list and looks the barcode up again; if it is
					// still missing, nothing is opened and no message is shown.
					this.loadList();
					raklap = this.keres(vonalkod);
					if (raklap == null)
						return;
				}
			}
			// The box is cleared only when a pallet is about to open, so a rejected entry stays
			// there for correction.
			this.vonalkodTextBox.Text = "";
			this.megnyit(raklap);
		}

		private VakbevetRaklap keres(string vonalkod)
		{
			foreach (VakbevetRaklap r in this.raklapok)
			{
				// Exact, case-sensitive match; a pallet with a null barcode never matches.
				if (vonalkod.Equals(r.vonalkod))
					return r;
			}
			return null;
		}

		private string kovetkezoSorszam()
		{
			int max = 0;
			foreach (VakbevetRaklap r in this.raklapok)
			{
				int sorszam;
				if (int.TryParse(r.sorszam, out sorszam) && sorszam > max)
					max = sorszam;
			}
			return (max + 1).ToString();
		}

		private void megnyit(VakbevetRaklap raklap)
		{
			if ("1".Equals(raklap.zartRaklap))
			{
				MessageBox.Show("A raklap zárt!");
				return;
			}
			new VakbevetRaklapTetelek(this.bizonylatId, raklap).ShowDialog();
			// Reload after the modal dialog closes so the item count column shows what was
			// recorded.
			this.loadList();
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			if (this.listView1.SelectedIndices.Count > 0)
				this.megnyit(this.raklapok[this.listView1.SelectedIndices[0]]);
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				this.raklapVonalkod(this.vonalkodTextBox.Text.Trim());
			}
		}

		private void ujRaklapButton_Click(object sender, EventArgs e)
		{
			this.raklapVonalkod(this.vonalkodTextBox.Text.Trim());
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void barcode21_OnScan(ScanDataCollection scanDataCollection)
		{
			// Only the first result of the scan is used, and only when it succeeded.
			ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Results.SUCCESS)
			{
				this.vonalkodTextBox.Text = scanData.Text;
				this.raklapVonalkod(scanData.Text.Trim());
			}
		}

		private void VakbevetRaklapok_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys first; Enter while the list is active opens the
			// selected pallet like a double-click.
			if (e.KeyCode == Keys.Escape)
				this.Close();
			else if (e.KeyCode == Keys.Enter && this.ActiveControl == this.listView1)
				this.listView1_DoubleClick(null, null);
		}

		private void VakbevetRaklapok_Closing(object sender, CancelEventArgs e)
		{
			// Switches the scanner off on close, undoing the EnableScanner = true set in
			// InitializeComponent.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.ujRaklapButton = new System.Windows.Forms.Button();
			this.kilepesButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 4);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 22);
			this.vonalkodLabel.Text = "Raklap vonalkód (meglévő vagy új):";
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
			this.listView1.Size = new System.Drawing.Size(472, 300);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			// 
			// ujRaklapButton
			// 
			this.ujRaklapButton.BackColor = System.Drawing.Color.Yellow;
			this.ujRaklapButton.Font = Program.getCurrentButtonFont();
			this.ujRaklapButton.Location = new System.Drawing.Point(4, 372);
			this.ujRaklapButton.Name = "ujRaklapButton";
			this.ujRaklapButton.Size = new System.Drawing.Size(472, 35);
			this.ujRaklapButton.TabIndex = 2;
			this.ujRaklapButton.Text = "Raklap megnyitása / új raklap";
			this.ujRaklapButton.Click += new System.EventHandler(this.ujRaklapButton_Click);
			// 
			// kilepesButton
			// 
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(472, 35);
			this.kilepesButton.TabIndex = 3;
			this.kilepesButton.Text = "Kilépés (esc)";
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.DeviceType = ((Symbol.Barcode2.DEVICETYPES)(255));
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// VakbevetRaklapok
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.ujRaklapButton);
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.Name = "VakbevetRaklapok";
			this.Text = "Raklapok";
			this.Load += new System.EventHandler(this.VakbevetRaklapok_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.VakbevetRaklapok_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VakbevetRaklapok_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
