namespace GalbeTro.VezetettKomissio
{
    partial class RendelesLista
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
            this.kilepesButton = new System.Windows.Forms.Button();
            this.rendeleslistView = new System.Windows.Forms.ListView();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kilepesButton
            // 
            this.kilepesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(3, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(632, 35);
            this.kilepesButton.TabIndex = 3;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // rendeleslistView
            // 
            this.rendeleslistView.FullRowSelect = true;
            this.rendeleslistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.rendeleslistView.Location = new System.Drawing.Point(4, 4);
            this.rendeleslistView.Name = "rendeleslistView";
            this.rendeleslistView.Size = new System.Drawing.Size(631, 143);
            this.rendeleslistView.TabIndex = 1;
            this.rendeleslistView.View = System.Windows.Forms.View.Details;
            this.rendeleslistView.ItemActivate += new System.EventHandler(this.rendeleslistView_ItemActivate);
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kivalasztButton.BackColor = System.Drawing.Color.Green;
            this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kivalasztButton.Location = new System.Drawing.Point(3, 379);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(632, 35);
            this.kivalasztButton.TabIndex = 2;
            this.kivalasztButton.Text = "Kiválaszt";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // RendelesLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.rendeleslistView);
            this.Controls.Add(this.kilepesButton);
            this.Name = "RendelesLista";
            this.Text = "Rendelés lista";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.RendelesLista_Load);
            this.ResumeLayout(false);

        }
    }
}
