using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One product found by barcode at receiving.
    /// </summary>
    class TermekVonalkodOlvasasModel
    {
    }

    /// <summary>
    /// Reply envelope of the product barcode check at receiving: a type tag and the products in DATA.
    /// </summary>
    class TermekVonalkodOlvasasWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<TermekVonalkodOlvasasModel> _DATA;

        public List<TermekVonalkodOlvasasModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
