/*
 * A plain data holder of eleven string properties, each a private field behind a get/set accessor
 * that does no checks and stays null until set.
 */
namespace GalbeTro.Models
{
	class FeladatTetelAdatokModel
	{
		private string _rakat_id;

		public string rakat_id
		{
			get { return _rakat_id; }
			set { _rakat_id = value; }
		}
		private string _th_kod;

		public string th_kod
		{
			get { return _th_kod; }
			set { _th_kod = value; }
		}
		private string _th_vkod;

		public string th_vkod
		{
			get { return _th_vkod; }
			set { _th_vkod = value; }
		}
		private string _sor;

		public string sor
		{
			get { return _sor; }
			set { _sor = value; }
		}
		private string _poz;

		public string poz
		{
			get { return _poz; }
			set { _poz = value; }
		}
		private string _em;

		public string em
		{
			get { return _em; }
			set { _em = value; }
		}
		private string _cikk;

		public string cikk
		{
			get { return _cikk; }
			set { _cikk = value; }
		}
		private string _cikk_nev;

		public string cikk_nev
		{
			get { return _cikk_nev; }
			set { _cikk_nev = value; }
		}
		/// <summary>
		/// Kept as text like every other field here; nothing in this class checks that it holds a
		/// number, so callers must parse it themselves and handle a failed parse.
		/// </summary>
		private string _menny;

		public string menny
		{
			get { return _menny; }
			set { _menny = value; }
		}
		private string _sarzs;

		public string sarzs
		{
			get { return _sarzs; }
			set { _sarzs = value; }
		}
		private string _jobitem_id;

		public string jobitem_id
		{
			get { return _jobitem_id; }
			set { _jobitem_id = value; }
		}
	}
}
