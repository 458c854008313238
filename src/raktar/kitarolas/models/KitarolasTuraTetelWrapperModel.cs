namespace GalbeTro.raktar.kitarolas.models
{
    /// <summary>
    /// Reply envelope of the tour lines to pick, returned whole to the caller.
    /// </summary>
    class KitarolasTuraTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }
    }
}
