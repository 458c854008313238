namespace GalbeTro.raktar.egyeb_kiadas
{
    partial class BizonylatValasztas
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
            this.listView = new System.Windows.Forms.ListView();
            this.kilepesButton = new System.Windows.Forms.Button();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.partnernevInlineKeresoTextBox = new System.Windows.Forms.TextBox();
            this.bizonylatszamInlineKeresoTextBox = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.FullRowSelect = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.Location = new System.Drawing.Point(3, 32);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(629, 152);
            this.listView.TabIndex = 13;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
            // 
            // kilepesButton
            // 
            this.kilepesButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(3, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(629, 35);
            this.kilepesButton.TabIndex = 12;
            this.kilepesButton.Text = "Kilépés";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.kivalasztButton.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.kivalasztButton.Location = new System.Drawing.Point(209, 190);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(103, 35);
            this.kivalasztButton.TabIndex = 11;
            this.kivalasztButton.Text = "Kiválaszt";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // partnernevInlineKeresoTextBox
            // 
            this.partnernevInlineKeresoTextBox.BackColor = System.Drawing.Color.Yellow;
            this.partnernevInlineKeresoTextBox.Location = new System.Drawing.Point(160, 3);
            this.partnernevInlineKeresoTextBox.Name = "partnernevInlineKeresoTextBox";
            this.partnernevInlineKeresoTextBox.Size = new System.Drawing.Size(155, 23);
            this.partnernevInlineKeresoTextBox.TabIndex = 10;
            this.partnernevInlineKeresoTextBox.Text = "Partnernév";
            this.partnernevInlineKeresoTextBox.GotFocus += new System.EventHandler(this.partnernevInlineKeresoTextBox_GotFocus);
            this.partnernevInlineKeresoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.partnernevInlineKeresoTextBox_KeyDown);
            this.partnernevInlineKeresoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.partnernevInlineKeresoTextBox_KeyPress);
            this.partnernevInlineKeresoTextBox.LostFocus += new System.EventHandler(this.partnernevInlineKeresoTextBox_LostFocus);
            // 
            // bizonylatszamInlineKeresoTextBox
            // 
            this.bizonylatszamInlineKeresoTextBox.BackColor = System.Drawing.Color.Yellow;
            this.bizonylatszamInlineKeresoTextBox.Location = new System.Drawing.Point(3, 3);
            this.bizonylatszamInlineKeresoTextBox.Name = "bizonylatszamInlineKeresoTextBox";
            this.bizonylatszamInlineKeresoTextBox.Size = new System.Drawing.Size(151, 23);
            this.bizonylatszamInlineKeresoTextBox.TabIndex = 9;
            this.bizonylatszamInlineKeresoTextBox.Text = "Bizonylatszám";
            this.bizonylatszamInlineKeresoTextBox.GotFocus += new System.EventHandler(this.bizonylatszamInlineKeresoTextBox_GotFocus);
            this.bizonylatszamInlineKeresoTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.bizonylatszamInlineKeresoTextBox_KeyDown);
            this.bizonylatszamInlineKeresoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bizonylatszamInlineKeresoTextBox_KeyPress);
            this.bizonylatszamInlineKeresoTextBox.LostFocus += new System.EventHandler(this.bizonylatszamInlineKeresoTextBox_LostFocus);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Cyan;
            this.button1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 190);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 35);
            this.button1.TabIndex = 14;
            this.button1.Text = "Tétel Áttekintés";
            // 
            // BizonylatValasztas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.kilepesButton);
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.partnernevInlineKeresoTextBox);
            this.Controls.Add(this.bizonylatszamInlineKeresoTextBox);
            this.KeyPreview = true;
            this.Name = "BizonylatValasztas";
            this.Text = "BizonylatValasztas";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.BizonylatValasztas_Load_1);
            this.Load += new System.EventHandler(this.BizonylatValasztas_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BizonylatValasztas_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.Button kilepesButton;
        private System.Windows.Forms.Button kivalasztButton;
        private System.Windows.Forms.TextBox partnernevInlineKeresoTextBox;
        private System.Windows.Forms.TextBox bizonylatszamInlineKeresoTextBox;
        private System.Windows.Forms.Button button1;
    }
}
