/*
 * Shows the pallet barcodes and the message that ProgramCommunication left in static fields. The
 * user picks a pallet, and each product barcode, scanned or typed, is checked against it with
 * EFVTermekVonalkodEllenorzes. A non-null reply closes the form; otherwise it stays open for
 * another try.
 */
using System;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro.TermekRegisztracio
{
	/// <summary>
	/// A rakatra mentett termek ellenorzese (WMatvetRakatVkCheck beallitas): a mentes valaszanak
	/// uzenete es a rakat vonalkodjai (ProgramCommunication.RakatVonalkodokModel1) latszanak; a beolvasott
	/// termek vonalkodja a kivalasztott rakaton (GET_WM_CIKK_INSP) ha megvan, a kepernyo bezarul.
	/// </summary>
	public class termekVonalkodOlvasas : Form
	{
		private Label uzenetLabel;
		private ListView listView1;
		private Label vonalkodLabel;
		private TextBox vonalkodTextBox;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public termekVonalkodOlvasas()
		{
			this.InitializeComponent();
			// Read from static fields, so they must be filled before this form is created; when
			// the list is null no pallet can be chosen.
			this.uzenetLabel.Text = ProgramCommunication.RakatVonalkodokModel1MSG;
			if (ProgramCommunication.RakatVonalkodokModel1 != null)
			{
				foreach (RakatVonalkodokModel model in ProgramCommunication.RakatVonalkodokModel1)
				{
					this.listView1.Items.Add(new ListViewItem(model.rakat_vk));
				}
			}
			if (this.listView1.Items.Count > 0)
			{
				// The first pallet is preselected, so a scan is checked against it without a tap.
				this.listView1.Items[0].Selected = true;
			}
		}

		private void termek(string vonalkod)
		{
			// The box is emptied before any check, so each attempt starts from a clear field.
			this.vonalkodTextBox.Text = "";
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon rakatot!");
				return;
			}
			string rakat = this.listView1.Items[this.listView1.SelectedIndices[0]].Text;
			// Any non-null reply closes the form; null leaves it open.
			if (Program.getPC().EFVTermekVonalkodEllenorzes(vonalkod, rakat) != null)
			{
				this.Close();
			}
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				this.termek(scanData.Text);
			}
		}

		private void vonalkodTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on an empty box is ignored; scans have no such check.
			if (e.KeyCode == Keys.Enter && this.vonalkodTextBox.Text.Length > 0)
			{
				this.termek(this.vonalkodTextBox.Text);
			}
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void termekVonalkodOlvasas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void termekVonalkodOlvasas_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The scanner is turned off, so scans stop reaching termek once the form is closing.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.uzenetLabel = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.vonalkodLabel = new System.Windows.Forms.Label();
			this.vonalkodTextBox = new System.Windows.Forms.TextBox();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// uzenetLabel
			// 
			this.uzenetLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.uzenetLabel.Location = new System.Drawing.Point(4, 4);
			this.uzenetLabel.Name = "uzenetLabel";
			this.uzenetLabel.Size = new System.Drawing.Size(472, 60);
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Rakat vonalkód", 455, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 68);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 230);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// vonalkodLabel
			// 
			this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.vonalkodLabel.Location = new System.Drawing.Point(4, 305);
			this.vonalkodLabel.Size = new System.Drawing.Size(472, 30);
			this.vonalkodLabel.Text = "Termék vonalkód (enter):";
			// 
			// vonalkodTextBox
			// 
			this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.vonalkodTextBox.Location = new System.Drawing.Point(4, 338);
			this.vonalkodTextBox.Name = "vonalkodTextBox";
			this.vonalkodTextBox.Size = new System.Drawing.Size(472, 35);
			this.vonalkodTextBox.TabIndex = 0;
			this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 2;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// barcode21
			// 
			this.barcode21.EnableScanner = true;
			this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
			// 
			// termekVonalkodOlvasas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.uzenetLabel);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.vonalkodLabel);
			this.Controls.Add(this.vonalkodTextBox);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "termekVonalkodOlvasas";
			this.Text = "Termék ellenőrzés";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.termekVonalkodOlvasas_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.termekVonalkodOlvasas_Closing);
			this.ResumeLayout(false);
		}
	}
}
