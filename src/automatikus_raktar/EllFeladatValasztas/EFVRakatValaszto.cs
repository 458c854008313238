/*
 * A maximized, topmost form that lists RakatValasztoModel rows taken from
 * ProgramCommunication.RakatWrapperModel.DATA. The user can pick one with OK or decline all with
 * Egyik sem. Both buttons send the RakatCIKK, RakatMENNY and RakatSARZS values already held in
 * ProgramCommunication through Program.getPC(). They then read
 * ProgramCommunication.RakaValasztoMSG to choose between closing, opening a label-printing dialog,
 * or, after a pick, barcode reading.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalbeTro.Models;
using GalbeTro.TermekRegisztracio;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas
{
	public class EFVRakatValaszto : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label messageLabel;
		private ListView listView1;
		private Button button1;
		private Button button2;
      
      
		protected override void Dispose(Boolean disposing)
		{
		   if (disposing && components != null)
		   {
		      components.Dispose();
		   }
		   base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.messageLabel = new Label();
			this.listView1 = new ListView();
			this.button1 = new Button();
			this.button2 = new Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(6, 10);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(306, 44);
			// 
			// listView1
			// 
			this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.Location = new System.Drawing.Point(6, 66);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(629, 141);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.Red;
			this.button1.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
			this.button1.Location = new System.Drawing.Point(6, 232);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(150, 35);
			this.button1.TabIndex = 2;
			this.button1.Text = "Egyik sem";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.button2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
			this.button2.Location = new System.Drawing.Point(162, 232);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(150, 35);
			this.button2.TabIndex = 3;
			this.button2.Text = "OK";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// EFVRakatValaszto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.ControlBox = false;
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.messageLabel);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EFVRakatValaszto";
			this.Text = "Rakat választó";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.EFVRakatValaszto_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EFVRakatValaszto_KeyDown);
			this.ResumeLayout(false);

		}
		
		private string RakatMSG = "";
		private List<GalbeTro.Models.RakatValasztoModel> models;
		public EFVRakatValaszto()
		{
			// The models must be read before grid_load runs. Because grid_load runs only here, the
			// rows show DATA as it was at construction.
			models = ProgramCommunication.RakatWrapperModel.DATA;
			InitializeComponent();
			// This runs before the Load event, so the rows are added before the four columns are.
			grid_load();
		}
		
		void button1_Click(object sender, EventArgs e)
		{
			String rakat_id = ProgramCommunication.RakatCIKK;
			String rakat_menny = ProgramCommunication.RakatMENNY;
			String rakat_sarzs = ProgramCommunication.RakatSARZS;
			Program.getPC().EFVgetRakatValasztoSaveNotOk(rakat_id,rakat_menny,rakat_sarzs);
			// If the reply is neither of the two codes, the form stays open.
			if(ProgramCommunication.RakaValasztoMSG == "SAVE_WM_INSP_OK")
			{
				this.Close();
			}
			if(ProgramCommunication.RakaValasztoMSG == "SAVE_WM_INSP_PRINT")
			{
				new EFVRakatCimkeNyomtatas("Nyomtatás szükséges").ShowDialog();
				this.Close();
			}
		}
		
		void button2_Click(object sender, EventArgs e)
		{
			// Without a selection, OK does nothing. Otherwise the first selected row's text, from
			// the Rakat kód column, is sent as the task.
			if(listView1.SelectedIndices.Count == 0)
			{
				return;
			}
			String rakat_id = ProgramCommunication.RakatCIKK;
			String rakat_menny = ProgramCommunication.RakatMENNY;
			String rakat_sarzs = ProgramCommunication.RakatSARZS;
			String rakat_feladat = listView1.Items[listView1.SelectedIndices[0]].Text;
			Program.getPC().EFVgetRakatValasztoSaveOk(rakat_feladat,rakat_id,rakat_menny,rakat_sarzs);
			if(ProgramCommunication.RakaValasztoMSG == "SAVE_WM_INSP_OK")
			{
				// After a successful save, barcode reading opens only when WMatvetRakatVkCheck
				// returns true; the form closes either way.
				if(Program.WMatvetRakatVkCheck()){
					new termekVonalkodOlvasas().ShowDialog();
					this.Close();
				}else{
					this.Close();
				}
			}
			if(ProgramCommunication.RakaValasztoMSG == "SAVE_WM_INSP_PRINT")
			{
				new EFVRakatCimkeNyomtatas("Nyomtatás szükséges").ShowDialog();
				this.Close();
			}
		}
		
		void EFVRakatValaszto_Load(object sender, EventArgs e)
		{
			listView1.Columns.Add("Rakat kód", 60, System.Windows.Forms.HorizontalAlignment.Left);
			listView1.Columns.Add("Vonalkód", 70, System.Windows.Forms.HorizontalAlignment.Left);
			listView1.Columns.Add("Partner", 100, System.Windows.Forms.HorizontalAlignment.Left);
			listView1.Columns.Add("Bizonylatszám", 60, System.Windows.Forms.HorizontalAlignment.Left);
		}
		
		private void grid_load()
		{
			RakatMSG = ProgramCommunication.RakatMSG;
			messageLabel.Text = RakatMSG;
			if(this.models != null)
			{
				int i = 0;
				foreach(GalbeTro.Models.RakatValasztoModel model in this.models)
				{
					ListViewItem lvi = new ListViewItem(model.rakat_id);
					lvi.SubItems.Add(model.rakat_vk);
					lvi.SubItems.Add(model.partner);
					lvi.SubItems.Add(model.bsz);
					listView1.Items.Add(lvi);
					i++;
				}
				// Only a single row is preselected, so OK works at once. With two or more rows the
				// user must choose, and with none nothing is selected.
				if(i == 1)
				{
					listView1.Items[0].Selected = true;
				}
			}
		}
		
		void EFVRakatValaszto_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Escape reaches this handler even when the list has focus.
			// Closing this way sends nothing.
			if(e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
	}
}
