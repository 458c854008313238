namespace GalbeTro.Models
{
    /// <summary>
    /// Error reply of the automated warehouse order list; only the message is read.
    /// </summary>
    class AutRaktarRendelesekListaHibaModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
