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
}
