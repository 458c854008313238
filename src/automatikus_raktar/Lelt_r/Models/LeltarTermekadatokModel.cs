using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One product found by barcode during stocktaking.
    /// </summary>
    class LeltarTermekadatokModel
    {
        private string _cikk;

        public string cikk
        {
            get { return _cikk; }
            set { _cikk = value; }
        }

        private string _cikk_nev;

        public string cikk_nev
        {
            get { return _cikk_nev; }
            set { _cikk_nev = value; }
        }

        private string _menny;

        public string menny
        {
            get { return _menny; }
            set { _menny = value; }
        }

        private string _sarzs;

        public string sarzs
        {
            get { return _sarzs; }
            set { _sarzs = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the stocktaking product check: a type tag, the products in DATA and a message.
    /// </summary>
    class LeltarTermekadatokWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<LeltarTermekadatokModel> _DATA;

        public List<LeltarTermekadatokModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
