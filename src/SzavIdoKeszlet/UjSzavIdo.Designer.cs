namespace GalbeTro.SzavIdoKeszlet
{
    partial class UjSzavIdo
    {
        private System.ComponentModel.IContainer components = null;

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
            this.napComboBox = new System.Windows.Forms.ComboBox();
            this.honapComboBox = new System.Windows.Forms.ComboBox();
            this.evComboBox = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.mentesButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // napComboBox
            // 
            this.napComboBox.Location = new System.Drawing.Point(3, 61);
            this.napComboBox.Name = "napComboBox";
            this.napComboBox.Size = new System.Drawing.Size(46, 23);
            this.napComboBox.TabIndex = 148;
            this.napComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.napComboBox_KeyDown);
            // 
            // honapComboBox
            // 
            this.honapComboBox.Location = new System.Drawing.Point(3, 32);
            this.honapComboBox.Name = "honapComboBox";
            this.honapComboBox.Size = new System.Drawing.Size(91, 23);
            this.honapComboBox.TabIndex = 147;
            this.honapComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.honapComboBox_KeyDown);
            // 
            // evComboBox
            // 
            this.evComboBox.Location = new System.Drawing.Point(3, 3);
            this.evComboBox.Name = "evComboBox";
            this.evComboBox.Size = new System.Drawing.Size(70, 23);
            this.evComboBox.TabIndex = 146;
            this.evComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.evComboBox_KeyDown);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Yellow;
            this.textBox1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.textBox1.Location = new System.Drawing.Point(3, 90);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(632, 29);
            this.textBox1.TabIndex = 163;
            this.textBox1.Text = "Mennyiség";
            this.textBox1.GotFocus += new System.EventHandler(this.textBox1_GotFocus);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.LostFocus += new System.EventHandler(this.textBox1_LostFocus);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.BackColor = System.Drawing.Color.Red;
            this.button2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(3, 417);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(632, 35);
            this.button2.TabIndex = 165;
            this.button2.Text = "Vissza";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // mentesButton
            // 
            this.mentesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mentesButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.mentesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.mentesButton.Location = new System.Drawing.Point(3, 379);
            this.mentesButton.Name = "mentesButton";
            this.mentesButton.Size = new System.Drawing.Size(632, 35);
            this.mentesButton.TabIndex = 164;
            this.mentesButton.Text = "Mentés";
            this.mentesButton.Click += new System.EventHandler(this.mentesButton_Click_1);
            // 
            // UjSzavIdo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button2);
            this.Controls.Add(this.mentesButton);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.napComboBox);
            this.Controls.Add(this.honapComboBox);
            this.Controls.Add(this.evComboBox);
            this.KeyPreview = true;
            this.Name = "UjSzavIdo";
            this.Text = "UjSzavIdo";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.UjSzavIdo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UjSzavIdo_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox napComboBox;
        private System.Windows.Forms.ComboBox honapComboBox;
        private System.Windows.Forms.ComboBox evComboBox;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button mentesButton;
    }
}
