namespace GalbeTro.raktar.alternativ_vakbevet.models
{
    /// <summary>
    /// Warning reply of the blind-receipt quantity record, carrying the message to show.
    /// </summary>
    class TermekRecordWarning
    {
        private string _EXTRA_MSG;

        public string EXTRA_MSG
        {
            get { return _EXTRA_MSG; }
            set { _EXTRA_MSG = value; }
        }
    }
}
