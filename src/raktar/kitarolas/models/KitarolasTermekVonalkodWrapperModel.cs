/*
 * A public envelope with a TYPE tag string and a list of KitarolasTermekVonalkod items in DATA.
 * DATA stays null until assigned, so no empty list is ever created here.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalbeTro.raktar.kitarolas.models
{
    public class KitarolasTermekVonalkodWrapperModel
    {
        private string type;
        private List<KitarolasTermekVonalkod> data;

        public string TYPE
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public List<KitarolasTermekVonalkod> DATA
        {
            get { return this.data; }
            set { this.data = value; }
        }
    }
}
