using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Storage place found by barcode while putting a pallet away.
    /// </summary>
    class BetarolasRogzitesTetelRaklap
    {
        private string m_tarhelyId;
        private string m_sor;
        private string m_oszlop;
        private string m_szint;

        public string tarhelyId
        {
            get { return this.m_tarhelyId; }
            set { this.m_tarhelyId = value; }
        }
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
    }

    /// <summary>
    /// Reply envelope of the put-away storage place lookup: a type tag and the places in DATA.
    /// </summary>
    class BetarolasRogzitesTetelRaklapWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<BetarolasRogzitesTetelRaklap> _DATA;

        public List<BetarolasRogzitesTetelRaklap> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
