/*
 * Holds one row of the recorded-line review as three strings, which the review form puts into its
 * columns as they stand. The quantity is never parsed, so whatever format the reply holds is shown
 * unchanged.
 */
namespace GalbeTro.Leltar.Leltar.models
{
    /// <summary>
    /// One recorded stocktaking line shown in the review list.
    /// </summary>
    class LeltarRogzitesAttekintes
    {
        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _mennyiseg;

        public string mennyiseg
        {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }
    }
}
