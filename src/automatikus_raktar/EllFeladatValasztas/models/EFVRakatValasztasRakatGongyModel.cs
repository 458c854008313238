namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// State and message shown after the packaging of an inspected stack.
    /// </summary>
    class EFVRakatValasztasRakatGongyModel
    {
        private string _ALLAPOT;

        public string ALLAPOT
        {
            get { return _ALLAPOT; }
            set { _ALLAPOT = value; }
        }

        private string _UZENET;

        public string UZENET
        {
            get { return _UZENET; }
            set { _UZENET = value; }
        }
    }
}
