/*
 * Shows a menu of three storage modes. Each button, and its digit key, opens the
 * LetarolasTuralista dialog modally with a mode code, the button's own caption and a list title.
 * The menu takes input again only after that dialog closes.
 */
using System;
using System.Windows.Forms;

namespace GalbeTro.raktar.letarolas
{
	/// <summary>
	/// Letárolás menu: a LetarolasTuralista kepernyot nyitja a harom modjaban (kitarMode L1, L2, L3),
	/// a gomb feliratat es a lista cimet atadva. Gyorsgombok: 1-3, Esc.
	/// </summary>
	public class Letarolas : Form
	{
		private Button l1Button;
		private Button l2Button;
		private Button l3Button;
		private Button visszaButton;

		public Letarolas()
		{
			this.InitializeComponent();
			this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void megnyit(string kitarMode, Button gomb, string cim)
		{
			// The caption is taken from the button that was passed in, so the list shows the same
			// text as the menu entry.
			new LetarolasTuralista(kitarMode, gomb.Text, cim).ShowDialog();
		}

		private void l1Button_Click(object sender, EventArgs e)
		{
			this.megnyit("L1", this.l1Button, "Letárolás túralista");
		}

		private void l2Button_Click(object sender, EventArgs e)
		{
			this.megnyit("L2", this.l2Button, "Visszatárolás túralista");
		}

		private void l3Button_Click(object sender, EventArgs e)
		{
			this.megnyit("L3", this.l3Button, "Visszáru visszatárolás túralista");
		}

		private void visszaButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Letarolas_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.D1 || e.KeyCode == Keys.NumPad1)
				this.l1Button_Click(null, null);
			else if (e.KeyCode == Keys.D2 || e.KeyCode == Keys.NumPad2)
				this.l2Button_Click(null, null);
			else if (e.KeyCode == Keys.D3 || e.KeyCode == Keys.NumPad3)
				this.l3Button_Click(null, null);
			else if (e.KeyCode == Keys.Escape)
				this.Close();
		}

		/// <summary>
		/// Builds a yellow, full-width button at height y, wires its click handler and adds it to
		/// Controls, so callers only keep the returned reference. Any other colour, as for
		/// visszaButton, is set after this call.
		/// </summary>
		private Button gomb(string nev, string szoveg, int y, EventHandler kattintas)
		{
			Button b = new Button();
			b.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			b.Font = Program.getCurrentButtonFont();
			b.Location = new System.Drawing.Point(4, y);
			b.Name = nev;
			b.Size = new System.Drawing.Size(472, 40);
			b.Text = szoveg;
			b.Click += kattintas;
			this.Controls.Add(b);
			return b;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.l1Button = this.gomb("l1Button", "1. Letárolás", 4, new EventHandler(this.l1Button_Click));
			this.l2Button = this.gomb("l2Button", "2. Visszatárolás", 48, new EventHandler(this.l2Button_Click));
			this.l3Button = this.gomb("l3Button", "3. Visszáru visszatárolás", 92, new EventHandler(this.l3Button_Click));
			this.visszaButton = this.gomb("visszaButton", "Vissza (esc)", 417, new EventHandler(this.visszaButton_Click));
			this.visszaButton.BackColor = System.Drawing.Color.Red;
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.KeyPreview = true;
			this.Name = "Letarolas";
			this.Text = "Letárolás";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Letarolas_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
