/*
 * Shows a fixed result message, read once in the constructor from
 * ProgramCommunication.EFVRakatValasztasRakatOKWrapperModel1.MSG, so that value must be set before
 * the form is created; the OK button, Enter or Escape close it.
 */
using System;
using System.Windows.Forms;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	/// <summary>
	/// Az ellenorzes rendben lezarult: a WM_INSP_DONE_OK valasz uzenete. OK (enter, esc): vissza.
	/// </summary>
	public class EFVRakatValasztasRakatOk : Form
	{
		private Label uzenetLabel;
		private Button okButton;

		public EFVRakatValasztasRakatOk()
		{
			this.InitializeComponent();
			this.uzenetLabel.Text = ProgramCommunication.EFVRakatValasztasRakatOKWrapperModel1.MSG;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void EFVRakatValasztasRakatOk_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so the form receives Enter and Escape even
			// while the button has focus.
			if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			this.uzenetLabel = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// uzenetLabel
			// 
			this.uzenetLabel.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.uzenetLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.uzenetLabel.Location = new System.Drawing.Point(4, 40);
			this.uzenetLabel.Name = "uzenetLabel";
			this.uzenetLabel.Size = new System.Drawing.Size(472, 200);
			this.uzenetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// okButton
			// 
			this.okButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.okButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.okButton.Location = new System.Drawing.Point(4, 417);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(472, 38);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK (enter)";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// EFVRakatValasztasRakatOk
			// 
			this.ClientSize = new System.Drawing.Size(480, 460);
			this.Controls.Add(this.uzenetLabel);
			this.Controls.Add(this.okButton);
			this.KeyPreview = true;
			this.Name = "EFVRakatValasztasRakatOk";
			this.Text = "Ellenőrzés kész";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EFVRakatValasztasRakatOk_KeyDown);
			this.ResumeLayout(false);
		}
	}
}
