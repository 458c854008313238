/*
 * Holds one record as nine plain string properties, each a get/set pass-through over its own
 * private field. Nothing is validated or converted, so null, empty or any other text is stored and
 * returned exactly as given.
 */
using System;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    /// <summary>
    /// Has no access modifier, so the class is internal and can only be used inside its own
    /// assembly.
    /// </summary>
    class EFVRakatValasztasRakatGongyolegModel
    {
        private String _cikk_id;

        public String cikk_id
        {
            get { return _cikk_id; }
            set { _cikk_id = value; }
        }
        private String _cikk_nev;

        public String cikk_nev
        {
            get { return _cikk_nev; }
            set { _cikk_nev = value; }
        }
        private String _szulo_cikk;

        public String szulo_cikk
        {
            get { return _szulo_cikk; }
            set { _szulo_cikk = value; }
        }
        private String _rendelt_menny;

        /// <summary>
        /// Quantities are held as text, so callers must parse them before doing arithmetic, and
        /// nothing here checks that they are numeric.
        /// </summary>
        public String rendelt_menny
        {
            get { return _rendelt_menny; }
            set { _rendelt_menny = value; }
        }
        private String _ellenorzott_menny;

        public String ellenorzott_menny
        {
            get { return _ellenorzott_menny; }
            set { _ellenorzott_menny = value; }
        }
        private String _vk;

        public String vk
        {
            get { return _vk; }
            set { _vk = value; }
        }
        private String _szinR;

        /// <summary>
        /// szinR, szinG and szinB are three separate strings that are neither checked nor combined
        /// here.
        /// </summary>
        public String szinR
        {
            get { return _szinR; }
            set { _szinR = value; }
        }
        private String _szinG;

        public String szinG
        {
            get { return _szinG; }
            set { _szinG = value; }
        }
        private String _szinB;

        public String szinB
        {
            get { return _szinB; }
            set { _szinB = value; }
        }
    }
}
