namespace GalbeTro.Models
{
    /// <summary>
    /// Error reply of the login; only the message is read.
    /// </summary>
    class BeleptetesErrorModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
