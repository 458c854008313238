using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// Second-step login reply, from which the user picks where to log in: DATA maps each site's id
    /// to its name.
    /// </summary>
    class Beleptetes2Model
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private Dictionary<string, string> _DATA;

        public Dictionary<string, string> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
