/*
 * Site picker. The constructor lists each pair of model.DATA with its value as the name and its
 * key in the second column, and preselects the first row. A choice stores that key and closes the
 * form. Cancel or Escape closes it with the default values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro.View
{
	/// <summary>
	/// A belepes masodik lepese: ha a dolgozo tobb telephelyre is belephet, itt valasztja ki,
	/// hova. A sendBeleptetes olvassa vissza a valasztast (getIsKivalaszt, getId).
	/// </summary>
	public class Beleptetes2 : Form
	{
		private Label cimLabel;
		private ListView listView1;
		private ColumnHeader nevColumn;
		private ColumnHeader idColumn;
		private Button kivalasztButton;
		private Button megseButton;
		/// <summary>
		/// These defaults are what the caller reads back when the form closes without a choice.
		/// </summary>
		private bool isKivalaszt = false;
		private string id = "";

		internal Beleptetes2(Beleptetes2Model model)
		{
			this.InitializeComponent();
			foreach (KeyValuePair<string, string> telephely in model.DATA)
			{
				ListViewItem item = new ListViewItem(telephely.Value);
				item.SubItems.Add(telephely.Key);
				this.listView1.Items.Add(item);
			}
			// Preselecting lets Enter choose the first site at once; with an empty list nothing is
			// selected, and Enter only shows the message.
			if (this.listView1.Items.Count > 0)
			{
				this.listView1.Items[0].Selected = true;
				this.listView1.Items[0].Focused = true;
			}
		}

		public bool getIsKivalaszt()
		{
			return this.isKivalaszt;
		}

		public string getId()
		{
			return this.id;
		}

		private void kivalaszt()
		{
			if (this.listView1.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Előbb válasszon egy telephelyet!");
				return;
			}
			// The id is read from the second column, which holds the pair's key: for key "12" and
			// value "Central", id becomes "12".
			this.id = this.listView1.Items[this.listView1.SelectedIndices[0]].SubItems[1].Text;
			this.isKivalaszt = true;
			this.Close();
		}

		private void kivalasztButton_Click(object sender, EventArgs e)
		{
			this.kivalaszt();
		}

		private void megseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Beleptetes2_KeyDown(object sender, KeyEventArgs e)
		{
			// With KeyPreview on, Enter and Escape work whichever control has the focus.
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
			this.cimLabel = new System.Windows.Forms.Label();
			this.listView1 = new System.Windows.Forms.ListView();
			this.nevColumn = new System.Windows.Forms.ColumnHeader();
			this.idColumn = new System.Windows.Forms.ColumnHeader();
			this.kivalasztButton = new System.Windows.Forms.Button();
			this.megseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cimLabel
			// 
			this.cimLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
			this.cimLabel.Location = new System.Drawing.Point(4, 4);
			this.cimLabel.Size = new System.Drawing.Size(472, 30);
			this.cimLabel.Text = "Hova szeretne belépni?";
			// 
			// listView1
			// 
			this.listView1.Columns.Add(this.nevColumn);
			this.listView1.Columns.Add(this.idColumn);
			this.listView1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Location = new System.Drawing.Point(4, 40);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(472, 330);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.DoubleClick += new System.EventHandler(this.kivalasztButton_Click);
			this.nevColumn.Text = "Telephely";
			this.nevColumn.Width = 380;
			this.idColumn.Text = "Azonosító";
			this.idColumn.Width = 88;
			// 
			// kivalasztButton
			// 
			this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
			this.kivalasztButton.Name = "kivalasztButton";
			this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
			this.kivalasztButton.TabIndex = 1;
			this.kivalasztButton.Text = "Kiválaszt (enter)";
			this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
			// 
			// megseButton
			// 
			this.megseButton.BackColor = System.Drawing.Color.Red;
			this.megseButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.megseButton.Location = new System.Drawing.Point(4, 417);
			this.megseButton.Name = "megseButton";
			this.megseButton.Size = new System.Drawing.Size(472, 38);
			this.megseButton.TabIndex = 2;
			this.megseButton.Text = "Mégse (esc)";
			this.megseButton.Click += new System.EventHandler(this.megseButton_Click);
			// 
			// Beleptetes2
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.cimLabel);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.kivalasztButton);
			this.Controls.Add(this.megseButton);
			this.KeyPreview = true;
			this.Name = "Beleptetes2";
			this.Text = "Telephely";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Beleptetes2_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
