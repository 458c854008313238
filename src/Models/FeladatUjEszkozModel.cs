/*
 * Defines a record of ten string properties and an envelope that carries a TYPE tag and two lists.
 * DATA holds a list of those records, and DATA2 holds BejelentkezesEszkozreVonalkodOlvasasModel
 * items. Both classes are plain get/set holders with no checks, so each value, and each list,
 * stays null until it is assigned.
 */
using System.Collections.Generic;

namespace GalbeTro.Models
{
	/// <summary>
	/// Has the same fields as JobInfoModel, except that eszkoz_tip_id takes the place of eszkoz_id
	/// and cimke_print_button is added.
	/// </summary>
	class FeladatUjEszkozModel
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
		private string _eszkoz_tip_id;

		public string eszkoz_tip_id
		{
			get { return _eszkoz_tip_id; }
			set { _eszkoz_tip_id = value; }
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

		/// <summary>
		/// Held as a string like the rest rather than a bool; nothing in this class interprets its
		/// value.
		/// </summary>
		private string _cimke_print_button;

		public string cimke_print_button
		{
			get { return _cimke_print_button; }
			set { _cimke_print_button = value; }
		}
	}

	/// <summary>
	/// Reply envelope of a job that needs a new device: a type tag, the job in DATA and the devices in DATA2.
	/// </summary>
	class FeladatUjEszkozWrapperModel
	{
		private string _TYPE;

		public string TYPE
		{
			get { return _TYPE; }
			set { _TYPE = value; }
		}

		/// <summary>
		/// DATA and DATA2 may each be null or empty, so callers must check both before indexing.
		/// </summary>
		private List<FeladatUjEszkozModel> _DATA;

		public List<FeladatUjEszkozModel> DATA
		{
			get { return _DATA; }
			set { _DATA = value; }
		}

		private List<BejelentkezesEszkozreVonalkodOlvasasModel> _DATA2;

		public List<BejelentkezesEszkozreVonalkodOlvasasModel> DATA2
		{
			get { return _DATA2; }
			set { _DATA2 = value; }
		}
	}
}
