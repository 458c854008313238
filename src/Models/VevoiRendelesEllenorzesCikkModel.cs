/*
 * Holds one row of values as seven string properties and four int properties, each reading or
 * writing its own backing field with no check, conversion or link to any other.
 */
namespace GalbeTro.Models
{
    public class VevoiRendelesEllenorzesCikkModel
    {
        /// <summary>
        /// BTE_id is a string here, while TermekModel keeps an int BTE_id, so moving it between the
        /// two needs a conversion.
        /// </summary>
        private string _BTE_id;

        private string _termek_nev;

        private string _rendelt_mennyiseg;
        
        private string _kiszedett_mennyiseg;

        /// <summary>
        /// kulonbseg is stored on its own, not computed from rendelt_mennyiseg and
        /// kiszedett_mennyiseg; setting those to "5" and "3" leaves kulonbseg as it was, so any
        /// agreement among the three depends on whoever sets them.
        /// </summary>
        private string _kulonbseg;

        /// <summary>
        /// The int fields default to 0 on a new instance, so szinR, szinG, szinB and ellenorizve
        /// read 0 until set, while the string fields read null.
        /// </summary>
        private int _szinR;

        private int _szinG;

        private int _szinB;
        
        private string _cikkszam;

        private string _keszlet;

        private int _ellenorizve;

        public string BTE_id
        {
            get
            { return _BTE_id; }
            set
            { _BTE_id = value; }
        }

        public string termek_nev
        {
            get
            { return _termek_nev; }
            set
            { _termek_nev = value; }
        }

        public string rendelt_mennyiseg
        {
            get
            { return _rendelt_mennyiseg; }
            set
            { _rendelt_mennyiseg = value; }
        }

        public string kiszedett_mennyiseg
        {
            get
            { return _kiszedett_mennyiseg; }
            set
            { _kiszedett_mennyiseg = value; }
        }

        public string kulonbseg
        {
            get
            { return _kulonbseg; }
            set
            { _kulonbseg = value; }
        }

        public int szinR
        {
            get
            { return _szinR; }
            set
            { _szinR = value; }
        }

        public int szinG
        {
            get
            { return _szinG; }
            set
            { _szinG = value; }
        }

        public int szinB
        {
            get
            { return _szinB; }
            set
            { _szinB = value; }
        }

        public string cikkszam
        {
            get
            { return _cikkszam; }
            set
            { _cikkszam = value; }
        }

        public string keszlet
        {
            get
            { return _keszlet; }
            set
            { _keszlet = value; }
        }

        public int ellenorizve
        {
            get
            { return _ellenorizve; }
            set
            { _ellenorizve = value; }
        }
    }

}
