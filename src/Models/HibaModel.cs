namespace GalbeTro.Models
{
    /// <summary>
    /// Generic error reply; only the message is read.
    /// </summary>
    class HibaModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
