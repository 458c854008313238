/*
 * A plain holder of nine string properties, each a private field behind an unchecked get/set
 * accessor that stays null until set.
 */
namespace GalbeTro.Models
{
	class JobInfoModel
	{
		private string _bf_id;

		public string bf_id
		{
			get { return _bf_id; }
			set { _bf_id = value; }
		}
		private string _rakat_id;

		public string rakat_id
		{
			get { return _rakat_id; }
			set { _rakat_id = value; }
		}
		/// <summary>
		/// Holds eszkoz_id here, whereas FeladatUjEszkozModel carries eszkoz_tip_id in this place.
		/// </summary>
		private string _eszkoz_id;

		public string eszkoz_id
		{
			get { return _eszkoz_id; }
			set { _eszkoz_id = value; }
		}
		private string _task_nev;

		public string task_nev
		{
			get { return _task_nev; }
			set { _task_nev = value; }
		}
		private string _partner_nev;

		public string partner_nev
		{
			get { return _partner_nev; }
			set { _partner_nev = value; }
		}
		private string _p_egys_nev;

		public string p_egys_nev
		{
			get { return _p_egys_nev; }
			set { _p_egys_nev = value; }
		}
		private string _bizonylat;

		public string bizonylat
		{
			get { return _bizonylat; }
			set { _bizonylat = value; }
		}
		private string _tura;

		public string tura
		{
			get { return _tura; }
			set { _tura = value; }
		}
		private string _tura_desc;
		public string tura_desc
		{
			get { return _tura_desc; }
			set { _tura_desc = value; }
		}
	}
}
