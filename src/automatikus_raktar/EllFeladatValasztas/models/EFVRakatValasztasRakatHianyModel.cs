/*
 * Plain data holder: each property stores and returns a string field with no validation, parsing
 * or default, so every value is null until set.
 */
namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// One missing item of an inspected stack: ids, name, barcodes, quantities and row colour, all as text.
    /// </summary>
    public class EFVRakatValasztasRakatHianyModel
    {
        private string _rakat_id;

        public string rakat_id
        {
            get { return _rakat_id; }
            set { _rakat_id = value; }
        }

        private string _cikk_nev;

        public string cikk_nev
        {
            get { return _cikk_nev; }
            set { _cikk_nev = value; }
        }

        /// <summary>
        /// All barcodes of the product sit in one string; no separator is defined here.
        /// </summary>
        private string _vonalkodok;

        public string vonalkodok
        {
            get { return _vonalkodok; }
            set { _vonalkodok = value; }
        }

        /// <summary>
        /// Quantities are text, so callers must parse them before comparing picked with checked
        /// amounts; as strings "10" sorts before "8".
        /// </summary>
        private string _kiszedett_menny;

        public string kiszedett_menny
        {
            get { return _kiszedett_menny; }
            set { _kiszedett_menny = value; }
        }

        private string _ellenorzott_menny;

        public string ellenorzott_menny
        {
            get { return _ellenorzott_menny; }
            set { _ellenorzott_menny = value; }
        }

        private string _cikk_id;

        public string cikk_id
        {
            get { return _cikk_id; }
            set { _cikk_id = value; }
        }

        /// <summary>
        /// szinR, szinG and szinB are the three channels of the row colour as text; each must be
        /// parsed before a colour can be built from them.
        /// </summary>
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
    }
}
