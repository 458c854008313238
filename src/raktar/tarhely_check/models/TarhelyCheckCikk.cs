/*
 * Holds one item record for the tarhely check: a nev, cikkszam and szavido string plus an integer
 * me, each exposed as a plain get/set property over a private backing field with no checks.
 */
namespace GalbeTro.raktar.tarhely_check.models
{
    public class TarhelyCheckCikk
    {
        private string nevField;
        private int meField;
        private string szavidoField;
        private string cikkszamField;

        public string nev
        {
            get => nevField;
            set => nevField = value;
        }

        /// <summary>
        /// Until set, me reads 0 while the three strings read null.
        /// </summary>
        public int me
        {
            get => meField;
            set => meField = value;
        }

        public string szavido
        {
            get => szavidoField;
            set => szavidoField = value;
        }

        public string cikkszam
        {
            get => cikkszamField;
            set => cikkszamField = value;
        }

    }
}
