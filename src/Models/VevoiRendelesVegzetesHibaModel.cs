namespace GalbeTro.Models
{
    /// <summary>
    /// Fatal error reply while picking an order; only the message is read.
    /// </summary>
    class VevoiRendelesVegzetesHibaModel
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
