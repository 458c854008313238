/*
 * Holds one product line of a supplier order, plus an envelope whose DATA list carries such lines
 * with a TYPE tag. Every property is a plain get/set over its backing field with no checks, so
 * nulls and any text are stored as given. The product screen takes one of these from
 * selectBevetelezesSzallitotolSzallitorendelesTermek and hands it, with the scanned barcode, to
 * BevetelezesSzallitoiTermekAdatlap.
 */
using System.Collections.Generic;

namespace GalbeTro.Bevetelezes.Szallitoi.models
{
    /// <summary>
    /// One product line of a supplier order being received; only the shelf-life days are a number, the rest is text.
    /// </summary>
    public class BevetelezesSzallitoiRendelesTermekModel
    {
        /// <summary>
        /// Because it is an int, it reads 0 when never set, while every string field reads null.
        /// </summary>
        private int _szavatossagi_nap;

        public int szavatossagi_nap
        {
            get { return _szavatossagi_nap; }
            set { _szavatossagi_nap = value; }
        }

        private string _BTE_id;

        public string BTE_id
        {
            get { return _BTE_id; }
            set { _BTE_id = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _mennyisegi_egyseg;

        public string mennyisegi_egyseg
        {
            get { return _mennyisegi_egyseg; }
            set { _mennyisegi_egyseg = value; }
        }

        /// <summary>
        /// The multiplier is kept as text; nothing here parses it or links it to the quantity
        /// fields.
        /// </summary>
        private string _szorzo;

        public string szorzo
        {
            get { return _szorzo; }
            set { _szorzo = value; }
        }

        private string _kartonos_mennyiseg;

        public string kartonos_mennyiseg
        {
            get { return _kartonos_mennyiseg; }
            set { _kartonos_mennyiseg = value; }
        }

        /// <summary>
        /// The ordered amount exists both in units and in cartons (the next property) as separate
        /// strings. This class does no conversion between them, so setting one never updates the
        /// other.
        /// </summary>
        private string _rendelt_mennyiseg;

        public string rendelt_mennyiseg
        {
            get { return _rendelt_mennyiseg; }
            set { _rendelt_mennyiseg = value; }
        }

        private string _rendelt_mennyiseg_kartonban;

        public string rendelt_mennyiseg_kartonban
        {
            get { return _rendelt_mennyiseg_kartonban; }
            set { _rendelt_mennyiseg_kartonban = value; }
        }

        private string _eddig_komissiozott_keszlet;

        public string eddig_komissiozott_keszlet
        {
            get { return _eddig_komissiozott_keszlet; }
            set { _eddig_komissiozott_keszlet = value; }
        }

        /// <summary>
        /// A flag stored as text, beside a shelf-life date that is also text; neither is checked
        /// here against szavatossagi_nap.
        /// </summary>
        private string _szavatossagiIdoKell;

        public string szavatossagiIdoKell
        {
            get { return _szavatossagiIdoKell; }
            set { _szavatossagiIdoKell = value; }
        }

        private string _szavatossagi_datum;

        public string szavatossagi_datum
        {
            get { return _szavatossagi_datum; }
            set { _szavatossagi_datum = value; }
        }
    }

    /// <summary>
    /// Reply envelope of a selected supplier order product: a type tag and the lines in DATA.
    /// </summary>
    class BevetelezesSzallitoiRendelesTermekWrapperModels
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// An unset DATA is null, and nothing here requires it to hold any line.
        /// </summary>
        private List<BevetelezesSzallitoiRendelesTermekModel> _DATA;

        public List<BevetelezesSzallitoiRendelesTermekModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
