using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas;

partial class EFVRakatValasztasRakatHiany
{
    private IContainer components = null;

    private Label label1;
    private ListView listView1;
    private Button button1;
    private Button button2;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        label1 = new Label();
        listView1 = new ListView();
        button1 = new Button();
        button2 = new Button();
        SuspendLayout();

        label1.Font = new Font("Tahoma", 10f, FontStyle.Bold);
        label1.Location = new Point(4, 4);
        label1.Name = "label1";
        label1.Size = new Size(306, 20);

        listView1.Activation = ItemActivation.OneClick;
        listView1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        listView1.FullRowSelect = true;
        listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        listView1.Location = new Point(4, 27);
        listView1.Name = "listView1";
        listView1.Size = new Size(629, 197);
        listView1.TabIndex = 3;
        listView1.View = System.Windows.Forms.View.Details;

        button1.BackColor = Color.FromArgb(0, 192, 192);
        button1.Font = new Font("Tahoma", 16f, FontStyle.Bold);
        button1.Location = new Point(4, 230);
        button1.Name = "button1";
        button1.Size = new Size(150, 35);
        button1.TabIndex = 4;
        button1.Text = "Javít";
        button1.Click += new System.EventHandler(button1_Click);

        button2.BackColor = Color.FromArgb(0, 192, 0);
        button2.Font = new Font("Tahoma", 16f, FontStyle.Bold);
        button2.Location = new Point(160, 230);
        button2.Name = "button2";
        button2.Size = new Size(150, 35);
        button2.TabIndex = 5;
        button2.Text = "OK";
        button2.Click += new System.EventHandler(button2_Click);

        AutoScaleDimensions = new SizeF(96f, 96f);
        AutoScaleMode = AutoScaleMode.Dpi;
        AutoScroll = true;
        ClientSize = new Size(638, 455);
        ControlBox = false;
        Controls.Add(button2);
        Controls.Add(button1);
        Controls.Add(listView1);
        Controls.Add(label1);
        KeyPreview = true;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "EFVRakatValasztasRakatHiany";
        Text = "Rakat hiány";
        TopMost = true;
        WindowState = FormWindowState.Maximized;
        Load += new System.EventHandler(EFVTermekAdatokRakatHiany_Load);
        KeyDown += new KeyEventHandler(EFVRakatValasztasRakatHiany_KeyDown);
        ResumeLayout(false);
    }
}
