/*
 * Holds one string property, rakat_vk, with no behavior beyond get and set.
 */
using System;

namespace GalbeTro.Models
{
    class RakatVonalkodokModel
    {
        public String rakat_vk { get; set; }
    }
}
