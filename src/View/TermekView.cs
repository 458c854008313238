/*
 * Shows one product of a dispatch order and sends the entered quantity with the product's szorzo
 * and BTE_id. setModel can be called again on an open form to replace the product. Load and Closed
 * register and clear the form with Program.setTermekView.
 */
using System;
using System.Windows.Forms;
using GalbeTro.Models;

namespace GalbeTro.View
{
	/// <summary>
	/// A diszpo aktualis termeke: mit es mennyit kell kiadni. A beirt mennyiseg Enterre megy a
	/// szervernek (RECORD); a valasz a kovetkezo termeket tolti be ide (setModel), vagy a
	/// REDIRECT bezarja a kepernyot. Felbenhagy: a diszpo felbenhagyasa.
	/// </summary>
	public class TermekView : Form
	{
		private Label nevLabel;
		private Label cikkszamLabel;
		private Label rendeltLabel;
		private Label mennyisegLabel;
		private TextBox mennyisegTextBox;
		private Button felbenhagyButton;
		/// <summary>
		/// Current product, set by setModel. setModel must run before any key or button handler
		/// reads it.
		/// </summary>
		private TermekElemekModel termek;

		public TermekView()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		public void setModel(TermekModel model)
		{
			this.termek = model.DATA;
			this.nevLabel.Text = this.termek.nev;
			this.cikkszamLabel.Text = "Cikkszám: " + this.termek.cikkszam;
			this.rendeltLabel.Text = "Kiadandó: " + this.termek.rendelt_mennyiseg;
			// The box is cleared and focused so the next product's quantity can be typed at once.
			this.mennyisegTextBox.Text = "";
			this.mennyisegTextBox.Focus();
		}

		private void mennyisegTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
			{
				return;
			}
			int menny;
			// Only whole numbers parse. For example, 3 is sent, while 2.5 or an empty box shows an
			// error and sends nothing.
			if (!int.TryParse(this.mennyisegTextBox.Text, out menny))
			{
				MessageBox.Show("Hibás mennyiség!");
				return;
			}
			// The form is not closed here after the send.
			Program.getPC().sendRecord(this.termek.szorzo, menny, this.termek.BTE_id);
		}

		private void felbenhagyButton_Click(object sender, EventArgs e)
		{
			Program.getPC().sendFelbenhagy(this.termek.BTE_id);
			// Close raises Closed, which clears the registration in Program.
			this.Close();
		}

		private void TermekView_Load(object sender, EventArgs e)
		{
			Program.setTermekView(this);
		}

		private void TermekView_Closed(object sender, EventArgs e)
		{
			Program.setTermekView(null);
		}

		private void InitializeComponent()
		{
			this.nevLabel = new System.Windows.Forms.Label();
			this.cikkszamLabel = new System.Windows.Forms.Label();
			this.rendeltLabel = new System.Windows.Forms.Label();
			this.mennyisegLabel = new System.Windows.Forms.Label();
			this.mennyisegTextBox = new System.Windows.Forms.TextBox();
			this.felbenhagyButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nevLabel
			// 
			this.nevLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.nevLabel.Location = new System.Drawing.Point(4, 4);
			this.nevLabel.Size = new System.Drawing.Size(472, 70);
			// 
			// cikkszamLabel
			// 
			this.cikkszamLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.cikkszamLabel.Location = new System.Drawing.Point(4, 80);
			this.cikkszamLabel.Size = new System.Drawing.Size(472, 30);
			// 
			// rendeltLabel
			// 
			this.rendeltLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.rendeltLabel.Location = new System.Drawing.Point(4, 115);
			this.rendeltLabel.Size = new System.Drawing.Size(472, 30);
			// 
			// mennyisegLabel
			// 
			this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
			this.mennyisegLabel.Location = new System.Drawing.Point(4, 160);
			this.mennyisegLabel.Size = new System.Drawing.Size(472, 30);
			this.mennyisegLabel.Text = "Kiadott mennyiség (enter):";
			// 
			// mennyisegTextBox
			// 
			this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.mennyisegTextBox.Location = new System.Drawing.Point(4, 195);
			this.mennyisegTextBox.Name = "mennyisegTextBox";
			this.mennyisegTextBox.Size = new System.Drawing.Size(472, 35);
			this.mennyisegTextBox.TabIndex = 0;
			this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
			// 
			// felbenhagyButton
			// 
			this.felbenhagyButton.BackColor = System.Drawing.Color.Red;
			this.felbenhagyButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.felbenhagyButton.Location = new System.Drawing.Point(4, 417);
			this.felbenhagyButton.Name = "felbenhagyButton";
			this.felbenhagyButton.Size = new System.Drawing.Size(472, 38);
			this.felbenhagyButton.TabIndex = 1;
			this.felbenhagyButton.Text = "Félbenhagy";
			this.felbenhagyButton.Click += new System.EventHandler(this.felbenhagyButton_Click);
			// 
			// TermekView
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.nevLabel);
			this.Controls.Add(this.cikkszamLabel);
			this.Controls.Add(this.rendeltLabel);
			this.Controls.Add(this.mennyisegLabel);
			this.Controls.Add(this.mennyisegTextBox);
			this.Controls.Add(this.felbenhagyButton);
			this.Name = "TermekView";
			this.Text = "Kiadás";
			this.Load += new System.EventHandler(this.TermekView_Load);
			this.Closed += new System.EventHandler(this.TermekView_Closed);
			this.ResumeLayout(false);
		}
	}
}
