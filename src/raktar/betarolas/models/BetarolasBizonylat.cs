/*
 * Holds put-away document data. BetarolasBizonylat carries one document: its id and number, the
 * partner name, the storage location, the pallet barcode and id, and three colour channels, all as
 * plain string properties. BetarolasBizonylatWrapperModel pairs a TYPE string with a list of these
 * documents in DATA.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// Each property simply reads or writes its private field, with no validation, so any string,
    /// including null, is stored as given.
    /// </summary>
    class BetarolasBizonylat
    {
        private string m_bizonylatId;
        private string m_bizonylatSzam;
        private string m_partnerNev;
        private string m_tarhely;
        private string m_raklapVonalkod;
        private string m_raklapId;
        /// <summary>
        /// The colour channels are strings, so a consumer has to convert them to numbers before it
        /// can build a colour from them.
        /// </summary>
        private string m_szinR;
        private string m_szinG;
        private string m_szinB;

        public string bizonylatId
        {
            get { return this.m_bizonylatId; }
            set { this.m_bizonylatId = value; }
        }
        public string bizonylatSzam
        {
            get { return this.m_bizonylatSzam; }
            set { this.m_bizonylatSzam = value; }
        }
        public string partnerNev
        {
            get { return this.m_partnerNev; }
            set { this.m_partnerNev = value; }
        }
        public string tarhely
        {
            get { return this.m_tarhely; }
            set { this.m_tarhely = value; }
        }
        public string raklapVonalkod
        {
            get { return this.m_raklapVonalkod; }
            set { this.m_raklapVonalkod = value; }
        }
        public string raklapId
        {
            get { return this.m_raklapId; }
            set { this.m_raklapId = value; }
        }
        public string szinR
        {
            get { return this.m_szinR; }
            set { this.m_szinR = value; }
        }
        public string szinG
        {
            get { return this.m_szinG; }
            set { this.m_szinG = value; }
        }
        public string szinB
        {
            get { return this.m_szinB; }
            set { this.m_szinB = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the put-away document list: a type tag and the documents in DATA.
    /// </summary>
    class BetarolasBizonylatWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// Stays null until DATA is assigned, so readers should not assume an empty list.
        /// </summary>
        private List<BetarolasBizonylat> _DATA;

        public List<BetarolasBizonylat> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
