/*
 * Holds a TYPE string together with a DATA list of KomissioNapiTeljesitmenyKomissioModel records,
 * as a plain property bag.
 */
using System;
using System.Collections.Generic;
using GalbeTro.Komissio.napiteljesitmeny.models;

namespace GalbeTro.Komissio.napiteljesitmeny.models
{
    class KomissioNapiTeljesitmenyKomissioModelWrapperModel
    {
        public String TYPE { get; set; }
        public List<KomissioNapiTeljesitmenyKomissioModel> DATA { get; set; }
    }
}
