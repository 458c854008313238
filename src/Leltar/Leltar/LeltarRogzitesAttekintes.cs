/*
 * Shows a read-only list of the stocktaking lines already recorded for one storage place. The
 * constructor keeps five values, and on Load they go unchanged to getLeltarRogzitesAttekintes on
 * the shared ProgramCommunication. Each returned line becomes one row of item number, name and
 * quantity, in the same order as the columns. The back button and the Escape key both just close
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro.Leltar.Leltar
{
	/// <summary>
	/// A tarhelyen eddig rogzitett leltartetelek (GET_LELTAR_ROGZITES_ATTEKINTES).
	/// </summary>
	public class LeltarRogzitesAttekintes : Form
	{
		private ListView tetelListView;
		private ColumnHeader cikkszamColumn;
		private ColumnHeader nevColumn;
		private ColumnHeader mennyisegColumn;
		private Button visszaButton;

		private string leltarAzonosito;
		private string leltarTipus;
		private string tarhely;
		private string bfId;
		private string eredetiTip;

		public LeltarRogzitesAttekintes(string leltarAzonosito, string leltarTipus, string tarhely, string bfId, string eredetiTip)
		{
			this.leltarAzonosito = leltarAzonosito;
			this.leltarTipus = leltarTipus;
			this.tarhely = tarhely;
			this.bfId = bfId;
			this.eredetiTip = eredetiTip;
			this.InitializeComponent();
			// Runs after InitializeComponent, which sets the plain title, so the storage place
			// name stays in the caption.
			this.Text = "Áttekintés - " + tarhely;
		}

		private void LeltarRogzitesAttekintes_Load(object sender, EventArgs e)
		{
			this.visszaButton.Font = Program.getCurrentButtonFont();
			List<models.LeltarRogzitesAttekintes> tetelek = Program.getPC().getLeltarRogzitesAttekintes(this.leltarAzonosito, this.leltarTipus, this.tarhely, this.bfId, this.eredetiTip);
			// A null reply leaves the list empty and shows no message.
			if (tetelek == null)
			{
				return;
			}
			foreach (models.LeltarRogzitesAttekintes tetel in tetelek)
			{
				ListViewItem item = new ListViewItem(tetel.cikkszam);
				item.SubItems.Add(tetel.nev);
				item.SubItems.Add(tetel.mennyiseg);
				this.tetelListView.Items.Add(item);
			}
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Escape reaches this handler even when the list has focus, because InitializeComponent
		/// sets KeyPreview.
		/// </summary>
		private void LeltarRogzitesAttekintes_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			this.tetelListView = new System.Windows.Forms.ListView();
			this.cikkszamColumn = new System.Windows.Forms.ColumnHeader();
			this.nevColumn = new System.Windows.Forms.ColumnHeader();
			this.mennyisegColumn = new System.Windows.Forms.ColumnHeader();
			this.visszaButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tetelListView
			// 
			this.tetelListView.Columns.Add(this.cikkszamColumn);
			this.tetelListView.Columns.Add(this.nevColumn);
			this.tetelListView.Columns.Add(this.mennyisegColumn);
			this.tetelListView.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.tetelListView.FullRowSelect = true;
			this.tetelListView.Location = new System.Drawing.Point(4, 4);
			this.tetelListView.Name = "tetelListView";
			this.tetelListView.Size = new System.Drawing.Size(472, 407);
			this.tetelListView.TabIndex = 0;
			this.tetelListView.View = System.Windows.Forms.View.Details;
			this.cikkszamColumn.Text = "Cikkszám";
			this.cikkszamColumn.Width = 120;
			this.nevColumn.Text = "Név";
			this.nevColumn.Width = 250;
			this.mennyisegColumn.Text = "Menny.";
			this.mennyisegColumn.Width = 98;
			// 
			// visszaButton
			// 
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.visszaButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.visszaButton.Location = new System.Drawing.Point(4, 417);
			this.visszaButton.Name = "visszaButton";
			this.visszaButton.Size = new System.Drawing.Size(472, 38);
			this.visszaButton.TabIndex = 1;
			this.visszaButton.Text = "Vissza (esc)";
			this.visszaButton.Click += new System.EventHandler(this.visszaButton_Click);
			// 
			// LeltarRogzitesAttekintes
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.tetelListView);
			this.Controls.Add(this.visszaButton);
			this.KeyPreview = true;
			this.Name = "LeltarRogzitesAttekintes";
			this.Text = "Áttekintés";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeltarRogzitesAttekintes_KeyDown);
			this.Load += new System.EventHandler(this.LeltarRogzitesAttekintes_Load);
			this.ResumeLayout(false);
		}
	}
}
