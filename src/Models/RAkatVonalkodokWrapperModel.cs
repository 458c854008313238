/*
 * Wraps a TYPE string, a list of RakatVonalkodokModel entries in DATA and an MSG string; each
 * property is a plain get/set pair that stays null until assigned.
 */
using System.Collections.Generic;

namespace GalbeTro.Models
{
    class RAkatVonalkodokWrapperModel
    {
        private string m_TYPE;
        private List<RakatVonalkodokModel> m_DATA;
        private string m_MSG;

        public string TYPE { get { return m_TYPE; } set { m_TYPE = value; } }
        public List<RakatVonalkodokModel> DATA { get { return m_DATA; } set { m_DATA = value; } }
        public string MSG { get { return m_MSG; } set { m_MSG = value; } }
    }
}
