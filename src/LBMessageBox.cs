/*
 * A full-screen, topmost Windows Forms message window that shows one bold line of text and a close
 * button on a chosen background colour. The constructor stores the title, text and colour, and
 * then builds the controls. The Load handler applies those values and sets the window's size and
 * position from the primary screen's working area less a 60-pixel margin. It then places the
 * button centred below the label. ControlBox is off, so the button's Click handler is what closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalbeTro
{
    public class LBMessageBox : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label contentLabel;

        private Button closeButton;

        private String title;
        private String content;
        private Color backgroundColor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.contentLabel = new Label();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // contentLabel
            // 
            this.contentLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.contentLabel.Location = new Point(3, 11);
            this.contentLabel.Name = "contentLabel";
            this.contentLabel.Size = new Size(100, 20);
            this.contentLabel.Text = "label1";
            // 
            // closeButton
            // 
            this.closeButton.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.closeButton.Location = new Point(13, 45);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(82, 27);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "bezárás";
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // LBMessageBox
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.contentLabel);
            this.Name = "LBMessageBox";
            this.Text = "LBMessageBox";
            this.TopMost = true;
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.LBMessageBox_Load);
            this.ResumeLayout(false);
        }

        public LBMessageBox(String title, String content, Color backgroundColor)
        {
            this.title = title;
            this.content = content;
            this.backgroundColor = backgroundColor;
            // The stored values are only applied in the Load handler, once the controls exist, so
            // they must be set before the form is shown.
            this.InitializeComponent();
        }

        private void LBMessageBox_Load(object sender, EventArgs e)
        {
            this.BackColor = this.backgroundColor;
            this.Text = this.title;
            this.contentLabel.Text = this.content;

            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            int screenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            int margin = 60;

            // For example, a 1024x768 working area gives a 964x708 window placed 30 pixels in from
            // the top-left corner.
            this.Size = new Size(screenWidth - margin, screenHeight - margin);
            this.Location = new Point(margin / 2, margin / 2);

            // The label fills the window's width right of its left inset and wraps longer text
            // onto up to three lines.
            this.contentLabel.Location = new Point(margin + 4, margin + 4);
            // For example, a working-area width of 1024 gives 1024 - 120 - 16 = 888 pixels.
            this.contentLabel.Size = new Size(screenWidth - 2 * margin - 16, 60);
            
            // Half the window width; e.g. width 240 gives 90, and the button is centred on it,
            // starting at 90 - 41 = 49.
            int xLocation = (screenWidth - margin) / 2;
            this.closeButton.Location = new Point(xLocation - this.closeButton.Width / 2,
                this.contentLabel.Location.Y + contentLabel.Height + 4);

            // Repaints at once so the new colour, text and layout show on first display.
            this.Refresh();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }   
    }
}
