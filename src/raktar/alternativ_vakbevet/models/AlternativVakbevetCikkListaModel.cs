/*
 * Plain data holders for a blind-receipt order's item list. Each item carries an identifier,
 * article number, name, ordered quantity and quantity picked so far, all as strings behind plain
 * get/set properties, and the second class pairs a TYPE string with a list of such items in DATA.
 */
using System.Collections.Generic;

namespace GalbeTro.raktar.alternativ_vakbevet.models
{
    /// <summary>
    /// One item of a blind-receipt order's item list.
    /// </summary>
    class AlternativVakbevetCikkListaModel
    {
        private string _pdakId;

        public string pdakId
        {
            get { return _pdakId; }
            set { _pdakId = value; }
        }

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

        /// <summary>
        /// Quantities are kept as text, so any arithmetic must parse them first, and nothing here
        /// checks that they hold numbers.
        /// </summary>
        private string _rendelt_mennyiseg;

        public string rendelt_mennyiseg
        {
            get { return _rendelt_mennyiseg; }
            set { _rendelt_mennyiseg = value; }
        }

        private string _eddig_komissiozott_keszlet;

        public string eddig_komissiozott_keszlet
        {
            get { return _eddig_komissiozott_keszlet; }
            set { _eddig_komissiozott_keszlet = value; }
        }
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

        /// <summary>
        /// No list is created here, so DATA is null until assigned and readers must check before
        /// iterating.
        /// </summary>
        private List<AlternativVakbevetCikkListaModel> _DATA;

        public List<AlternativVakbevetCikkListaModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
