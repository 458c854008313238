/*
 * Holds an id string and a nev string as plain get/set properties, with no checks.
 */
using Newtonsoft.Json;

namespace GalbeTro.raktar.egyeb_bevet.models
{
	public class Mozgas
	{
		private string _id;
		private string _nev;
		
		public string id
		{
			get { return this._id; }
			set { this._id = value; }
		}

		public string nev
		{
			get { return this._nev; }
			set { this._nev = value; }
		}
	}
}
