/*
 * Lists the supplier orders open for receipt and hands the chosen one on. loadList fills
 * rendelesek from the server, mirrors it row for row into listView1 and preselects the first row.
 * kivalaszt marks the highlighted order as selected on the server and opens
 * BevetelezesSzallitoiTermekValasztas modally. It then reloads the list, and closes this form if
 * the reload returns false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Bevetelezes.Szallitoi.models;

namespace GalbeTro.Bevetelezes
{
	/// <summary>
	/// Bevetelezes szallitotol: a bevetelezheto szallitoi rendelesek listaja. A kivalasztott
	/// rendeles kivalasztott allapotba kerul, es a termekeinek beolvasasa kovetkezik
	/// (BevetelezesSzallitoiTermekValasztas); utana a lista ujratoltodik.
	/// </summary>
	class BevetelezesSzallitoiRendelesValasztas : Form
	{
		private ListView listView1;
		private Button kivalasztButton;
		private Button visszaButton;
		/// <summary>
		/// Kept in the same order as the list rows; kivalaszt indexes it with the selected row
		/// index.
		/// </summary>
		private List<BevetelezesSzallitoiRendelesModel> rendelesek = null;

		public BevetelezesSzallitoiRendelesValasztas()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		/// <summary>
		/// Betolti a listat; false, ha nincs mit mutatni (hiba vagy nincs rendeles).
		/// </summary>
		public bool loadList()
		{
			this.rendelesek = Program.getPC().getBevetelezesSzallitotolSzallitoiRendelesLista();
			this.listView1.Items.Clear();
			if (this.rendelesek == null)
			{
				// False is returned only when the server gives back null.
				return false;
			}
			foreach (BevetelezesSzallitoiRendelesModel rendeles in this.rendelesek)
			{
				ListViewItem item = new ListViewItem(rendeles.szallito_rendeles_szam);
				item.SubItems.Add(rendeles.szallito_nev);
				item.SubItems.Add(rendeles.szallitasi_datum);
				this.listView1.Items.Add(item);
			}
			// Preselecting and focusing row 0 lets Enter pick the first order without touching the
			// list.
			this.listView1.Items[0].Selected = true;
			this.listView1.Items[0].Focused = true;
			return true;
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy rendelést!");
				return;
			}
			BevetelezesSzallitoiRendelesModel rendeles = this.rendelesek[this.listView1.SelectedIndices[0]];
			Program.getPC().setBevetelezesSzallitotolSzallitoirendelesStatusKivalaszt(rendeles.BF_id);
			new BevetelezesSzallitoiTermekValasztas(rendeles).ShowDialog();
			// Reloading after the product screen closes picks up server-side changes; a null list
			// closes this form as well.
			if (!this.loadList())
			{
				this.Close();
			}
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			this.kivalaszt();
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// With KeyPreview on, Enter and Escape work from any focused control.
		/// </summary>
		private void BevetelezesSzallitoiRendelesValasztas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.kivalaszt();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			this.listView1 = new System.Windows.Forms.ListView();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add("Rendelés", 130, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Szállító", 220, HorizontalAlignment.Left);
			this.listView1.Columns.Add("Dátum", 118, HorizontalAlignment.Left);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 4);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 366);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.kivalasztButton.Font = Program.getCurrentButtonFont();
			this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
			this.kivalasztButton.Name = "kivalasztButton";
			this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
			this.kivalasztButton.TabIndex = 1;
			this.kivalasztButton.Text = "Kiválaszt (enter)";
			this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = Program.getCurrentButtonFont();
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 2;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// BevetelezesSzallitoiRendelesValasztas
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "BevetelezesSzallitoiRendelesValasztas";
			this.Text = "Bevételezés szállítótól";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BevetelezesSzallitoiRendelesValasztas_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
