using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro.menu
{
	/// <summary>
	/// Menu sorszamozott gombokkal, egymas alatt: a szamgombok (1-9, majd 0) ugyanazt inditjak, mint
	/// a gomb, az Esc a kilepes gombot. Mint a RaktarMenu: 638x455-os, teljes kepernyos ablak, a
	/// gombok szelessege betolteskor a kepernyo szelessegehez igazodik.
	/// </summary>
	public abstract class SzamozottMenu : Form
	{
		private Button kilepesButton;
		private List<Button> gombok = new List<Button>();
		private List<EventHandler> menupontok = new List<EventHandler>();

		protected SzamozottMenu(string nev, string cim, string kilepesSzoveg)
		{
			this.InitializeComponent();
			this.Name = nev;
			this.Text = cim;
			this.kilepesButton.Text = kilepesSzoveg;
		}

		/// <summary>
		/// A kovetkezo sorszamu gomb a menuponthoz.
		/// </summary>
		protected void ujMenupont(string szoveg, EventHandler katt)
		{
			int sorszam = this.menupontok.Count + 1;
			Button gomb = new Button();
			gomb.BackColor = System.Drawing.Color.FromArgb(128, 255, 255);
			gomb.Font = Program.getCurrentButtonFont();
			gomb.Location = new System.Drawing.Point(4, 1 + (sorszam - 1) * 36);
			gomb.Size = new System.Drawing.Size(629, 35);
			// Csak az elso tiz menupontnak van szamgombja.
			gomb.Text = (sorszam <= 10 ? (sorszam % 10) + ". " : "") + szoveg;
			gomb.Click += katt;
			this.Controls.Add(gomb);
			this.gombok.Add(gomb);
			this.menupontok.Add(katt);
		}

		private void kilepesButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// A gombok a kepernyo szelessegeben: balra 4 pont margo, jobbra 8, mint a RaktarMenu gombjainal.
		/// </summary>
		private void SzamozottMenu_Load(object sender, EventArgs e)
		{
			int szelesseg = Screen.PrimaryScreen.WorkingArea.Width - 12;
			foreach (Button gomb in this.gombok)
			{
				gomb.Width = szelesseg;
			}
			this.kilepesButton.Width = szelesseg;
		}

		private void SzamozottMenu_KeyDown(object sender, KeyEventArgs e)
		{
			int sorszam = -1;
			if (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9)
			{
				sorszam = e.KeyCode - Keys.D0;
			}
			else if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9)
			{
				sorszam = e.KeyCode - Keys.NumPad0;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				this.kilepesButton_Click(null, null);
			}
			// A 0 a tizedik menupont.
			if (sorszam == 0)
			{
				sorszam = 10;
			}
			if (sorszam > 0 && sorszam <= this.menupontok.Count)
			{
				this.menupontok[sorszam - 1](null, null);
			}
		}

		private void InitializeComponent()
		{
			this.kilepesButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// kilepesButton
			// 
			this.kilepesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.kilepesButton.BackColor = System.Drawing.Color.Red;
			this.kilepesButton.Font = Program.getCurrentButtonFont();
			this.kilepesButton.Location = new System.Drawing.Point(4, 417);
			this.kilepesButton.Name = "kilepesButton";
			this.kilepesButton.Size = new System.Drawing.Size(629, 35);
			this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
			// 
			// SzamozottMenu
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.kilepesButton);
			this.KeyPreview = true;
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.SzamozottMenu_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SzamozottMenu_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
