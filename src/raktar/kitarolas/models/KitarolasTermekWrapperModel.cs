/*
 * Pairs a type tag with one KitarolasTermek payload; both properties read and write their fields
 * unchecked.
 */
namespace GalbeTro.raktar.kitarolas.models
{
    class KitarolasTermekWrapperModel
    {
        private string _type;
        private KitarolasTermek _data;

        public string TYPE { get => _type; set => _type = value; }
        public KitarolasTermek DATA { get => _data; set => _data = value; }
    }
}
