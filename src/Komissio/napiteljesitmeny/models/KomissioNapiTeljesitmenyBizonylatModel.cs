using System.Collections.Generic;

namespace GalbeTro.Komissio.napiteljesitmeny.models
{
    /// <summary>
    /// One document counted in the daily picking performance.
    /// </summary>
    class KomissioNapiTeljesitmenyBizonylatModel
    {
    }

    /// <summary>
    /// Reply envelope of the daily performance documents: a type tag and the documents in DATA.
    /// </summary>
    class KomissioNapiTeljesitmenyBizonylatModelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<KomissioNapiTeljesitmenyBizonylatModel> _DATA;

        public List<KomissioNapiTeljesitmenyBizonylatModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
