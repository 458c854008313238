/*
 * Warehouse menu form that opens one task dialog per button. Each dialog is shown modally and
 * disposed once it closes. Because KeyPreview is on, the number keys on both the top row and the
 * numpad, plus Escape, run the same click handlers as the buttons. Load sets the fonts, lays the
 * paired buttons out in two equal columns sized from the primary screen width, and shows or hides
 * buttons according to Program.hasAlternativVakbevet() and Program.WMElmevexMode(). The two
 * "other" entries first fetch economic events from Program.getPC() and open the recording form
 * only when that list is non-null and non-empty.
 */
using System;
using System.Windows.Forms;

namespace GalbeTro.menu
{
	public class RaktarMenu : Form
	{
		private Button button3;

		private Button kitarolasButton;

		private Button attarolasButton;

		private Button betarolasButton;

		private Button vakbevetButton;

        private Button button1;

        private Button button2;

        private Button button4;

        private Button button5;

        private Button kitarolasEllenorzesButton;
        private Button button6;
        private Button button7;
        private Button letarolasButton;

        /// <summary>
        /// Dispose(bool) disposes this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent has to run first, because formTitlePlusUser receives the designer
		/// title "RaktarMenu" set there.
		/// </summary>
		public RaktarMenu()
		{
			this.InitializeComponent();
            this.Text = Program.formTitlePlusUser(this.Text);
		}

		private void button3_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Closes the menu. The Vissza button and the Escape key both route here.
		/// </summary>
		private void button3_Click_1(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// A form shown with ShowDialog is not disposed when it closes, so every handler in this
		/// class calls Dispose itself after ShowDialog returns.
		/// </summary>
		private void betarolasButton_Click(object sender, EventArgs e)
		{
            raktar.betarolas.BetarolasBizonylatValasztas betarolasBizonylatValasztas = new raktar.betarolas.BetarolasBizonylatValasztas();
            betarolasBizonylatValasztas.ShowDialog();
            betarolasBizonylatValasztas.Dispose();
        }

		/// <summary>
		/// Opens the alternative choice when Program.hasAlternativVakbevet() is true, as button6
		/// does, and the standard document choice otherwise, as button7 does. Load hides this
		/// button when the flag is true, but the 1 key still reaches this handler.
		/// </summary>
		private void vakbevetButton_Click(object sender, EventArgs e)
        {
            if(Program.hasAlternativVakbevet())
            {
                Bevetelezes.AlternativVakbevetValasztas vbAltChoice = new Bevetelezes.AlternativVakbevetValasztas();
                vbAltChoice.ShowDialog();
                vbAltChoice.Dispose();
                
            } else
            {
                raktar.vakbevet.BizonylatValasztas vakBizonylatValasztas = new raktar.vakbevet.BizonylatValasztas();
                vakBizonylatValasztas.ShowDialog();
                vakBizonylatValasztas.Dispose();
            }
            
        }

		private void attarolasButton_Click(object sender, EventArgs e)
		{
			raktar.attarolas.AttarolasCikklista attarolasCikklista = new raktar.attarolas.AttarolasCikklista();
			attarolasCikklista.ShowDialog();
			attarolasCikklista.Dispose();
		}

		private void kitarolasButton_Click(object sender, EventArgs e)
        {
            raktar.kitarolas.KitarolasTuralista kitarolasTuralista = new raktar.kitarolas.KitarolasTuralista();
			kitarolasTuralista.ShowDialog();
			kitarolasTuralista.Dispose();
		}

        /// <summary>
        /// Fetches the event list for "egyeb_bevet". A null result shows the connection error with
        /// code RM1. An empty list shows the "no movement assigned to PDA" message. Anything else
        /// is cast to List&lt;GazdasagiEsemenyFejModel&gt; and handed to Rogzites, so the fetch
        /// must return exactly that type or the cast throws.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            Object gevlista = Program.getPC().getBizonylatRogzitesGazdasagiEsemenyek("egyeb_bevet");

            if (gevlista == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot! Hiba kód: RM1");
            }
            else
            {
                System.Collections.Generic.List<Bizonylat.Rogzites.models.GazdasagiEsemenyFejModel> gevlista_konvertalt = (System.Collections.Generic.List<Bizonylat.Rogzites.models.GazdasagiEsemenyFejModel>)gevlista;
                if (gevlista_konvertalt.Count == 0)
                {
                    MessageBox.Show("Nincs megfelelő PDA-hoz rendelt mozgás!");
                } else
                {
                    Bizonylat.Rogzites.Rogzites rogzites = new Bizonylat.Rogzites.Rogzites((System.Collections.Generic.List<Bizonylat.Rogzites.models.GazdasagiEsemenyFejModel>)gevlista);
                    rogzites.ShowDialog();
                    rogzites.Dispose();
                }
            }
        }

        /// <summary>
        /// Same flow as button1_Click but for "egyeb_kivet". It uses the same RM1 code for a null
        /// result, so the code alone does not tell the two entries apart.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Object kialista = Program.getPC().getBizonylatRogzitesGazdasagiEsemenyek("egyeb_kivet");
            if (kialista == null)
            {
                MessageBox.Show("Hiba! Kérem ellenőrizze az internet kapcsolatot! Hiba kód: RM1");
            } else
            {
                System.Collections.Generic.List<Bizonylat.Rogzites.models.GazdasagiEsemenyFejModel> kialista_konvertalt = (System.Collections.Generic.List<Bizonylat.Rogzites.models.GazdasagiEsemenyFejModel>)kialista;
                if(kialista_konvertalt.Count==0)
                {
                    MessageBox.Show("Nincs megfelelő PDA-hoz rendelt mozgás!");
                } else
                {
                    Bizonylat.Rogzites.Rogzites rogzites = new Bizonylat.Rogzites.Rogzites((System.Collections.Generic.List<Bizonylat.Rogzites.models.GazdasagiEsemenyFejModel>)kialista);
                    rogzites.ShowDialog();
                    rogzites.Dispose();
                }
            }
        }

        /// <summary>
        /// Maps 1–9 to the handlers whose button labels carry that number, 0 to Letarolas (labelled
        /// 10) and Escape to close. Handlers get null sender and args, so they must not read them.
        /// The keys ignore button visibility, so 0 opens Letarolas even when Load has hidden that
        /// button.
        /// </summary>
        private void RaktarMenu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.NumPad0 || e.KeyCode == Keys.D0)
            {
                this.letarolasButton_Click(null, null);
            }
            else
            if (e.KeyCode == Keys.NumPad1 || e.KeyCode == Keys.D1)
            {
                this.vakbevetButton_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad2 || e.KeyCode == Keys.D2)
            {
                this.betarolasButton_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad3 || e.KeyCode == Keys.D3)
            {
                this.attarolasButton_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad4 || e.KeyCode == Keys.D4)
            {
                this.kitarolasButton_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad5 || e.KeyCode == Keys.D5)
            {
                this.kitarolasEllenorzesButton_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad6 || e.KeyCode == Keys.D6)
            {
                this.button1_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad7 || e.KeyCode == Keys.D7)
            {
                this.button2_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.NumPad8 || e.KeyCode == Keys.D8)
            {
                this.button4_Click(null, null);
            }
            else
                    if (e.KeyCode == Keys.NumPad9 || e.KeyCode == Keys.D9)
            {
                this.button5_Click(null, null);
            }
            else
                if (e.KeyCode == Keys.Escape)
            {
                this.button3_Click_1(null, null);
            }
        }
        /// <summary>
        /// Only the paired buttons are resized here. betarolasButton, vakbevetButton and button3
        /// keep their designer width and stretch with the form through their Left|Right anchors.
        /// </summary>
        private void RaktarMenu_Load(object sender, EventArgs e)
        {

            this.vakbevetButton.Font = Program.getCurrentButtonFont();
            this.betarolasButton.Font = Program.getCurrentButtonFont();
            this.attarolasButton.Font = Program.getCurrentButtonFont();
            this.kitarolasButton.Font = Program.getCurrentButtonFont();
            this.kitarolasEllenorzesButton.Font = Program.getCurrentExtraSmallButtonFont();
            this.button1.Font = Program.getCurrentSmallButtonFont();
            this.button2.Font = Program.getCurrentSmallButtonFont();
            this.button3.Font = Program.getCurrentButtonFont();
            this.button4.Font = Program.getCurrentExtraSmallButtonFont();
            this.button5.Font = Program.getCurrentExtraSmallButtonFont();

            // Working area minus 16 split into two columns. At width 640: (640-16)/2 = 312. The
            // left column sits at x 4, the right at 4+312+4 = 320, and it ends at 632, leaving 8
            // pixels.
            var oszlopszelesseg = (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 16) / 2;

            int currentLeft = 4;
            this.attarolasButton.Width = oszlopszelesseg;
            this.attarolasButton.Location = new System.Drawing.Point(currentLeft, this.attarolasButton.Location.Y);
            this.letarolasButton.Width = oszlopszelesseg;
            // The right column x is the left button's x plus its width plus the same 4-pixel gap.
            // Y values stay as set by the designer.
            this.letarolasButton.Location = new System.Drawing.Point(this.attarolasButton.Width+this.attarolasButton.Location.X+currentLeft, this.letarolasButton.Location.Y);

            this.kitarolasButton.Width = oszlopszelesseg;
            this.kitarolasButton.Location = new System.Drawing.Point(currentLeft, this.kitarolasButton.Location.Y);
            this.kitarolasEllenorzesButton.Width = oszlopszelesseg;
            this.kitarolasEllenorzesButton.Location = new System.Drawing.Point(this.kitarolasButton.Width + this.kitarolasButton.Location.X + currentLeft, this.kitarolasEllenorzesButton.Location.Y);

            this.button1.Width = oszlopszelesseg;
            this.button1.Location = new System.Drawing.Point(currentLeft, this.button1.Location.Y);
            this.button2.Width = oszlopszelesseg;
            this.button2.Location = new System.Drawing.Point(this.button1.Location.X + this.button1.Width + currentLeft, this.button2.Location.Y);

            this.button4.Width = oszlopszelesseg;
            this.button4.Location = new System.Drawing.Point(currentLeft, this.button4.Location.Y);
            this.button5.Width = oszlopszelesseg;
            this.button5.Location = new System.Drawing.Point(this.button4.Location.X + this.button4.Width + currentLeft, this.button5.Location.Y);

            // button6 and button7 take over the vakbevetButton row at its Y. They start hidden and
            // are shown only when the alternative flag is set below.
            this.button6.Visible = false;
            this.button6.Width = oszlopszelesseg;
            this.button6.Location = new System.Drawing.Point(this.vakbevetButton.Location.X, this.vakbevetButton.Location.Y);

            this.button7.Visible = false;
            this.button7.Width = oszlopszelesseg;
            this.button7.Location = new System.Drawing.Point(this.button6.Location.X + this.button6.Width + currentLeft, this.vakbevetButton.Location.Y);

            // With the alternative flag, the single Vakbevét button is swapped for the 1a/1b pair.
            // Without it, the pair stays hidden.
            if(Program.hasAlternativVakbevet())
            {
                this.vakbevetButton.Visible = false;
                this.button6.Visible = true;
                this.button7.Visible = true;

            } else
            {
                this.vakbevetButton.Visible = true;
                this.button6.Visible = false;
                this.button7.Visible = false;
            }

            // Letárolás appears only in WMElmevexMode. Otherwise the right slot next to Áttárolás
            // stays empty.
            if(Program.WMElmevexMode())
            {
                this.letarolasButton.Visible = true;
            } else
            {
                this.letarolasButton.Visible = false;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            raktar.tarhely_check.TarhelyCheck checker = new raktar.tarhely_check.TarhelyCheck();
            checker.ShowDialog();
            checker.Dispose();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            raktar.cikk_check.CikkCheck checker = new raktar.cikk_check.CikkCheck();
            checker.ShowDialog();
            checker.Dispose();
        }

        /// <summary>
        /// In WMElmevexMode the form is TuraEllenorzoLista when hasTuraKommissio() is true, else
        /// VevoiRendelesEllenorzoLista. loadRemote runs before showing, and a null result skips the
        /// dialog without a message. Outside that mode, a null result shows "Nincs elég adat!". In
        /// every branch the form is disposed whether or not it was shown.
        /// </summary>
        private void kitarolasEllenorzesButton_Click(object sender, EventArgs e)
        {

            if (Program.WMElmevexMode())
            {
                Object eladasLista;
                if (Program.hasTuraKommissio())
                {
                    
                    var openFrm = new turarendeles.TuraEllenorzoLista();
                    eladasLista = openFrm.loadRemote();
                    if (eladasLista != null)
                    {
                        openFrm.ShowDialog();
                    }
                    openFrm.Dispose();
                } else
                {
                    
                    var openFrm = new VevoiRendelesEllenorzoLista();
                    eladasLista = openFrm.loadRemote();
                    if (eladasLista != null)
                    {
                        openFrm.ShowDialog();
                    }
                    openFrm.Dispose();
                }
            }
            else
            {
                var openFrm = new raktar.kitarolas_ellenorzes.KitarolasEllenorzoLista();
                Object FrmData = openFrm.loadRemote();
                if (FrmData == null)
                {
                    MessageBox.Show("Nincs elég adat!");
                }
                else
                {
                    openFrm.ShowDialog();
                }
                openFrm.Dispose();
            }

            
        }

        /// <summary>
        /// Opens the alternative choice, the same dialog vakbevetButton_Click opens when the flag
        /// is set.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            Bevetelezes.AlternativVakbevetValasztas vbAltChoice = new Bevetelezes.AlternativVakbevetValasztas();
            vbAltChoice.ShowDialog();
            vbAltChoice.Dispose();

        }

        /// <summary>
        /// Opens the standard document choice, the same dialog vakbevetButton_Click opens without
        /// the flag.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            raktar.vakbevet.BizonylatValasztas vakBizonylatValasztas = new raktar.vakbevet.BizonylatValasztas();
            vakBizonylatValasztas.ShowDialog();
            vakBizonylatValasztas.Dispose();
        }

        private void letarolasButton_Click(object sender, EventArgs e)
        {
            raktar.letarolas.Letarolas vakBizonylatValasztas = new raktar.letarolas.Letarolas();
            vakBizonylatValasztas.ShowDialog();
            vakBizonylatValasztas.Dispose();
        }

        /// <summary>
        /// Releases the component container, when present, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Load later replaces the widths and x positions of the paired buttons.
        /// The form opens maximized and topmost with no control box, and KeyPreview lets
        /// RaktarMenu_KeyDown see keys before the focused button does.
        /// </summary>
        private void InitializeComponent()
        {
            this.button3 = new System.Windows.Forms.Button();
            this.kitarolasButton = new System.Windows.Forms.Button();
            this.attarolasButton = new System.Windows.Forms.Button();
            this.betarolasButton = new System.Windows.Forms.Button();
            this.vakbevetButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.kitarolasEllenorzesButton = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.letarolasButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.BackColor = System.Drawing.Color.Red;
            this.button3.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button3.Location = new System.Drawing.Point(3, 417);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(629, 35);
            this.button3.TabIndex = 8;
            this.button3.Text = "Vissza (esc)";
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // kitarolasButton
            // 
            this.kitarolasButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.kitarolasButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kitarolasButton.Location = new System.Drawing.Point(3, 109);
            this.kitarolasButton.Name = "kitarolasButton";
            this.kitarolasButton.Size = new System.Drawing.Size(270, 35);
            this.kitarolasButton.TabIndex = 4;
            this.kitarolasButton.Text = "4. Kitárolás";
            this.kitarolasButton.Click += new System.EventHandler(this.kitarolasButton_Click);
            // 
            // attarolasButton
            // 
            this.attarolasButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.attarolasButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.attarolasButton.Location = new System.Drawing.Point(3, 73);
            this.attarolasButton.Name = "attarolasButton";
            this.attarolasButton.Size = new System.Drawing.Size(270, 35);
            this.attarolasButton.TabIndex = 3;
            this.attarolasButton.Text = "3. Áttárolás";
            this.attarolasButton.Click += new System.EventHandler(this.attarolasButton_Click);
            // 
            // betarolasButton
            // 
            this.betarolasButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.betarolasButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.betarolasButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.betarolasButton.Location = new System.Drawing.Point(3, 37);
            this.betarolasButton.Name = "betarolasButton";
            this.betarolasButton.Size = new System.Drawing.Size(629, 35);
            this.betarolasButton.TabIndex = 2;
            this.betarolasButton.Text = "2. Betárolás";
            this.betarolasButton.Click += new System.EventHandler(this.betarolasButton_Click);
            // 
            // vakbevetButton
            // 
            this.vakbevetButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vakbevetButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.vakbevetButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.vakbevetButton.Location = new System.Drawing.Point(3, 1);
            this.vakbevetButton.Name = "vakbevetButton";
            this.vakbevetButton.Size = new System.Drawing.Size(629, 35);
            this.vakbevetButton.TabIndex = 1;
            this.vakbevetButton.Text = "1. Vakbevét";
            this.vakbevetButton.Click += new System.EventHandler(this.vakbevetButton_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button1.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(3, 145);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(270, 35);
            this.button1.TabIndex = 5;
            this.button1.Text = "6. Egyéb bevétel";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.button2.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(297, 145);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(335, 35);
            this.button2.TabIndex = 6;
            this.button2.Text = "7. Egyéb kiadás";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.button4.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button4.Location = new System.Drawing.Point(3, 182);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(270, 35);
            this.button4.TabIndex = 7;
            this.button4.Text = "8. Tárhely ellen.";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.button5.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(297, 182);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(335, 35);
            this.button5.TabIndex = 9;
            this.button5.Text = "9. Cikk ellenőrzés";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // kitarolasEllenorzesButton
            // 
            this.kitarolasEllenorzesButton.BackColor = System.Drawing.Color.Teal;
            this.kitarolasEllenorzesButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.kitarolasEllenorzesButton.Location = new System.Drawing.Point(297, 109);
            this.kitarolasEllenorzesButton.Name = "kitarolasEllenorzesButton";
            this.kitarolasEllenorzesButton.Size = new System.Drawing.Size(335, 35);
            this.kitarolasEllenorzesButton.TabIndex = 10;
            this.kitarolasEllenorzesButton.Text = "5. Kit.-s ellenőrzés";
            this.kitarolasEllenorzesButton.Click += new System.EventHandler(this.kitarolasEllenorzesButton_Click);
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.button6.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold);
            this.button6.Location = new System.Drawing.Point(4, 253);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(270, 35);
            this.button6.TabIndex = 11;
            this.button6.Text = "1a. Vakbevét";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.button7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.button7.Location = new System.Drawing.Point(297, 253);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(270, 35);
            this.button7.TabIndex = 12;
            this.button7.Text = "1b. Visszáru vakb.";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // letarolasButton
            // 
            this.letarolasButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.letarolasButton.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.letarolasButton.Location = new System.Drawing.Point(297, 73);
            this.letarolasButton.Name = "letarolasButton";
            this.letarolasButton.Size = new System.Drawing.Size(335, 35);
            this.letarolasButton.TabIndex = 13;
            this.letarolasButton.Text = "10. Letárolás";
            this.letarolasButton.Click += new System.EventHandler(this.letarolasButton_Click);
            // 
            // RaktarMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.letarolasButton);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.kitarolasEllenorzesButton);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.vakbevetButton);
            this.Controls.Add(this.betarolasButton);
            this.Controls.Add(this.attarolasButton);
            this.Controls.Add(this.kitarolasButton);
            this.Controls.Add(this.button3);
            this.KeyPreview = true;
            this.Name = "RaktarMenu";
            this.Text = "RaktarMenu";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.RaktarMenu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RaktarMenu_KeyDown);
            this.ResumeLayout(false);

		}
	}
}
