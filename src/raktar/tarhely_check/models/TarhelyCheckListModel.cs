using System.Collections.Generic;

namespace GalbeTro.raktar.tarhely_check.models
{
    /// <summary>
    /// Stock check of one storage place: its position, code and name, and the items it holds.
    /// </summary>
    class TarhelyCheckListModel
    {
        private List<TarhelyCheckCikk> _cikkek;

        public List<TarhelyCheckCikk> cikkek
        {
            get { return _cikkek; }
            set { _cikkek = value; }
        }

        private string _sor;

        public string sor
        {
            get { return _sor; }
            set { _sor = value; }
        }

        private string _oszlop;

        public string oszlop
        {
            get { return _oszlop; }
            set { _oszlop = value; }
        }

        private string _szint;

        public string szint
        {
            get { return _szint; }
            set { _szint = value; }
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

    /// <summary>
    /// Reply envelope of the storage place stock check: a type tag and the place in DATA.
    /// </summary>
    class TarhelyCheckListWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private TarhelyCheckListModel _DATA;

        public TarhelyCheckListModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
