/*
 * Holds one product that a barcode lookup returns during tour picking. Every field is plain text,
 * so whatever reads it has to parse the quantities itself.
 */
namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// Product found by barcode while picking a tour; cikkszam "-1" marks a product not found.
    /// </summary>
    class KitarolasTermek
    {
        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _cikkId;

        public string cikkId
        {
            get { return _cikkId; }
            set { _cikkId = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        /// <summary>
        /// The amount to pick and the amount already picked are both strings. Nothing in this class
        /// checks that they are numbers, or that the picked amount stays within the amount to pick.
        /// </summary>
        private string _mennyiseg;

        public string mennyiseg
        {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }

        private string _kiszedettMennyiseg;

        public string kiszedettMennyiseg
        {
            get { return _kiszedettMennyiseg; }
            set { _kiszedettMennyiseg = value; }
        }

        private string _mennyisegi_egyseg;

        public string mennyisegi_egyseg
        {
            get { return _mennyisegi_egyseg; }
            set { _mennyisegi_egyseg = value; }
        }
    }
}
