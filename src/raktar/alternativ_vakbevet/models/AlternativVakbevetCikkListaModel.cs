using System.Collections.Generic;

namespace GalbeTro.raktar.alternativ_vakbevet.models
{
    /// <summary>
    /// One item of a blind-receipt order's item list.
    /// </summary>
    class AlternativVakbevetCikkListaModel
    {
    }

    /// <summary>
    /// Reply envelope of the blind-receipt item list: a type tag and the items in DATA.
    /// </summary>
    class AlternativeVakbevetCIkkListaModelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<AlternativVakbevetCikkListaModel> _DATA;

        public List<AlternativVakbevetCikkListaModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
