/*
 * Holds a TYPE and a MSG string through plain get/set properties; both stay null until assigned.
 */
namespace GalbeTro.turarendeles.Models
{
    /// <summary>
    /// With no access modifier, this class is visible only within its own assembly.
    /// </summary>
    class TuraRendelesVegzetesHibaModel
    {
        private string type;
        public string TYPE
        {
            get { return type; }
            set { type = value; }
        }

        private string msg;
        public string MSG
        {
            get { return msg; }
            set { msg = value; }
        }
    }
}
