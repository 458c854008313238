/*
 * TermekWrapperModel and CheckWrapperModel each pair a TYPE string with a DATA payload, a
 * TermekModel list or one CheckModel; TermekModel holds one int and nine string properties, each a
 * plain get and set with no checks.
 */
using System.Collections.Generic;

namespace GalbeTro.VezetettKomissio.models
{
   public class TermekWrapperModel
    {
        private string _type;

        private List<TermekModel> _data;

        public string TYPE
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy, so items added or removed through
        /// it change the wrapper's contents; DATA is null until a list is assigned.
        /// </summary>
        public List<TermekModel> DATA
        {
            get { return _data; }
            set { _data = value; }
        }

    }
    public class TermekModel
    {
        /// <summary>
        /// BTE_id is an int defaulting to 0, unlike the string BTE_id in
        /// VevoiRendelesEllenorzesCikkModel.
        /// </summary>
        private int _BTE_id;

        private string _tarhely;

        private string _termek_nev;

        private string _rendelt_mennyiseg;

        private string _kiszedett_mennyiseg;
        
        private string _kulonbseg;

        /// <summary>
        /// The szin values are strings here but ints in VevoiRendelesEllenorzesCikkModel, so
        /// copying between the two models needs a conversion.
        /// </summary>
        private string _szinR;

        private string _szinG;

        private string _szinB;

        private string _cikkszam;

        public int BTE_id
        {
            get { return _BTE_id; }
            set { _BTE_id = value; }
        }

        public string tarhely
        {
            get { return _tarhely; }
            set { _tarhely = value; }
        }

        public string termek_nev
        {
            get { return _termek_nev; }
            set { _termek_nev = value; }
        }

        public string rendelt_mennyiseg
        {
            get { return _rendelt_mennyiseg; }
            set { _rendelt_mennyiseg = value; }
        }

        public string kiszedett_mennyiseg
        {
            get { return _kiszedett_mennyiseg; }
            set { _kiszedett_mennyiseg = value; }
        }

        public string kulonbseg
        {
            get { return _kulonbseg; }
            set { _kulonbseg = value; }
        }

        public string szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }

        public string szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }

        public string szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }
        
    }
    public class CheckWrapperModel
    {
        private string _type;

        private CheckModel _data;

        public string TYPE
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// DATA is null until assigned, and nothing checks that it matches TYPE.
        /// </summary>
        public CheckModel DATA
        {
            get { return _data; }
            set { _data = value; }
        }
    }

}
