/*
 * Static helpers around Newtonsoft.Json. One writes a string-to-string dictionary as indented
 * JSON, and the other reads only the top-level TYPE field of a JSON text.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalbeTro
{
    class JSONHelper
    {
        public static string serializeDictonary(Dictionary<string, string> dict)
        {
            return JsonConvert.SerializeObject(dict, Formatting.Indented);
        }

        public static string getTYPE(string json)
        {
            var TYPE = new { TYPE = "" };
            var typeObj = JsonConvert.DeserializeAnonymousType(json, TYPE);
            return typeObj.TYPE;
        }
    }
}
