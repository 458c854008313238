namespace GalbeTro.Models
{
    /// <summary>
    /// Internal reply holder with only a type tag and a message text, no payload.
    /// </summary>
    class TermekAdatokHibaModel
    {
		private string _TYPE;

		public string TYPE
		{
			get { return _TYPE; }
			set { _TYPE = value; }
		}

		private string _MSG;

		public string MSG
		{
			get { return _MSG; }
			set { _MSG = value; }
		}
    }

    /// <summary>
    /// Holds only a barcode string; no check is made that it is non-empty.
    /// </summary>
    public class TarhelyValasztasModel4
    {
        public TarhelyValasztasModel4()
        {
        }

		private string _vonalkod;

		public string vonalkod
		{
			get { return _vonalkod; }
			set { _vonalkod = value; }
		}
    }

    /// <summary>
    /// Reply envelope of the storage place at the end of a job: a type tag, the place in DATA and a message.
    /// </summary>
    class TarhelyValasztasWrapperModel4
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private TarhelyValasztasModel4 _DATA;

        public TarhelyValasztasModel4 DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private string _MSG;

        public string MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
