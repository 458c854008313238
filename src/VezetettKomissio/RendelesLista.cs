/*
 * Lists orders for picking and lets the user choose one. gridLoad fetches a RendelesWrapperModel
 * through Program.getPC(), keeps its DATA in models and adds one row per order, tinted with the
 * order's RGB values. Choosing an order, by button or item activation, records it in Program,
 * sends it through vezetettKomissioSelectRendeles and parses a colon-separated reply into
 * raklapAzonosito and kiszedesiSorrend. These open TermekLista modally, and the list is reloaded
 * afterwards.
 */
using GalbeTro.VezetettKomissio.models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GalbeTro.VezetettKomissio
{           /// <summary>
            /// Itt láthatók a kiszedésre szánt rendelések.
            /// Vezetett komissió esetében 1 rendelést egy raklapra válogatunk, tehát a kiszedő
            /// itt választhatja ki, hogy melyik rendelésre válogasson 
            /// </summary>
    public partial class RendelesLista : Form
    {
     
       
        private Button kilepesButton;
        private ListView rendeleslistView;
        private Button kivalasztButton;
        /// <summary>
        /// Holds the orders in the same sequence as the list view rows, so a row index maps
        /// straight to its model.
        /// </summary>
        private List<RendelesModel> models;

        private int raklapAzonosito=0;
        private int kiszedesiSorrend=0;

        public RendelesLista()
        {
            InitializeComponent();
        }


        private void button1_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }


        private void RendelesLista_Load(object sender, EventArgs e)
        {
            
            rendeleslistView.Columns.Add("V.R.SZ.", 140, HorizontalAlignment.Left);
            rendeleslistView.Columns.Add("Vevő név", 140, HorizontalAlignment.Left);
            rendeleslistView.Columns.Add("Szál.dát.", 140, HorizontalAlignment.Left);
            // Runs after the three columns exist, so each row's two subitems line up with them.
            gridLoad();

            
            Rectangle workingArea =
                Screen.PrimaryScreen.WorkingArea;
            int h = workingArea.Width;

            // Margin in pixels on each side: an 800-pixel-wide working area gives a list width of
            // 800 - 8 = 792.
            int dh = 4;

            rendeleslistView.Width = h - 2*dh;
            rendeleslistView.Location = new Point(4, rendeleslistView.Location.Y);

        

            
            kivalasztButton.Font = Program.getCurrentButtonFont();
            kilepesButton.Font = Program.getCurrentButtonFont();
         

            rendeleslistView.Focus();

        }

        private void gridLoad()
        {
            
            object result = Program.getPC().getVezetettKomissioRendelesLista();

            
            // A null reply keeps both the previous rows and models unchanged.
            if(result!=null){
                rendeleslistView.Items.Clear();  
                models = ((RendelesWrapperModel) result).DATA;
                 foreach(RendelesModel model in models){
                     ListViewItem item = new ListViewItem(model.vevo_rendeles_szam);
                     item.SubItems.Add(model.vevo_nev);
                     item.SubItems.Add(model.szallitasi_datum);
                     // Each component must convert to 0–255, otherwise Color.FromArgb throws.
                     item.BackColor = Color.FromArgb(Convert.ToInt32(model.szinR),Convert.ToInt32(model.szinG),Convert.ToInt32(model.szinB) );
                     rendeleslistView.Items.Add(item);
                 }
            }
            
        }

        private void rendeleslistView_ItemActivate(object sender, EventArgs e)
        {
            // Activating an item follows the same path as the button; the handler ignores sender
            // and arguments.
            kivalasztButton_Click(null, null);
        }

        private void kivalasztButton_Click(object sender, EventArgs e)
        {
            if (rendeleslistView.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb válasz ki egy tételt a listáról!");
            }
            else
            {

                int i = rendeleslistView.Items[rendeleslistView.SelectedIndices[0]].Index;
                RendelesModel model = models[i];

                Program.setCurrentVevoiRendelesSzam(model.vevo_rendeles_szam);
                Program.setCurrentBF_id("" + model.BF_id);
             
                string result = Program.getPC().vezetettKomissioSelectRendeles(model);

                // A null or empty reply does nothing.
                if (result != null && result.Length > 0)
                {
                    // A reply without a colon is a message for the user.
                    if (result.IndexOf(":") == -1)
                    {
                        MessageBox.Show(result);
                    }
                    else
                    {
                        String[] resultTemp;

                        try
                        {
                            // For example "12:3" gives raklapAzonosito 12 and kiszedesiSorrend 3;
                            // a missing second part or a non-number throws, which shows the error
                            // code and returns before TermekLista opens.
                            resultTemp = result.Split(':');
                            raklapAzonosito = Convert.ToInt32(resultTemp[0]);
                            kiszedesiSorrend = Convert.ToInt32(resultTemp[1]);


                        }catch(Exception){

                            MessageBox.Show("Hiba! Hibakód: VKRL1");

                            return;
                        }              
                        TermekLista termeklista = new TermekLista(raklapAzonosito, kiszedesiSorrend);
                        termeklista.ShowDialog();
                        // A form shown with ShowDialog is not disposed on close, so it is disposed
                        // here.
                        termeklista.Dispose();

                        gridLoad();
                    }
                 
                }

               

            }
        }

      
        

        
    }
}
