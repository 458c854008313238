using System.Windows.Forms;

namespace GalbeTro.automatikus_raktar.Leltár
{
    /// <summary>
    /// Dekomisszio / tobblet rakatok. dekom_mode: a legutobbi tobblet tetel valasz fajtaja
    /// ("DEKOM" vagy "RAKAT"), a ProgramCommunication allitja.
    /// </summary>
    public partial class DekomissioTobbletRakatok : Form
    {
        public static string dekom_mode = "";
    }
}
