/*
 * Holds the device choices for barcode login. Each BejelentkezesEszkozreVonalkodOlvasasModel
 * carries a device id, a device name and a barcode, all as strings. The wrapper pairs a TYPE
 * string with a list of these devices in DATA.
 */
using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One device offered when logging in to a device by barcode.
    /// </summary>
    class BejelentkezesEszkozreVonalkodOlvasasModel
    {
        private string _eszkoz_id;

        public string eszkoz_id
        {
            get { return _eszkoz_id; }
            set { _eszkoz_id = value; }
        }

        private string _eszkoz_nev;

        public string eszkoz_nev
        {
            get { return _eszkoz_nev; }
            set { _eszkoz_nev = value; }
        }

        private string _vonalkod;

        public string vonalkod
        {
            get { return _vonalkod; }
            set { _vonalkod = value; }
        }
    }

    /// <summary>
    /// Pairs a TYPE string with the device list in DATA. Both properties are plain get/set pairs
    /// over private fields, so each stays null until it is assigned.
    /// </summary>
    class BejelentkezesEszkozreVonalkodOlvasasWrapperModel
    {
        private string m_TYPE;
        private List<BejelentkezesEszkozreVonalkodOlvasasModel> m_DATA;

        public string TYPE { 
            get { return m_TYPE; } 
            set { m_TYPE = value; } }
        public List<BejelentkezesEszkozreVonalkodOlvasasModel> DATA { 
            get { return m_DATA; } 
            set { m_DATA = value; } }
    }
}
