/*
 * Holds a list of enabled menu names and a map of named function values, and renders both as one
 * text line.
 */
using System;
using System.Collections.Generic;

namespace GalbeTro
{
    public class JOGOK
    {
        public Dictionary<string, Object> FUNCTIONS { get; set; }
        public List<string> ENABLE_MENUS { get; set; }

        /// <summary>
        /// Both collections must be set, since the loops read them without null checks; every item
        /// gets a trailing pipe, so menus [a,b] and {x:1} give "ENABLE_MENUS =&gt; a|b|   FUNCTIONS
        /// =&gt; x:1|".
        /// </summary>
        public string ToString()
        {
            string vissza = "ENABLE_MENUS => ";
            foreach (string em in this.ENABLE_MENUS)
            {
                vissza += em + "|";
            }
            vissza += "   FUNCTIONS => ";
            foreach (KeyValuePair<string, Object> e in this.FUNCTIONS)
            {
                vissza += e.Key + ":" + e.Value + "|";
            }
            return vissza;
        }
    }
}
