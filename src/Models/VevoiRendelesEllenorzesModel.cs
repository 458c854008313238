namespace GalbeTro.Models
{
    /// <summary>
    /// One customer order to check; only its order id is read.
    /// </summary>
    class VevoiRendelesEllenorzesModel
    {
        private string _BF_id;

        public string BF_id
        {
            get { return _BF_id; }
            set { _BF_id = value; }
        }
    }
}
