/*
 * Holds one row of a pallet's put-away list, with every value kept as a string.
 * BetarolasTetelekListaja shows the item number, name, quantity, stored quantity and the
 * sor-oszlop-szint place as columns. It turns the three colour parts into the row's background and
 * passes cikkszam with pdakId to the product lookup when a row is chosen.
 */
namespace GalbeTro.raktar.betarolas.models
{
    /// <summary>
    /// One line on a pallet being put away.
    /// </summary>
    class BetarolasRaklapTetelek
    {
        private string m_cikkszam;
        private string m_nev;
        private string m_mennyiseg;
        private string m_betaroltMennyiseg;
        private string m_sor;
        private string m_oszlop;
        private string m_szint;
        /// <summary>
        /// szinR, szinG and szinB go through Convert.ToInt32 into Color.FromArgb, so each must be a
        /// whole number from 0 to 255.
        /// </summary>
        private string m_szinR;
        private string m_szinG;
        private string m_szinB;
        /// <summary>
        /// Sent together with cikkszam when a listed row is chosen, to look up that specific row.
        /// </summary>
        private string m_pdakId;

        public string cikkszam
        {
            get { return this.m_cikkszam; }
            set { this.m_cikkszam = value; }
        }
        public string nev
        {
            get { return this.m_nev; }
            set { this.m_nev = value; }
        }
        public string mennyiseg
        {
            get { return this.m_mennyiseg; }
            set { this.m_mennyiseg = value; }
        }
        public string betaroltMennyiseg
        {
            get { return this.m_betaroltMennyiseg; }
            set { this.m_betaroltMennyiseg = value; }
        }
        public string sor
        {
            get { return this.m_sor; }
            set { this.m_sor = value; }
        }
        public string oszlop
        {
            get { return this.m_oszlop; }
            set { this.m_oszlop = value; }
        }
        public string szint
        {
            get { return this.m_szint; }
            set { this.m_szint = value; }
        }
        public string szinR
        {
            get { return this.m_szinR; }
            set { this.m_szinR = value; }
        }
        public string szinG
        {
            get { return this.m_szinG; }
            set { this.m_szinG = value; }
        }
        public string szinB
        {
            get { return this.m_szinB; }
            set { this.m_szinB = value; }
        }
        public string pdakId
        {
            get { return this.m_pdakId; }
            set { this.m_pdakId = value; }
        }
    }
}
