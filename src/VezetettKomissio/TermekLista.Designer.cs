namespace GalbeTro.VezetettKomissio
{
    partial class TermekLista
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView termeklistView;
        private System.Windows.Forms.Label nevLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Label vonalkodLabel;
        private System.Windows.Forms.TextBox vonalkodTextBox;
        private System.Windows.Forms.Label mennyisegLabel;
        private System.Windows.Forms.TextBox mennyisegTextBox;
        private System.Windows.Forms.Button kivalasztButton;
        private System.Windows.Forms.Button kilepesButton;
        private Symbol.Barcode2.Design.Barcode2 barcode21;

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
            this.termeklistView = new System.Windows.Forms.ListView();
            this.nevLabel = new System.Windows.Forms.Label();
            this.infoLabel = new System.Windows.Forms.Label();
            this.vonalkodLabel = new System.Windows.Forms.Label();
            this.vonalkodTextBox = new System.Windows.Forms.TextBox();
            this.mennyisegLabel = new System.Windows.Forms.Label();
            this.mennyisegTextBox = new System.Windows.Forms.TextBox();
            this.kivalasztButton = new System.Windows.Forms.Button();
            this.kilepesButton = new System.Windows.Forms.Button();
            this.barcode21 = new Symbol.Barcode2.Design.Barcode2();
            this.SuspendLayout();
            // 
            // termeklistView
            // 
            this.termeklistView.Columns.Add("Tárhely", 90, System.Windows.Forms.HorizontalAlignment.Left);
            this.termeklistView.Columns.Add("Termék", 200, System.Windows.Forms.HorizontalAlignment.Left);
            this.termeklistView.Columns.Add("Rend.", 60, System.Windows.Forms.HorizontalAlignment.Right);
            this.termeklistView.Columns.Add("Kisz.", 60, System.Windows.Forms.HorizontalAlignment.Right);
            this.termeklistView.Columns.Add("Kül.", 58, System.Windows.Forms.HorizontalAlignment.Right);
            this.termeklistView.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.termeklistView.FullRowSelect = true;
            this.termeklistView.HideSelection = false;
            this.termeklistView.MultiSelect = false;
            this.termeklistView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.termeklistView.Location = new System.Drawing.Point(4, 4);
            this.termeklistView.Name = "termeklistView";
            this.termeklistView.Size = new System.Drawing.Size(472, 180);
            this.termeklistView.TabIndex = 0;
            this.termeklistView.View = System.Windows.Forms.View.Details;
            this.termeklistView.ItemActivate += new System.EventHandler(this.termeklistView_ItemActivate);
            // 
            // nevLabel
            // 
            this.nevLabel.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.nevLabel.Location = new System.Drawing.Point(4, 190);
            this.nevLabel.Name = "nevLabel";
            this.nevLabel.Size = new System.Drawing.Size(472, 50);
            // 
            // infoLabel
            // 
            this.infoLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.infoLabel.Location = new System.Drawing.Point(4, 242);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(472, 26);
            // 
            // vonalkodLabel
            // 
            this.vonalkodLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.vonalkodLabel.Location = new System.Drawing.Point(4, 280);
            this.vonalkodLabel.Size = new System.Drawing.Size(130, 30);
            this.vonalkodLabel.Text = "Vonalkód:";
            // 
            // vonalkodTextBox
            // 
            this.vonalkodTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vonalkodTextBox.Location = new System.Drawing.Point(140, 274);
            this.vonalkodTextBox.Name = "vonalkodTextBox";
            this.vonalkodTextBox.Size = new System.Drawing.Size(336, 35);
            this.vonalkodTextBox.TabIndex = 1;
            this.vonalkodTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vonalkodTextBox_KeyDown);
            // 
            // mennyisegLabel
            // 
            this.mennyisegLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular);
            this.mennyisegLabel.Location = new System.Drawing.Point(4, 322);
            this.mennyisegLabel.Size = new System.Drawing.Size(130, 30);
            this.mennyisegLabel.Text = "Mennyiség:";
            // 
            // mennyisegTextBox
            // 
            this.mennyisegTextBox.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.mennyisegTextBox.Location = new System.Drawing.Point(140, 316);
            this.mennyisegTextBox.Name = "mennyisegTextBox";
            this.mennyisegTextBox.Size = new System.Drawing.Size(336, 35);
            this.mennyisegTextBox.TabIndex = 2;
            this.mennyisegTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegTextBox_KeyDown);
            // 
            // kivalasztButton
            // 
            this.kivalasztButton.BackColor = System.Drawing.Color.Green;
            this.kivalasztButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kivalasztButton.Location = new System.Drawing.Point(4, 376);
            this.kivalasztButton.Name = "kivalasztButton";
            this.kivalasztButton.Size = new System.Drawing.Size(472, 38);
            this.kivalasztButton.TabIndex = 3;
            this.kivalasztButton.Text = "Kiválaszt";
            this.kivalasztButton.Click += new System.EventHandler(this.kivalasztButton_Click);
            // 
            // kilepesButton
            // 
            this.kilepesButton.BackColor = System.Drawing.Color.Red;
            this.kilepesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kilepesButton.Location = new System.Drawing.Point(4, 417);
            this.kilepesButton.Name = "kilepesButton";
            this.kilepesButton.Size = new System.Drawing.Size(472, 38);
            this.kilepesButton.TabIndex = 4;
            this.kilepesButton.Text = "Kilépés (esc)";
            this.kilepesButton.Click += new System.EventHandler(this.kilepesButton_Click);
            // 
            // barcode21
            // 
            this.barcode21.EnableScanner = true;
            this.barcode21.OnScan += new Symbol.Barcode2.Design.Barcode2.OnScanEventHandler(this.barcode21_OnScan);
            // 
            // TermekLista
            // 
            this.ClientSize = new System.Drawing.Size(480, 460);
            this.Controls.Add(this.termeklistView);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.vonalkodLabel);
            this.Controls.Add(this.vonalkodTextBox);
            this.Controls.Add(this.mennyisegLabel);
            this.Controls.Add(this.mennyisegTextBox);
            this.Controls.Add(this.kivalasztButton);
            this.Controls.Add(this.kilepesButton);
            this.KeyPreview = true;
            this.Name = "TermekLista";
            this.Text = "Vezetett komissió";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TermekLista_KeyDown);
            this.Load += new System.EventHandler(this.TermekLista_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TermekLista_Closing);
            this.ResumeLayout(false);
        }
    }
}
