/*
 * Plain data holders for one item of a vakbevet recording and the envelope it arrives in; the
 * properties only store values.
 */
namespace GalbeTro.raktar.vakbevet.models
{
    /// <summary>
    /// Most fields are strings, including quantities and the multiplier; only szavatossagi_nap and
    /// meeTort are integers.
    /// </summary>
    class VakbevetRogzitesTetel
    {
        public string nev { get; set; }
        public string kartonos_mennyiseg { get; set; }
        public string szorzo { get; set; }
        public string cikkszam { get; set; }
        public string mennyisegi_egyseg { get; set; }
        public int szavatossagi_nap { get; set; }
        public string szavatossagi_datum { get; set; }
        public string szavatossagiIdoKell { get; set; }
        public int meeTort { get; set; }
        public string marRogzitettMennyiseg { get; set; }
        public string elozoCikkNev { get; set; }
    }

    /// <summary>
    /// Reply envelope of the blind-receipt product lookup: a type tag and one product in DATA.
    /// </summary>
    class VakbevetRogzitesTetelWrapperModel
    {
        /// <summary>
        /// The backing fields do nothing beyond what the properties pass through.
        /// </summary>
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private VakbevetRogzitesTetel _DATA;

        public VakbevetRogzitesTetel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
