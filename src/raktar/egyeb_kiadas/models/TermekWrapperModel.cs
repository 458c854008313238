/*
 * An envelope pairing a TYPE tag string with one Termek in DATA. The Termek type comes from the
 * egyeb_bevet models namespace and is used here on the egyeb_kiadas side.
 */
using Newtonsoft.Json;

using GalbeTro.raktar.egyeb_bevet.models;

namespace GalbeTro.raktar.egyeb_kiadas.models
{
	class TermekWrapperModel
	{
		private string type;
        private Termek data;

        public string TYPE
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public Termek DATA
        {
            get { return this.data; }
            set { this.data = value; }
        }
	}
}
