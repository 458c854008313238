using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Other storage place of an item during put-away; a separate type from the attarolas TarhelyModel.
    /// </summary>
    class TarhelyModel
    {
        private string m_sor;
        private string m_oszlop;
        private string m_szint;
        private string m_mennyiseg;

        public string sor
        {
            get { return this.m_sor; }
            set { this.m_sor = value; }
        }
        public string oszlop
        {
            get { return this.m_oszlop; }
            set { this.m_oszlop = value; }
        }
        public string szint
        {
            get { return this.m_szint; }
            set { this.m_szint = value; }
        }
        public string mennyiseg
        {
            get { return this.m_mennyiseg; }
            set { this.m_mennyiseg = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the put-away storage place list: a type tag and the places in DATA.
    /// </summary>
    class TarhelyWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<TarhelyModel> _DATA;

        public List<TarhelyModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
