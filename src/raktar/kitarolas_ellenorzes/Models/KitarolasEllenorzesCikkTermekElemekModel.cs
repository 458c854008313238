namespace GalbeTro.raktar.kitarolas_ellenorzes.Models
{
    /// <summary>
    /// One product being checked after picking. The server sends the same fields as for a customer order,
    /// so the product view of the customer-order check shows it too.
    /// </summary>
    class KitarolasEllenorzesCikkTermekElemekModel : GalbeTro.Models.VevoiRendelesEllenorzesCikkTermekElemekModel
    {
    }

    /// <summary>
    /// Reply envelope of a checked product: a type tag, the product in DATA and an extra command with its message.
    /// </summary>
    class KitarolasEllenorzesCikkTermekModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private KitarolasEllenorzesCikkTermekElemekModel _DATA;

        public KitarolasEllenorzesCikkTermekElemekModel DATA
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
