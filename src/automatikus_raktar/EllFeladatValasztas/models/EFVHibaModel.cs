namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// Error reply of the inspection task screens; only the message is read.
    /// </summary>
    class EFVHibaModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
