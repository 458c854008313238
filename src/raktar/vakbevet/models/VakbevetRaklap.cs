/*
 * Data holders for the pallets of a blind-receipt document and for the reply that carries them;
 * every property is a plain get/set with no checks.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.vakbevet.models
{
    /// <summary>
    /// One pallet of a blind-receipt document; zartRaklap "1" marks a closed pallet, and all values are text.
    /// </summary>
    class VakbevetRaklap
    {
        private string _raklapId;

        public string raklapId
        {
            get { return _raklapId; }
            set { _raklapId = value; }
        }

        private string _sorszam;

        /// <summary>
        /// Kept as text; the pallet form parses it as an integer to pick the next sequence number
        /// and skips values that do not parse.
        /// </summary>
        public string sorszam
        {
            get { return _sorszam; }
            set { _sorszam = value; }
        }

        private string _tetelekSzama;

        public string tetelekSzama
        {
            get { return _tetelekSzama; }
            set { _tetelekSzama = value; }
        }

        private string _vonalkod;

        /// <summary>
        /// The pallet form looks pallets up by exact, case-sensitive comparison of this value.
        /// </summary>
        public string vonalkod
        {
            get { return _vonalkod; }
            set { _vonalkod = value; }
        }

        private string _szinR;

        public string szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }

        private string _szinG;

        public string szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }

        private string _szinB;

        public string szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }

        private string _zartRaklap;

        /// <summary>
        /// Any value other than exactly "1", null included, leaves the pallet openable.
        /// </summary>
        public string zartRaklap
        {
            get { return _zartRaklap; }
            set { _zartRaklap = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the pallets of a blind-receipt document: a type tag and the pallets in DATA.
    /// </summary>
    class VakbevetRaklapWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<VakbevetRaklap> _DATA;

        /// <summary>
        /// May be null, and the pallet form then keeps its previous list.
        /// </summary>
        public List<VakbevetRaklap> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
