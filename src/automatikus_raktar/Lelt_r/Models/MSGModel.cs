namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// Reply of which only the message is read, mostly an error or a warning.
    /// </summary>
    class MSGModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
