namespace GalbeTro
{
    partial class VevoiRendelesEllenorzoCikkTermekView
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nevLabel = new System.Windows.Forms.Label();
            this.rendelt_mennyisegLabel = new System.Windows.Forms.Label();
            this.elerheto_keszletLabel = new System.Windows.Forms.Label();
            this.kartonos_mennyisegLabel = new System.Windows.Forms.Label();
            this.mennyisegBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.keszletVezetoMennyisegLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cikkszamLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 20);
            this.label2.Text = "Rend.m.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 20);
            this.label3.Text = "Készlet:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 20);
            this.label4.Text = "Kiszerelés:";
            // 
            // nevLabel
            // 
            this.nevLabel.BackColor = System.Drawing.Color.White;
            this.nevLabel.Location = new System.Drawing.Point(4, 2);
            this.nevLabel.Name = "nevLabel";
            this.nevLabel.Size = new System.Drawing.Size(311, 20);
            this.nevLabel.Text = "Termék megnevezése";
            // 
            // rendelt_mennyisegLabel
            // 
            this.rendelt_mennyisegLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.rendelt_mennyisegLabel.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.rendelt_mennyisegLabel.Location = new System.Drawing.Point(5, 117);
            this.rendelt_mennyisegLabel.Name = "rendelt_mennyisegLabel";
            this.rendelt_mennyisegLabel.Size = new System.Drawing.Size(99, 45);
            this.rendelt_mennyisegLabel.Text = "aaa";
            // 
            // elerheto_keszletLabel
            // 
            this.elerheto_keszletLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.elerheto_keszletLabel.Location = new System.Drawing.Point(76, 73);
            this.elerheto_keszletLabel.Name = "elerheto_keszletLabel";
            this.elerheto_keszletLabel.Size = new System.Drawing.Size(109, 20);
            // 
            // kartonos_mennyisegLabel
            // 
            this.kartonos_mennyisegLabel.BackColor = System.Drawing.Color.White;
            this.kartonos_mennyisegLabel.Location = new System.Drawing.Point(76, 48);
            this.kartonos_mennyisegLabel.Name = "kartonos_mennyisegLabel";
            this.kartonos_mennyisegLabel.Size = new System.Drawing.Size(109, 20);
            // 
            // mennyisegBox
            // 
            this.mennyisegBox.BackColor = System.Drawing.Color.Yellow;
            this.mennyisegBox.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.mennyisegBox.Location = new System.Drawing.Point(152, 115);
            this.mennyisegBox.Name = "mennyisegBox";
            this.mennyisegBox.Size = new System.Drawing.Size(104, 45);
            this.mennyisegBox.TabIndex = 42;
            this.mennyisegBox.Text = "0";
            this.mennyisegBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mennyisegBox_KeyDown);
            this.mennyisegBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mennyisegBox_KeyUp);
            this.mennyisegBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mennyisegBox_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(152, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 20);
            this.label6.Text = "Kisz.-t m.:";
            // 
            // keszletVezetoMennyisegLabel
            // 
            this.keszletVezetoMennyisegLabel.BackColor = System.Drawing.Color.DarkOrange;
            this.keszletVezetoMennyisegLabel.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.keszletVezetoMennyisegLabel.Location = new System.Drawing.Point(152, 198);
            this.keszletVezetoMennyisegLabel.Name = "keszletVezetoMennyisegLabel";
            this.keszletVezetoMennyisegLabel.Size = new System.Drawing.Size(104, 45);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(152, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 20);
            this.label7.Text = "Kész.v.m.:";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(192, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.Text = "db, kg / #";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 163);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.Text = "db, kg";
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Green;
            this.label10.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(4, 197);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 45);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(3, 242);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 20);
            this.label11.Text = "#";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(152, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 20);
            this.label5.Text = "db, kg";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(152, 161);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 20);
            this.label12.Text = "db, kg";
            // 
            // cikkszamLabel
            // 
            this.cikkszamLabel.BackColor = System.Drawing.Color.White;
            this.cikkszamLabel.Location = new System.Drawing.Point(4, 25);
            this.cikkszamLabel.Name = "cikkszamLabel";
            this.cikkszamLabel.Size = new System.Drawing.Size(311, 19);
            this.cikkszamLabel.Text = "Cikkszám";
            // 
            // VevoiRendelesEllenorzoCikkTermekView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.cikkszamLabel);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.keszletVezetoMennyisegLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.mennyisegBox);
            this.Controls.Add(this.kartonos_mennyisegLabel);
            this.Controls.Add(this.elerheto_keszletLabel);
            this.Controls.Add(this.rendelt_mennyisegLabel);
            this.Controls.Add(this.nevLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Name = "VevoiRendelesEllenorzoCikkTermekView";
            this.Text = "Termék";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.TermekView_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label nevLabel;
        private System.Windows.Forms.Label rendelt_mennyisegLabel;
        private System.Windows.Forms.Label elerheto_keszletLabel;
        private System.Windows.Forms.Label kartonos_mennyisegLabel;
        private System.Windows.Forms.TextBox mennyisegBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label keszletVezetoMennyisegLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label cikkszamLabel;
    }
}
