/*
 * Plain data holder for one tour order in the check list: BF_id identifies the order, and the
 * other properties carry what the list shows, with no checks in the setters.
 */
namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// One tour order ready for checking, identified by its order id, with what the check list
    /// shows of it.
    /// </summary>
    public class TuraRendelesEllenorzesModel
    {
        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }

        private string _vevo_rendeles_szam;

        public string vevo_rendeles_szam
        {
            get { return _vevo_rendeles_szam; }
            set { _vevo_rendeles_szam = value; }
        }

        private string _vevo_nev;

        public string vevo_nev
        {
            get { return _vevo_nev; }
            set { _vevo_nev = value; }
        }

        private string _szallitasi_datum;

        public string szallitasi_datum
        {
            get { return _szallitasi_datum; }
            set { _szallitasi_datum = value; }
        }

        /// <summary>
        /// Unlike the string-typed szinR, szinG and szinB of VakbevetRaklap, these are integers and
        /// are 0 until set.
        /// </summary>
        private int _szinR;

        public int szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }

        private int _szinG;

        public int szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }

        private int _szinB;

        public int szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }
    }
}
