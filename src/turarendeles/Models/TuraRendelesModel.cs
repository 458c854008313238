namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// One tour order to open for picking, identified by its order id.
    /// </summary>
    class TuraRendelesModel
    {
        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }
    }
}
