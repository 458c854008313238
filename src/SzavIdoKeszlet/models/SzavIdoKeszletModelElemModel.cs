/*
 * Holds one row of the expiry-date stock list as text. keszletId names the stock entry in change
 * and delete requests. szavIdo and mennyiseg are shown as the two list columns.
 */
namespace GalbeTro.SzavIdoKeszlet.models
{
    /// <summary>
    /// Stock of one item for one expiry date.
    /// </summary>
    public class SzavIdoKeszletModelElemModel
    {
        private string _keszletId;
        private string _szavIdo;
        private string _mennyiseg;

        public string keszletId
        {
            get { return this._keszletId; }
            set { this._keszletId = value; }
        }

        public string szavIdo
        {
            get { return this._szavIdo; }
            set { this._szavIdo = value; }
        }

        public string mennyiseg
        {
            get { return this._mennyiseg; }
            set { this._mennyiseg = value; }
        }
    }
}
