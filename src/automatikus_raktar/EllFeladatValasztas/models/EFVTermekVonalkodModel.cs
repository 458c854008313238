using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// One product found by barcode during inspection.
    /// </summary>
    class EFVTermekVonalkodModel
    {
        private string _cikk_id;

        public string cikk_id
        {
            get { return _cikk_id; }
            set { _cikk_id = value; }
        }

        private string _cikk_nev;

        public string cikk_nev
        {
            get { return _cikk_nev; }
            set { _cikk_nev = value; }
        }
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
