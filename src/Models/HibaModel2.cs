/*
 * Holds a TYPE tag, a MSG text and a HibaDataModel in DATA, each an unchecked get/set property.
 */
namespace GalbeTro.Models
{
    class HibaModel2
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

		private HibaDataModel _DATA;

		public HibaDataModel DATA
		{
			get { return _DATA; }
			set { _DATA = value; }
		}
    }
}
