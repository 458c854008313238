/*
 * Groups a TYPE string, an MSG string and a DATA list of EFVRakatValasztasRakatHianyModel items,
 * each behind a plain get/set property.
 */
using System;
using System.Collections.Generic;

namespace GalbeTro.automatikus_raktar.EllFeladatValasztas.models
{
    public class EFVRakatValasztasRakatHianyWrapperModel
    {
        private String _TYPE;
        public string TYPE
        {
            get { return _TYPE; }
            set { _TYPE = value; }
        }

        /// <summary>
        /// DATA stays null until it is assigned, so callers must check it before iterating.
        /// </summary>
        private List<EFVRakatValasztasRakatHianyModel> _DATA;
        public List<EFVRakatValasztasRakatHianyModel> DATA
        {
            get { return _DATA; }
            set { _DATA = value; }
        }

        private String _MSG;

        public String MSG
        {
            get { return _MSG; }
            set { _MSG = value; }
        }
    }
}
