using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// One product found by barcode during inspection.
    /// </summary>
    class EFVTermekVonalkodModel
    {
    }

    /// <summary>
    /// Reply envelope of the product barcode check during inspection: a type tag and the products in DATA.
    /// </summary>
    class EFVTermekVonalkodWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<EFVTermekVonalkodModel> _DATA;

        public List<EFVTermekVonalkodModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
