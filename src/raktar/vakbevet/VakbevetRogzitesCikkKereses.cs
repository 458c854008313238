/*
 * Article lookup dialog: typing at least three characters and pressing Enter asks Program.getPC()
 * for matching articles by name and lists each with its name and article number. Activating a row
 * or pressing Kiválaszt stores the chosen article, and Kiválaszt then closes the form, after which
 * the caller reads it through getModel. The models list and the ListView rows are filled in the
 * same order, so a row index is also an index into models. On load it also lays out the two
 * buttons and uses the coredll.dll input-method functions to set the search box's conversion mode.
 */
using GalbeTro;
using GalbeTro.raktar.vakbevet.models;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Convert = System.Convert;

namespace GalbeTro.raktar.vakbevet
{
    public partial class VakbevetRogzitesCikkKereses : Form
    {
        /// <summary>
        /// Remains null until a row is activated or Kiválaszt succeeds; getModel returns whatever
        /// it holds when it is called.
        /// </summary>
        private VakbevetRogzitesSearchCikk selectedModel;
        private List<VakbevetRogzitesSearchCikk> models;

        [DllImport("coredll.dll")]
        public static extern IntPtr ImmGetContext(IntPtr hWnd);
        [DllImport("coredll.dll")]
        public static extern bool ImmReleaseContext(IntPtr hWnd, IntPtr hIMC);
        [DllImport("coredll.dll")]
        public static extern bool ImmSetConversionStatus(IntPtr hIMC, int fdwConversion, int fdwSentence);
        [DllImport("coredll.dll")]
        public static extern bool ImmSetOpenStatus(IntPtr hIMC, int fOpen);
        [DllImport("coredll.dll")]
        public static extern int ImmAssociateContext(IntPtr hWnd, IntPtr hIMC);

        public enum ImeMode
        {
            NOCONTROL = 0,
            OFF = 1,
            ON = 2,
            DISABLE = 3,
            KOREAFULL = 4,
            KOREA = 5,
            ALPHAFULL = 6,
            ALPHA = 7
        }

        /// <summary>
        /// Conversion-mode bit flags that are OR-ed together in SetImeMode; ALPHANUMERIC is 0, so
        /// it adds no bits.
        /// </summary>
        private int ALPHANUMERIC = 0;
        private int NATIVE = 1;
        private int FULLSHAPE = 8;
        private int ROMAN = 16;
        
        public VakbevetRogzitesCikkKereses()
        {
            InitializeComponent();
        }
        
        private void button2_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The two buttons share the row: wi = width − 12, h = wi / 2 and each button is h − 10
        /// wide. For a 640-pixel working area: wi 628, h 314, buttons 304 wide, Kilépés at x 4 and
        /// Kiválaszt at x 4 + 304 + 4 = 312.
        /// </summary>
        private void VakbevetRogzitesCikkKereses_Load(object sender, EventArgs e)
        {
            listView1.Columns.Add("Megnevezés", 200, HorizontalAlignment.Left);
            listView1.Columns.Add("Cikkszám", 100, HorizontalAlignment.Left);
            button2.Font = Program.getCurrentButtonFont();
            kivalasztButton.Font = Program.getCurrentButtonFont();

            int wa = Screen.PrimaryScreen.WorkingArea.Width;
            int wi = Screen.PrimaryScreen.WorkingArea.Width - 12;

            int h = wi / 2;
            int gs = 4;
            int _gs = 4;
            button2.Width = h - 10;
            button2.Location = new System.Drawing.Point(gs, button2.Location.Y);
            kivalasztButton.Width = h - 10;
            kivalasztButton.Location = new System.Drawing.Point(button2.Location.X + button2.Width + _gs, button2.Location.Y);

            SetImeMode(textBox1, ImeMode.ALPHAFULL);
        }

        private void textBox1_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Searches with fewer than three characters are refused before any request is
                // made.
                if (textBox1.Text.Length < 3)
                {
                    MessageBox.Show("Minimum 3 karaktert meg kell adni");
                    return;
                }
                // The old rows are cleared before the request, so a search with no hits leaves the
                // list empty.
                listView1.Items.Clear();
                Object eredmeny = Program.getPC().getVakbevetRogzitesSearchCikkByNev(textBox1.Text);

                if (eredmeny == null)
                {
                    MessageBox.Show("Nincs találat!");
                    return;
                }

                // The result is cast to a list of VakbevetRogzitesSearchCikk; each entry becomes
                // one row, with the article number in the second column.
                this.models = (List<VakbevetRogzitesSearchCikk>)eredmeny;

                foreach (VakbevetRogzitesSearchCikk m in models)
                {
                    ListViewItem lvi = new ListViewItem(m.megnevezes);
                    lvi.SubItems.Add(m.cikkszam);
                    listView1.Items.Add(lvi);
                }
                listView1.Focus();
            }
        }

        private void listView1_ItemActivate_1(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                return;
            }
            // The second column holds the article number.
            String cikkszam = listView1.Items[listView1.SelectedIndices[0]].SubItems[1].Text;
            // Every model whose article number matches is checked, so if several share a number
            // the last one wins; with no match selectedModel stays null.
            selectedModel = null;
            foreach (VakbevetRogzitesSearchCikk m in models)
            {
                if (m.cikkszam.Equals(cikkszam))
                {
                    selectedModel = m;
                }
            }
        }

        private void kivalasztButton_Click_1(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count == 0)
            {
                MessageBox.Show("Előbb ki kell választani egy cikket!");
                return;
            }
            // Relies on rows and models being in the same order, so the row's Index picks the same
            // article that was shown.
            selectedModel = models[listView1.Items[listView1.SelectedIndices[0]].Index];
            if (selectedModel == null)
            {
                MessageBox.Show("Előbb válassz ki egy cikket!");
                return;
            }
            Close();
        }

        public VakbevetRogzitesSearchCikk getModel()
        {
            return selectedModel;
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                kivalasztButton_Click_1(null, null);
            }
        }

        /// <summary>
        /// The input context fetched for the control's handle is always released in finally, even
        /// if a call inside the switch throws. ALPHAFULL, the mode used on load, sets conversion
        /// mode FULLSHAPE | ALPHANUMERIC = 8 | 0 = 8. DISABLE detaches the context by associating a
        /// zero handle, while ON and OFF reattach it and open or close it.
        /// </summary>
        void SetImeMode(Control ctrl, ImeMode mode)
        {
            IntPtr Imm = ImmGetContext(ctrl.Handle);
            int vmode = 0;
            try
            {
                switch (mode)
                {
                    case ImeMode.DISABLE://영문상태로만
                        ImmAssociateContext(ctrl.Handle, IntPtr.Zero);
                        break;
                    case ImeMode.OFF://영문으로 초기상태 변경
                        ImmAssociateContext(ctrl.Handle, Imm);
                        ImmSetOpenStatus(Imm, 0);
                        break;
                    case ImeMode.ON://한글으로 초기상태 변경
                        ImmAssociateContext(ctrl.Handle, Imm);
                        ImmSetOpenStatus(Imm, 1);
                        break;
                    case ImeMode.KOREAFULL://한글, 전각
                        vmode = NATIVE | FULLSHAPE | ROMAN;
                        ImmSetConversionStatus(Imm, vmode, 0);
                        break;
                    case ImeMode.KOREA://한글, 반각
                        vmode = NATIVE | ROMAN;
                        ImmSetConversionStatus(Imm, vmode, 0);
                        break;
                    case ImeMode.ALPHAFULL://영문, 전각
                        vmode = FULLSHAPE | ALPHANUMERIC;
                        ImmSetConversionStatus(Imm, vmode, 0);
                        break;
                    case ImeMode.ALPHA://영문, 반각
                        vmode = ALPHANUMERIC;
                        ImmSetConversionStatus(Imm, vmode, 0);
                        break;
                    default:
                        break;
                }
            }
            finally
            {
                ImmReleaseContext(ctrl.Handle, Imm);
            }
        }
    }
}
