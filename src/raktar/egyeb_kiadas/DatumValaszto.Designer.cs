namespace GalbeTro.raktar.egyeb_kiadas
{
    partial class DatumValaszto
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
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.datumokComboBox = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.kivalasztButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.kivalasztButton.Location = new System.Drawing.Point(3, 385);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(632, 29);
            this.kivalasztButton.TabIndex = 10;
            this.kivalasztButton.Text = "Kiválaszt";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // datumokComboBox
            // 
            this.datumokComboBox.Location = new System.Drawing.Point(3, 4);
            this.datumokComboBox.Name = "datumokComboBox";
            this.datumokComboBox.Size = new System.Drawing.Size(100, 23);
            this.datumokComboBox.TabIndex = 11;
            this.datumokComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.datumokComboBox_KeyDown);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 420);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(632, 29);
            this.button1.TabIndex = 12;
            this.button1.Text = "Kilépés";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // DatumValaszto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.datumokComboBox);
            this.Controls.Add(this.kivalasztButton);
            this.Name = "DatumValaszto";
            this.Text = "Dátum választó";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DatumValaszto_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button kivalasztButton;
        private System.Windows.Forms.ComboBox datumokComboBox;
        private System.Windows.Forms.Button button1;
    }
}
