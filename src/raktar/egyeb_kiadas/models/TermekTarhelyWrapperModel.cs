/*
 * A reply envelope with a TYPE tag string and a list of TermekTarhely items in DATA. Both are
 * plain get/set properties, and no default list is created.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalbeTro.raktar.egyeb_kiadas.models
{
    class TermekTarhelyWrapperModel
    {
		private string type;
        private List<TermekTarhely> data;

        public string TYPE
        {
            get { return this.type; }
            set { this.type = value; }
        }

		public List<TermekTarhely> DATA
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }
}
