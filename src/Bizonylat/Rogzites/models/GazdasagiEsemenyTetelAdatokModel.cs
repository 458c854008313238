namespace GalbeTro.Bizonylat.Rogzites.models
{
    /// <summary>
    /// Header data of a document being entered, read straight from the reply.
    /// </summary>
    class GazdasagiEsemenyTetelAdatokModel
    {
        private string _bizonylatSzam;

        public string bizonylatSzam
        {
            get { return _bizonylatSzam; }
            set { _bizonylatSzam = value; }
        }

        private string _partner;

        public string partner
        {
            get { return _partner; }
            set { _partner = value; }
        }

        private string _tetelekSzama;

        public string tetelekSzama
        {
            get { return _tetelekSzama; }
            set { _tetelekSzama = value; }
        }
    }
}
