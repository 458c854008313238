/*
 * Lists the items taken out of locations and not yet put back, and drives the move. loadList
 * fetches the list from the server and rebuilds the rows. Take-out and put-in each open
 * AttarolasRogzites modally and reload the list when it closes, and finishing sends the done
 * request and closes on success. The number keys 1, 2 and 3, Enter and Escape mirror the buttons,
 * because KeyPreview lets the form see keys first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.raktar.attarolas.models;

namespace GalbeTro.raktar.attarolas
{
	/// <summary>
	/// Áttárolás: a tárhelyekről kivett, még be nem tett cikkek (GET_ATTAROLAS_CIKKLISTA).
	/// 1 Kivesz: termék kivétele egy tárhelyről; 2 Betesz: a kiválasztott (vagy beolvasott) cikk
	/// betétele egy tárhelyre, mindkettő az AttarolasRogzites-ben; 3 Kész: ATTAROLAS_KESZ.
	/// </summary>
	public class AttarolasCikklista : Form
	{
		/// <summary>
		/// Kept in the same order as the rows, so a selected row index picks its item; loadList
		/// replaces both together.
		/// </summary>
		private List<AttarolasCikk> cikkek = new List<AttarolasCikk>();
		private ListView listView1;
		private Button kiveszButton;
		private Button beteszButton;
		private Button keszButton;
		private Button visszaButton;

		public AttarolasCikklista()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void loadList()
		{
			object lista = Program.getPC().getAttarolasCikklista();
			// On a null reply both the old items and the old rows stay as they were.
			if (lista == null)
			{
				return;
			}
			this.cikkek = (List<AttarolasCikk>)lista;
			this.listView1.Items.Clear();
			foreach (AttarolasCikk c in this.cikkek)
			{
				ListViewItem item = new ListViewItem(c.cikkszam);
				item.SubItems.Add(c.nev);
				item.SubItems.Add(c.mennyiseg);
				this.listView1.Items.Add(item);
			}
		}

		private void kivesz()
		{
			new AttarolasRogzites(true, null).ShowDialog();
			this.loadList();
		}

		/// <summary>
		/// Kiválasztott sor: a cikk a pdakId-vel jön (…_BY_PDAKID); különben a termék a rögzítőben
		/// olvasható be.
		/// </summary>
		private void betesz()
		{
			AttarolasTermek termek = null;
			if (this.listView1.SelectedIndices.Count > 0)
			{
				AttarolasCikk c = this.cikkek[this.listView1.SelectedIndices[0]];
				termek = Program.getPC().attarolasGetTermekByPdakid(c.cikkszam, false, true, c.pdakId);
				// A failed lookup stops here without opening the form or reloading.
				if (termek == null)
				{
					return;
				}
			}
			// ShowDialog blocks until the recording form closes, so the reload that follows sees
			// its save.
			new AttarolasRogzites(false, termek).ShowDialog();
			this.loadList();
		}

		private void kesz()
		{
			string valasz = Program.getPC().attarolasKesz();
			if (valasz == null)
			{
				return;
			}
			// An empty reply means accepted, other text is the error to show, and null returns
			// without a message.
			if (valasz.Length == 0)
			{
				this.Close();
			}
			else
			{
				MessageBox.Show(valasz);
			}
		}

		private void kiveszButton_Click(object sender, EventArgs e)
		{
			this.kivesz();
		}

		private void beteszButton_Click(object sender, EventArgs e)
		{
			this.betesz();
		}

		private void keszButton_Click(object sender, EventArgs e)
		{
			this.kesz();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void AttarolasCikklista_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.D1:
				case Keys.NumPad1:
					this.kivesz();
					break;
				case Keys.D2:
				case Keys.NumPad2:
				case Keys.Enter:
					this.betesz();
					break;
				case Keys.D3:
				case Keys.NumPad3:
					this.kesz();
					break;
				case Keys.Escape:
					this.Close();
					break;
			}
		}

		private void AttarolasCikklista_Load(object sender, EventArgs e)
		{
			this.loadList();
		}

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.kiveszButton = new System.Windows.Forms.Button();
			this.beteszButton = new System.Windows.Forms.Button();
			this.keszButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Cikkszám", 100, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Név", 270, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Menny.", 98, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(4, 4);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 326);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// kiveszButton
			// 
			this.kiveszButton.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.kiveszButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kiveszButton.Location = new System.Drawing.Point(4, 335);
			this.kiveszButton.Name = "kiveszButton";
			this.kiveszButton.Size = new System.Drawing.Size(154, 38);
			this.kiveszButton.TabIndex = 1;
			this.kiveszButton.Text = "1. Kivesz";
			this.kiveszButton.Click += new System.EventHandler(this.kiveszButton_Click);
			// 
			// beteszButton
			// 
			this.beteszButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.beteszButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.beteszButton.Location = new System.Drawing.Point(163, 335);
			this.beteszButton.Name = "beteszButton";
			this.beteszButton.Size = new System.Drawing.Size(154, 38);
			this.beteszButton.TabIndex = 2;
			this.beteszButton.Text = "2. Betesz";
			this.beteszButton.Click += new System.EventHandler(this.beteszButton_Click);
			// 
			// keszButton
			// 
			this.keszButton.BackColor = System.Drawing.Color.DarkOrange;
			this.keszButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.keszButton.Location = new System.Drawing.Point(322, 335);
			this.keszButton.Name = "keszButton";
			this.keszButton.Size = new System.Drawing.Size(154, 38);
			this.keszButton.TabIndex = 3;
			this.keszButton.Text = "3. Kész";
			this.keszButton.Click += new System.EventHandler(this.keszButton_Click);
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
			// AttarolasCikklista
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kiveszButton);
			this.Controls.Add(this.beteszButton);
			this.Controls.Add(this.keszButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "AttarolasCikklista";
			this.Text = "Áttárolás";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AttarolasCikklista_KeyDown);
			this.Load += new System.EventHandler(this.AttarolasCikklista_Load);
			this.ResumeLayout(false);
		}
	}
}
