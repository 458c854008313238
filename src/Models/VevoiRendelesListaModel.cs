/*
 * Holds a reply whose TYPE is a string tag and whose DATA is a list of VevoiRendelesModel items.
 * The properties only store and return their fields.
 */
using System.Collections.Generic;

namespace GalbeTro.Models
{
    class VevoiRendelesListaModel
    {
        private string type;
        private List<VevoiRendelesModel> data;

        public string TYPE
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public List<VevoiRendelesModel> DATA
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }
}
