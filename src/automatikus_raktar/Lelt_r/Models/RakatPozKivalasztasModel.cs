/*
 * Holds the reply of the stack position list: the wrapper carries a type tag and the rows in DATA.
 * Every row member is a string behind a backing field, with no conversion or checks, so parsing
 * the date or the colour falls to the code that reads the rows.
 */
using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.Leltár.Models
{
    /// <summary>
    /// One stack position for stocktaking: stack id, row, place, level, date and row colour, all as text.
    /// </summary>
    class RakatPozKivalasztasModel
    {
        private string _rakat_id;

        public string rakat_id
        {
            get { return _rakat_id; }
            set { _rakat_id = value; }
        }

        private string _sor;

        public string sor
        {
            get { return _sor; }
            set { _sor = value; }
        }

        private string _th;

        public string th
        {
            get { return _th; }
            set { _th = value; }
        }

        private string _em;

        public string em
        {
            get { return _em; }
            set { _em = value; }
        }

        /// <summary>
        /// Kept as text exactly as received; no date format is applied or checked here.
        /// </summary>
        private string _datum;

        public string datum
        {
            get { return _datum; }
            set { _datum = value; }
        }

        /// <summary>
        /// The row colour is split over szinR, szinG and szinB, each a separate string; building a
        /// colour needs all three parsed as numbers, and this class does no such conversion.
        /// </summary>
        private string _szinR;

        public string szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }

        private string _szinG;

        public string szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }

        private string _szinB;

        public string szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the stack position list: a type tag and the positions in DATA.
    /// </summary>
    class RakatPozKivalasztasWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// Null until assigned; an empty reply and a missing list are different cases for the
        /// reader.
        /// </summary>
        private List<RakatPozKivalasztasModel> _DATA;

        public List<RakatPozKivalasztasModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
