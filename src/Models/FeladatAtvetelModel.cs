/*
 * Defines one flat record made only of string properties, and an envelope that carries a TYPE tag
 * with a list of those records in DATA. Neither type validates or converts anything, and the
 * envelope's backing fields stay null until assigned.
 */
using System.Collections.Generic;

namespace GalbeTro.Models
{
    /// <summary>
    /// Every property is a string and starts null, so numeric or flag-like values such as
    /// item_counter or th_mod_enabled arrive as text, and each reader must null-check and parse
    /// them.
    /// </summary>
    public class FeladatAtvetelModel
    {
        public string bf_id { get; set; }
        public string rakat_id { get; set; }
        public string eszkoz_tip_id { get; set; }
        public string task_nev { get; set; }
        public string partner_nev { get; set; }
        public string p_egys_nev { get; set; }
        public string bizonylat { get; set; }
        public string tura { get; set; }
        public string tura_desc { get; set; }
        public string cimke_print_button { get; set; }
        public string rakat_id_2 { get; set; }
        public string th_kod { get; set; }
        public string th_vkod { get; set; }
        public string sor { get; set; }
        public string poz { get; set; }
        public string em { get; set; }
        public string cikk { get; set; }
        public string cikk_nev { get; set; }
        public string menny { get; set; }
        public string sarzs { get; set; }
        public string jobitem_id { get; set; }
        public string cikk_vk { get; set; }
        public string rakat_id_2_info { get; set; }
        /// <summary>
        /// The four item_counter properties are independent strings; nothing here keeps them
        /// consistent with one another.
        /// </summary>
        public string item_counter { get; set; }
        public string item_counter_f { get; set; }
        public string item_counter_k { get; set; }
        public string item_counter_a { get; set; }
        public string th_mod_enabled { get; set; }
    }

    /// <summary>
    /// Reply envelope of a job's items: a type tag and the items in DATA.
    /// </summary>
    class FeladatAtvetelWrapperModel
    {
        private string _TYPE;

        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        private List<FeladatAtvetelModel> _DATA;

        /// <summary>
        /// DATA stays null until set, so an envelope without items must be checked before
        /// iterating.
        /// </summary>
        public List<FeladatAtvetelModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }
    }
}
