/*
 * Holds one checked product and the envelope it arrives in. Only szorzo (double) and BTE_id (int)
 * are numeric, so they read as 0 when never set. Every quantity and stock figure is a string, so
 * combining one with szorzo needs parsing first. The envelope's EXTRA_PARANCS and EXTRA_MSG are
 * free strings that stay null when never set.
 */
namespace GalbeTro.Models
{
    /// <summary>
    /// One product being checked on a customer order; multiplier and line id are numbers, the rest is text.
    /// </summary>
    public class VevoiRendelesEllenorzesCikkTermekElemekModel
    {
        /// <summary>
        /// As a double the multiplier is not exact for values like 0.1: 3 * 0.1 gives
        /// 0.30000000000000004, so a product made from it can carry such a tail unless it is
        /// rounded.
        /// </summary>
        private double _szorzo;

        public double szorzo
        {
            get { return _szorzo; }
            set { _szorzo = value; }
        }

        private int _BTE_id;

        public int BTE_id
        {
            get { return _BTE_id; }
            set { _BTE_id = value; }
        }

        /// <summary>
        /// The barcode is text, so leading zeros are kept as sent.
        /// </summary>
        private string _vonalkod;

        public string vonalkod
        {
            get { return _vonalkod; }
            set { _vonalkod = value; }
        }

        private string _nev;

        public string nev
        {
            get { return _nev; }
            set { _nev = value; }
        }

        /// <summary>
        /// These four amount fields are all text and independent; nothing here checks one against
        /// another.
        /// </summary>
        private string _rendelt_mennyiseg;

        public string rendelt_mennyiseg
        {
            get { return _rendelt_mennyiseg; }
            set { _rendelt_mennyiseg = value; }
        }

        private string _elerheto_keszlet;

        public string elerheto_keszlet
        {
            get { return _elerheto_keszlet; }
            set { _elerheto_keszlet = value; }
        }

        private string _kartonos_mennyiseg;

        public string kartonos_mennyiseg
        {
            get { return _kartonos_mennyiseg; }
            set { _kartonos_mennyiseg = value; }
        }

        private string _cikkszam;

        public string cikkszam
        {
            get { return _cikkszam; }
            set { _cikkszam = value; }
        }

        private string _eddig_komissiozott_keszlet;

        public string eddig_komissiozott_keszlet
        {
            get { return _eddig_komissiozott_keszlet; }
            set { _eddig_komissiozott_keszlet = value; }
        }
    }

    /// <summary>
    /// Reply envelope of a checked product: a type tag, the product in DATA and an extra command with its message.
    /// </summary>
    class VevoiRendelesEllenorzesCikkTermekModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// DATA is one product, not a list, and stays null when never set.
        /// </summary>
        private VevoiRendelesEllenorzesCikkTermekElemekModel _DATA;

        public VevoiRendelesEllenorzesCikkTermekElemekModel DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private string _EXTRA_PARANCS;

        public string EXTRA_PARANCS
        {
            get { return _EXTRA_PARANCS; }
            set { _EXTRA_PARANCS = value; }
        }

        private string _EXTRA_MSG;

        public string EXTRA_MSG
        {
            get { return _EXTRA_MSG; }
            set { _EXTRA_MSG = value; }
        }
    }
}
