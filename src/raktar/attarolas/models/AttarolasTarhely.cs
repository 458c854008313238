using System.Collections.Generic;

namespace GalbeTro.raktar.attarolas.models
{
	/// <summary>
	/// Internal class, so it is usable only within this assembly.
	/// </summary>
	class AttarolasTarhely
	{
		public AttarolasTarhely()
		{
		}

		private string _sor;

		public string sor
		{
			get { return _sor; }
			set { _sor = value; }
		}
		private string _oszlop;

		public string oszlop
		{
			get { return _oszlop; }
			set { _oszlop = value; }
		}
		private string _szint;

		public string szint
		{
			get { return _szint; }
			set { _szint = value; }
		}
		private string _tarhelyId;

		public string tarhelyId
		{
			get { return _tarhelyId; }
			set { _tarhelyId = value; }
		}

		/// <summary>
		/// Null until set; holds dates as strings, so ordering them as strings only matches date
		/// order if the format sorts lexically.
		/// </summary>
		private List<string> _datumok;

		public List<string> datumok
		{
			get { return _datumok; }
			set { _datumok = value; }
		}
	}

	/// <summary>
	/// Reply envelope of the storage place lookup while moving or picking: a type tag and the places in DATA.
	/// </summary>
	class AttarolasTarhelyWrapperModel
	{
		private string _TYPE;

		public string TYPE
		{
			get { return _TYPE; }
			set { _TYPE = value; }
		}

		private List<AttarolasTarhely> _DATA;

		public List<AttarolasTarhely> DATA
		{
			get { return _DATA; }
			set { _DATA = value; }
		}
	}
}
