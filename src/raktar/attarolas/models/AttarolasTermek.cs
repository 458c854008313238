namespace GalbeTro.raktar.attarolas.models
{
    /// <summary>
    /// Product found by barcode while moving stock.
    /// </summary>
    class AttarolasTermek
    {
    }

    /// <summary>
    /// Reply envelope of the moving product lookup: a type tag and one product in DATA.
    /// </summary>
    class AttarolasTermekWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private AttarolasTermek _DATA;

        public AttarolasTermek DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
