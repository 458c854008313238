namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Product found by barcode while putting a pallet away.
    /// </summary>
    class BetarolasRogzitesTetel
    {
    }

    /// <summary>
    /// Reply envelope of the put-away product lookup: a type tag and one product in DATA.
    /// </summary>
    class BetarolasRogzitesTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private BetarolasRogzitesTetel _DATA;

        public BetarolasRogzitesTetel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
