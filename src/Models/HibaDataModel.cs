/*
 * Holds a single string property, celRakatMegadasKell, with no logic of its own.
 */
using System;

namespace GalbeTro.Models
{
    class HibaDataModel
    {
        public String celRakatMegadasKell { get; set; }
    }
}
