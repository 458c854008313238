using System.Windows.Forms;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Dekomisszios rakat. print_mode: a rakat cimke nyomtatasanak modja.
    /// </summary>
    public partial class DekomissiozasRakat : Form
    {
        public static string print_mode = "";
    }
}
