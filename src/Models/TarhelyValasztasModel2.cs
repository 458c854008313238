namespace GalbeTro.Models
{
    /// <summary>
    /// Storage place offered for storing or for the end of a job.
    /// </summary>
    class TarhelyValasztasModel2
    {
        private string _th_id;

        public string th_id
        {
            get { return _th_id; }
            set { _th_id = value; }
        }

        private string _th_kod;

        public string th_kod
        {
            get { return _th_kod; }
            set { _th_kod = value; }
        }
    }

    /// <summary>
    /// Reply envelope holding one offered storage place in DATA under a type tag.
    /// </summary>
    class TarhelyValasztasWrapperModel2
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private TarhelyValasztasModel2 _DATA;

        public TarhelyValasztasModel2 DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
