namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// Reply envelope of a stack whose inspection finished without difference.
    /// </summary>
    class EFVRakatValasztasRakatOKWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
