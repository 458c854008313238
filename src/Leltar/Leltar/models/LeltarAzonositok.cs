namespace GalbeTro.Leltar.Leltar.models
{
    /// <summary>
    /// One open stocktaking to choose from: id, name, type, order id and unit, all as text.
    /// </summary>
    class LeltarAzonositok
    {
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _tip;

        public string tip
        {
            get { return _tip; }
            set { _tip = value; }
        }

        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }

        private string _egyseg;

        public string egyseg
        {
            get { return _egyseg; }
            set { _egyseg = value; }
        }
    }
}
