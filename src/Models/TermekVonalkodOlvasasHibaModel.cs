namespace GalbeTro.Models
{
    /// <summary>
    /// Error reply of the product barcode check at receiving; only the message is read.
    /// </summary>
    class TermekVonalkodOlvasasHibaModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
