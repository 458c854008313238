/*
 * Two data carriers for stock by expiry date. SzavIdoKeszletModel holds a cikkId, a cikkNev, a
 * cikkKeszlet string and a list of SzavIdoKeszletModelElemModel entries. The wrapper pairs a TYPE
 * string with one such model.
 */
using System.Collections.Generic;

namespace GalbeTro.SzavIdoKeszlet.models
{
    public class SzavIdoKeszletModel
    {
        private string _cikkId;
        private string _cikkNev;
        private List<SzavIdoKeszletModelElemModel> szavIdoK;
        /// <summary>
        /// The stock figure is kept as a string rather than a number, so no parsing or range check
        /// happens here.
        /// </summary>
        private string _cikkKeszlet;

        public string cikkId
        {
            get { return this._cikkId; }
            set { this._cikkId = value; }
        }

        public string cikkNev
        {
            get { return this._cikkNev; }
            set { this._cikkNev = value; }
        }

        /// <summary>
        /// Serializers see the property name szavIdok, while its backing field differs only in
        /// case. The list stays null until something assigns it.
        /// </summary>
        public List<SzavIdoKeszletModelElemModel> szavIdok
        {
            get { return this.szavIdoK; }
            set { this.szavIdoK = value; }
        }

        public string cikkKeszlet
        {
            get { return this._cikkKeszlet; }
            set { this._cikkKeszlet = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the stock by expiry date: a type tag and one item in DATA.
    /// </summary>
    class SzavIdoKeszletModelWrappedModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private SzavIdoKeszletModel _DATA;

        public SzavIdoKeszletModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
