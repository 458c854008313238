/*
 * Lists the stacks from a server XML reply with check boxes, lets the user choose which go out,
 * takes an exit gate by scan or typing, and sends both to the server. The constructor fills the
 * list from the rakat elements, with vk in the first column and id in the second; mentes reads the
 * ids back from the second column. A scan, Enter in the gate box and the save button all run
 * mentes, which closes the form only when the save call returns a non-null reply. Escape or the
 * back button close it without saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	/// <summary>
	/// WMElmevex modban a rendben ellenorzott rendeles rakatjai (a valasz XML-je:
	/// &lt;rakatok&gt;&lt;rakat id="…" vk="…"/&gt;…&lt;/rakatok&gt;) a kijarati kapura: a bejelolt rakatok
	/// azonositoi vesszovel es a beolvasott kapu mennek a szervernek (WM_INSP_RAKAT_SELECT_SAVE).
	/// </summary>
	public class EFVRakatValasztasRakatOkElmeVex : Form
	{
		private Label cimLabel;
		private ListView listView1;
		private Label kapuLabel;
		private TextBox kapuTextBox;
		private Button mentesButton;
		private Button visszaButton;
		private Symbol.Barcode2.Design.Barcode2 barcode21;

		public EFVRakatValasztasRakatOkElmeVex(string xml)
		{
			this.InitializeComponent();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			// //rakat matches rakat elements at any depth; a reply with none leaves the list
			// empty, and mentes then refuses to save.
			foreach (XmlElement rakat in doc.SelectNodes("//rakat"))
			{
				ListViewItem item = new ListViewItem(rakat.GetAttribute("vk"));
				item.SubItems.Add(rakat.GetAttribute("id"));
				// Every stack starts checked, so by default all of them are sent.
				item.Checked = true;
				this.listView1.Items.Add(item);
			}
		}

		/// <summary>
		/// Checks in order that a gate is given and at least one row is checked, then joins the
		/// checked ids with commas, e.g. ids 12 and 15 become "12,15".
		/// </summary>
		private void mentes()
		{
			if (this.kapuTextBox.Text.Length == 0)
			{
				MessageBox.Show("Olvassa be a kijárati kaput!");
				return;
			}
			List<string> rakatok = new List<string>();
			foreach (ListViewItem item in this.listView1.Items)
			{
				if (item.Checked)
				{
					rakatok.Add(item.SubItems[1].Text);
				}
			}
			if (rakatok.Count == 0)
			{
				MessageBox.Show("Jelöljön ki legalább egy rakatot!");
				return;
			}
			// A null reply counts as failure; the form stays open with its checks and gate so the
			// user can retry.
			EFVRakatValasztasRakatOkElmeVexModel valasz = Program.getPC().saveEFVRakatValasztasRakatOk(this.kapuTextBox.Text, string.Join(",", rakatok.ToArray()));
			if (valasz == null)
			{
				MessageBox.Show("A mentés nem sikerült!");
				return;
			}
			this.Close();
		}

		private void barcode21_OnScan(Symbol.Barcode2.ScanDataCollection scanDataCollection)
		{
			// Only the first item of the scan batch is used, and a failed read changes nothing.
			Symbol.Barcode2.ScanData scanData = scanDataCollection.GetFirst;
			if (scanData.Result == Symbol.Barcode2.Results.SUCCESS)
			{
				// The scanned gate replaces any typed text and saves at once, so the rows must be
				// checked before scanning.
				this.kapuTextBox.Text = scanData.Text;
				this.mentes();
			}
		}

		private void kapuTextBox_KeyDown(object sender, KeyEventArgs e)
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

		private void EFVRakatValasztasRakatOkElmeVex_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void EFVRakatValasztasRakatOkElmeVex_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Switches the scanner off when the form closes; InitializeComponent switched it on.
			this.barcode21.EnableScanner = false;
		}

		private void InitializeComponent()
		{
			this.cimLabel = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.kapuLabel = new System.Windows.Forms.Label();
			this.kapuTextBox = new System.Windows.Forms.TextBox();
			this.mentesButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
			this.SuspendLayout();
			// 
			// cimLabel
			// 
			this.cimLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.cimLabel.Location = new System.Drawing.Point(4, 4);
			this.cimLabel.Size = new System.Drawing.Size(472, 30);
			this.cimLabel.Text = "Az ellenőrzés rendben. Kiadandó rakatok:";
			// 
			// listView1
			// 
			this.listView1.CheckBoxes = true;
			this.listView1.Columns.Add("Rakat", 300, HorizontalAlignment.Left);
			this.listView1.Columns.Add("ID", 155, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(4, 38);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 250);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// kapuLabel
			// 
			this.kapuLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.kapuLabel.Location = new System.Drawing.Point(4, 298);
			this.kapuLabel.Size = new System.Drawing.Size(472, 30);
			this.kapuLabel.Text = "Kijárati kapu (enter):";
			// 
			// kapuTextBox
			// 
			this.kapuTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kapuTextBox.Location = new System.Drawing.Point(4, 330);
			this.kapuTextBox.Name = "kapuTextBox";
			this.kapuTextBox.Size = new System.Drawing.Size(472, 35);
			this.kapuTextBox.TabIndex = 0;
			this.kapuTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kapuTextBox_KeyDown);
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
			// EFVRakatValasztasRakatOkElmeVex
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.cimLabel);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kapuLabel);
			this.Controls.Add(this.kapuTextBox);
			this.Controls.Add(this.mentesButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "EFVRakatValasztasRakatOkElmeVex";
			this.Text = "Rakatok kiadása";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EFVRakatValasztasRakatOkElmeVex_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.EFVRakatValasztasRakatOkElmeVex_Closing);
			this.ResumeLayout(false);
		}
	}
}
