namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// One tour order ready for checking, identified by its order id.
    /// </summary>
    public class TuraRendelesEllenorzesModel
    {
        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }
    }
}
