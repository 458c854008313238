/*
 * Holds one row with a BTE_id, a termek_nev, the rendelt_mennyiseg, kiszedett_mennyiseg and
 * kulonbseg strings, three colour ints, a cikkszam and an int ellenorizve. It has the same shape
 * as KitarolasEllenorzesCikkModel, with rendelt_mennyiseg and kiszedett_mennyiseg in place of
 * ellenorzott and kiszedett.
 */
namespace GalbeTro.turarendeles.Models
{
    public class TuraRendelesEllenorzesCikkModel
    {
        private string _BTE_id;
        private string _termek_nev;
        private string _rendelt_mennyiseg;
        private string _kiszedett_mennyiseg;
        /// <summary>
        /// kulonbseg is stored as given, not computed from the two quantity strings, so a caller
        /// that changes either quantity must update it as well.
        /// </summary>
        private string _kulonbseg;

        /// <summary>
        /// The three colour parts are plain ints with no range check, and each reads 0 until set.
        /// </summary>
        private int _szinR;
        private int _szinG;
        private int _szinB;

        private string _cikkszam;
        /// <summary>
        /// ellenorizve is an int, not a bool, and reads 0 until a caller assigns it.
        /// </summary>
        private int _ellenorizve;

        public string BTE_id
        {
            get { return this._BTE_id; }
            set { this._BTE_id = value; }
        }

        public string termek_nev
        {
            get { return this._termek_nev; }
            set { this._termek_nev = value; }
        }

        public string rendelt_mennyiseg
        {
            get { return this._rendelt_mennyiseg; }
            set { this._rendelt_mennyiseg = value; }
        }

        public string kiszedett_mennyiseg
        {
            get { return this._kiszedett_mennyiseg; }
            set { this._kiszedett_mennyiseg = value; }
        }

        public string kulonbseg
        {
            get { return this._kulonbseg; }
            set { this._kulonbseg = value; }
        }

        public int szinR
        {
            get { return this._szinR; }
            set { this._szinR = value; }
        }

        public int szinG
        {
            get { return this._szinG; }
            set { this._szinG = value; }
        }

        public int szinB
        {
            get { return this._szinB; }
            set { this._szinB = value; }
        }

        public string cikkszam
        {
            get { return this._cikkszam; }
            set { this._cikkszam = value; }
        }

        public int ellenorizve
        {
            get { return this._ellenorizve; }
            set { this._ellenorizve = value; }
        }
    }
}
