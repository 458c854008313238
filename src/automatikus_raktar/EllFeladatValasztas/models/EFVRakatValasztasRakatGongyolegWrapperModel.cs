/*
 * Holds a reply with a TYPE tag, a DATA list of EFVRakatValasztasRakatGongyolegModel items and an
 * MSG string, each exposed through plain get/set properties.
 */
using System;
using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    class EFVRakatValasztasRakatGongyolegWrapperModel
    {
        String type;
        List<EFVRakatValasztasRakatGongyolegModel> data;
        String msg;

        public String TYPE { get { return this.type; } set { this.type = value; } }
        /// <summary>
        /// DATA returns the stored list itself, so callers who change it change this object; it
        /// stays null until set.
        /// </summary>
        public List<EFVRakatValasztasRakatGongyolegModel> DATA { get { return this.data; } set { this.data = value; } }
        public String MSG { get { return this.msg; } set { this.msg = value; } }
    }
}
