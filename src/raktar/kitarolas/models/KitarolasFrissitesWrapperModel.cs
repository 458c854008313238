namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// Reply envelope of the picking refresh save: a type tag and DATA of unknown shape.
    /// </summary>
    class KitarolasFrissitesWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private object _DATA;

        public object DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
