using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// One device offered when logging in to a device by barcode.
    /// </summary>
    class BejelentkezesEszkozreVonalkodOlvasasModel
    {
    }

    /// <summary>
    /// Server reply wrapper for device-login barcode reads; it has no MSG field, unlike the pallet
    /// barcode wrapper, so a reply message is not kept here.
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
