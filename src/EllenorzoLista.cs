/*
 * Lists the orders that can be checked and opens the item screen of the one the user picks.
 * loadRemote fetches through lekerdez, takes the orders out with rendelesei and rebuilds the rows
 * with sor, keeping rendelesek in row order. Enter, double-click or the button call kivalaszt,
 * which passes the selected order to tetelekMegnyitasa and, if that returns true, reloads the
 * list, closing the form when the reload gets no reply.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro
{
	/// <summary>
	/// Az ellenorizheto rendelesek listaja, a vevoi rendeles, a turas komissiozas es a kitarolas
	/// ellenorzesenek kozos kepernyoje. A megnyito elobb a loadRemote-ot hivja, es csak akkor
	/// mutatja a listat, ha az nem null. A leszarmazott adja a lekerdezest, a sort es a kivalasztott
	/// rendeles tetelkepernyojet.
	/// </summary>
	public abstract class EllenorzoLista<TLista, TRendeles> : Form where TLista : class
	{
		protected ListView listView1;
		private ColumnHeader rendelesColumn;
		private ColumnHeader vevoColumn;
		private ColumnHeader datumColumn;
		protected Button kivalasztButton;
		protected Button visszaButton;
		/// <summary>
		/// In the same order as the rows of listView1, so a selected index finds its order; only
		/// loadRemote sets it.
		/// </summary>
		private List<TRendeles> rendelesek;

		protected EllenorzoLista(string nev, string cim)
		{
			this.InitializeComponent();
			this.Name = nev;
			this.Text = Program.formTitlePlusUser(cim);
		}

		/// <summary>A rendelesek lekerdezese; null, ha nincs valasz.</summary>
		protected abstract TLista lekerdez();

		protected abstract List<TRendeles> rendelesei(TLista lista);

		protected abstract ListViewItem sor(TRendeles rendeles);

		/// <summary>
		/// Elkuldi a valasztast es megnyitja a tetelek listajat; false, ha nincs tetellista (ekkor a
		/// kilepest mar elkuldte).
		/// </summary>
		protected abstract bool tetelekMegnyitasa(TRendeles rendeles);

		/// <summary>
		/// Betolti a rendeleseket; null, ha nincs mit mutatni.
		/// </summary>
		public object loadRemote()
		{
			TLista lista = this.lekerdez();
			// With no reply, the rows and orders already shown are left unchanged.
			if (lista == null)
			{
				return null;
			}
			this.rendelesek = this.rendelesei(lista);
			this.listView1.Items.Clear();
			foreach (TRendeles rendeles in this.rendelesek)
			{
				this.listView1.Items.Add(this.sor(rendeles));
			}
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
			// Returns the reply itself, so callers only need to test it for null.
			return lista;
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy rendelést!");
				return;
			}
			// False means the derived class has already sent the exit, so there is no reload.
			if (!this.tetelekMegnyitasa(this.rendelesek[this.listView1.SelectedIndices[0]]))
			{
				return;
			}
			// The list is reloaded after the item screen returns; if the reload gets no reply, the
			// form closes.
			if (this.loadRemote() == null)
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

		private void EllenorzoLista_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set, so Enter and Escape are handled whichever control has focus.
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
			this.rendelesColumn = new System.Windows.Forms.ColumnHeader();
			this.vevoColumn = new System.Windows.Forms.ColumnHeader();
			this.datumColumn = new System.Windows.Forms.ColumnHeader();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Columns.Add(this.rendelesColumn);
			this.listView1.Columns.Add(this.vevoColumn);
			this.listView1.Columns.Add(this.datumColumn);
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
			this.rendelesColumn.Text = "Rendelés";
			this.rendelesColumn.Width = 150;
			this.vevoColumn.Text = "Vevő";
			this.vevoColumn.Width = 190;
			this.datumColumn.Text = "Szállítás";
			this.datumColumn.Width = 128;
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
			// EllenorzoLista
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EllenorzoLista_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
