namespace GalbeTro.raktar.alternativ_vakbevet.models
{
    /// <summary>
    /// Error reply of the blind-receipt product lookup, carrying the message to show.
    /// </summary>
    class SelectTermekError
    {
        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
