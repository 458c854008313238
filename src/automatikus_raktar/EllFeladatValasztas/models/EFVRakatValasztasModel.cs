/*
 * Carries one string, rakat, kept in a private field with no checks on get or set.
 */
namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    public class EFVRakatValasztasModel
    {
        private string rakatErtek;
        public string rakat { get { return rakatErtek; } set { rakatErtek = value; } }
    }
}
