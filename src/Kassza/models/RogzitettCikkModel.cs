/*
 * Pairs one CikkModel with a double quantity in plain get/set properties that do no checks, so the
 * article may be null and the quantity zero or negative.
 */
using GalbeTro.Kassza.models;

namespace GalbeTro.Kassza.models
{
    public class RogzitettCikkModel
    {
        public RogzitettCikkModel()
        {
        }

		private CikkModel _cikk;

		public CikkModel cikk
		{
			get { return _cikk; }
			set { _cikk = value; }
		}
		private double _mennyiseg;

		public double mennyiseg
		{
			get { return _mennyiseg; }
			set { _mennyiseg = value; }
		}
    }
}
