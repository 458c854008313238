/*
 * An envelope pairing a TYPE tag with a list of AlternativVakbevetRendelesTermekModel items in
 * DATA. Both are unchecked get/set properties, so DATA stays null until assigned.
 */
using System.Collections.Generic;


namespace GalbeTro.raktar.alternativ_vakbevet.models
{
    public  class AlternativVakbevetRendelesTermekWrapperModels
    {
        public AlternativVakbevetRendelesTermekWrapperModels()
        {
        }

		private string _TYPE;

		public string TYPE
		{
			get { return _TYPE; }
			set { _TYPE = value; }
		}
		
		private List<AlternativVakbevetRendelesTermekModel> _DATA;

		public List<AlternativVakbevetRendelesTermekModel> DATA
		{
			get { return _DATA; }
			set { _DATA = value; }
		}
    }
}
