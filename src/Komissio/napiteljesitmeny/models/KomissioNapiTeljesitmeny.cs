namespace GalbeTro.Komissio.napiteljesitmeny.models
{
    /// <summary>
    /// Daily picking performance summary of the logged-in user.
    /// </summary>
    class KomissioNapiTeljesitmeny
    {
    }

    /// <summary>
    /// Reply envelope of the daily picking performance: a type tag and the summary in DATA.
    /// </summary>
    class KomissioNapiTeljesitmenyWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private KomissioNapiTeljesitmeny _DATA;

        public KomissioNapiTeljesitmeny DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
