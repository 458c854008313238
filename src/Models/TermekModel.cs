/*
 * Holds a reply with a TYPE tag string and a single TermekElemekModel in DATA, kept in plain
 * get/set properties with no checks.
 */
namespace GalbeTro.Models
{
    public class TermekModel
    {
        private string type;
        private TermekElemekModel data;

        public string TYPE
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public TermekElemekModel DATA
        {
            get { return this.data; }
            set { this.data = value; }
        }

    }
}
