namespace GalbeTro.Models
{
    /// <summary>
    /// One product of a dispatch, the DATA of TermekModel: what to pick and how much. The quantity
    /// typed is multiplied by szorzo when it is recorded.
    /// </summary>
    public class TermekElemekModel
    {
        private int _BTE_id;

        public int BTE_id
        {
            get { return _BTE_id; }
            set { _BTE_id = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private double _szorzo;

        public double szorzo
        {
            get { return _szorzo; }
            set { _szorzo = value; }
        }

        private string _rendelt_mennyiseg;

        public string rendelt_mennyiseg
        {
            get { return _rendelt_mennyiseg; }
            set { _rendelt_mennyiseg = value; }
        }
    }
}
