/*
 * Plain data holders for the other-issue screens: a storage place, a movement-list envelope, a
 * document line and a line-list envelope. The two envelopes pair a TYPE string with a DATA list.
 * MozgasWrapperModel reuses Mozgas from the other-receipt models namespace. Every value is stored
 * as a string, so callers do any conversion; TetelekListaja, for example, turns the colour fields
 * into numbers.
 */
using System.Collections.Generic;

using GalbeTro.raktar.egyeb_bevet.models;

namespace GalbeTro.raktar.egyeb_kiadas.models
{
    /// <summary>
    /// A storage place given as row, column and level strings, with its id.
    /// </summary>
    class TermekTarhely
    {
        public string sor { get; set; }
        public string oszlop { get; set; }
        public string szint { get; set; }
        public string tarhelyId { get; set; }
    }

    /// <summary>
    /// Envelope of a movement list: a TYPE tag and the movements in DATA.
    /// </summary>
    class MozgasWrapperModel
    {
        public string TYPE { get; set; }
        public List<Mozgas> DATA { get; set; }
    }

    /// <summary>
    /// One line of an other-issue document: item, quantities, storage place, row colour and device id, all as text.
    /// </summary>
    class BizonylatTetel
    {
        /// <summary>
        /// Each backing field is read and written only through its property, with no checks or
        /// conversion.
        /// </summary>
        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _mennyiseg;

        public string mennyiseg
        {
            get { return _mennyiseg; }
            set { _mennyiseg = value; }
        }

        private string _betaroltMennyiseg;

        public string betaroltMennyiseg
        {
            get { return _betaroltMennyiseg; }
            set { _betaroltMennyiseg = value; }
        }

        private string _sor;

        public string sor
        {
            get { return _sor; }
            set { _sor = value; }
        }

        private string _oszlop;

        public string oszlop
        {
            get { return _oszlop; }
            set { _oszlop = value; }
        }

        private string _szint;

        public string szint
        {
            get { return _szint; }
            set { _szint = value; }
        }

        /// <summary>
        /// TetelekListaja passes this and szinG and szinB through Convert.ToInt32 into
        /// Color.FromArgb, so each should hold an integer from 0 to 255; a null value becomes 0.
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

        /// <summary>
        /// Passed to the Rogzites constructor when a row is opened for editing.
        /// </summary>
        private string _pdakId;

        public string pdakId
        {
            get { return _pdakId; }
            set { _pdakId = value; }
        }
    }

    /// <summary>
    /// Reply envelope of the other-issue document lines: a type tag and the lines in DATA.
    /// </summary>
    class BizonylatTetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// The document lines; TetelekListaja shows them in this order, one row each.
        /// </summary>
        private List<BizonylatTetel> _DATA;

        public List<BizonylatTetel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
