/*
 * Pairs a TYPE string with an EFVRakatValasztasModel payload in DATA; both are plain settable
 * properties and stay null until assigned.
 */
namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    class EFVRakatValasztasWrapperModel
    {
        private string tipus;
        private EFVRakatValasztasModel adat;

        public string TYPE { get { return tipus; } set { tipus = value; } }
        public EFVRakatValasztasModel DATA { get { return adat; } set { adat = value; } }
    }
}
