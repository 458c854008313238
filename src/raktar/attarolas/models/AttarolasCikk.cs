using System.Collections.Generic;

namespace GalbeTro.raktar.attarolas.models
{
    /// <summary>
    /// One item available for moving between locations.
    /// </summary>
    class AttarolasCikk
    {
        private string m_cikkszam;
        private string m_nev;
        private string m_mennyiseg;
        private string m_pdakId;

        public string cikkszam
        {
            get { return this.m_cikkszam; }
            set { this.m_cikkszam = value; }
        }
        public string nev
        {
            get { return this.m_nev; }
            set { this.m_nev = value; }
        }
        public string mennyiseg
        {
            get { return this.m_mennyiseg; }
            set { this.m_mennyiseg = value; }
        }
        public string pdakId
        {
            get { return this.m_pdakId; }
            set { this.m_pdakId = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the moving item list: a type tag and the items in DATA.
    /// </summary>
    class AttarolasCikkWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AttarolasCikk> _DATA;

        public List<AttarolasCikk> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
