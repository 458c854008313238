using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Storage place found by barcode while putting a pallet away.
    /// </summary>
    class BetarolasRogzitesTetelRaklap
    {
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
