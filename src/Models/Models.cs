/*
 * Plain holders pairing a TYPE string with DATA: a string dictionary, or a DiszpoModel list.
 */
using System;
using System.Collections.Generic;

namespace GalbeTro.Models
{
    class RecordEndModel
    {
        public String TYPE { get; set; }

        public Dictionary<String, String> DATA { get; set; }

       
    }

    class DiszpoListaModel
    {
        public string TYPE { get; set; }

        public List<DiszpoModel> DATA { get; set; }

    }
}
