namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// One product being checked on a tour order. The server sends the same fields as for a customer order,
    /// so the product view of the customer-order check shows it too.
    /// </summary>
    class TuraRendelesEllenorzesCikkTermekElemekModel : GalbeTro.Models.VevoiRendelesEllenorzesCikkTermekElemekModel
    {
    }

    /// <summary>
    /// Reply envelope of a checked tour product: a type tag, the product in DATA and an extra command with its message.
    /// </summary>
    class TuraRendelesEllenorzesCikkTermekModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private TuraRendelesEllenorzesCikkTermekElemekModel _DATA;

        public TuraRendelesEllenorzesCikkTermekElemekModel DATA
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
