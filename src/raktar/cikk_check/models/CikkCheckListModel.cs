using System.Collections.Generic;

namespace GalbeTro.raktar.cikk_check.models
{
    /// <summary>
    /// Stock check of one item: its code and name, and the storage places that hold it.
    /// </summary>
    public class CikkCheckListModel
    {
        private List<CikkCheckTarhely> _cikkek;

        public List<CikkCheckTarhely> cikkek
        {
            get { return _cikkek; }
            set { _cikkek = value; }
        }

        private string _kod;

        public string kod
        {
            get { return _kod; }
            set { _kod = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }
    }
}
