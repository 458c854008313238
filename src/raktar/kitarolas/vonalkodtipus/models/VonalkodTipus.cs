using System.Collections.Generic;

namespace GalbeTro.raktar.kitarolas.vonalkodtipus.models
{
    /// <summary>
    /// Plain barcode type holder; hossz is stored unchecked, so any value, including zero or
    /// negative, is kept as given.
    /// </summary>
    public class VonalkodTipus
    {
        private string _id;
        private string _nev;
        private int _hossz;

        public string id { get => _id; set => _id = value; }
        public string nev { get => _nev; set => _nev = value; }
        public int hossz { get => _hossz; set => _hossz = value; }
    }

    /// <summary>
    /// Reply envelope of the barcode type list: a type tag and the types in DATA.
    /// </summary>
    class VonalkodTipusWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<VonalkodTipus> _DATA;

        public List<VonalkodTipus> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
