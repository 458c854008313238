/*
 * Data carrier for one product record, carried as DATA by TermekWrapperModel. Every field sits
 * behind a plain get/set property with no checks. kartonos_mennyiseg, szorzo and
 * marRogzitettMennyiseg are strings, so any parsing is left to the code that reads them.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace GalbeTro.raktar.egyeb_bevet.models
{
    class Termek
    {
      private string _nev;
      private string _kartonos_mennyiseg;
      private string _szorzo;
      private string _cikkszam;
      private string _mennyisegi_egyseg;
      /// <summary>
      /// szavatossagi_nap is an int and reads 0 when never set, while szavatossagi_datum is a
      /// string and reads null.
      /// </summary>
      private int _szavatossagi_nap;
      private string _szavatossagi_datum;
      /// <summary>
      /// szavatossagiIdoKell is kept as text rather than as a bool flag.
      /// </summary>
      private string _szavatossagiIdoKell;
      /// <summary>
      /// meeTort is an int and reads 0 when unset.
      /// </summary>
      private int _meeTort;
      private string _marRogzitettMennyiseg;
      /// <summary>
      /// datumok starts as null, not as an empty list, until something assigns it, so readers must
      /// check for null before iterating.
      /// </summary>
      private List<string> _datumok;

      public string nev
      {
         get { return this._nev; }
         set { this._nev = value; }
      }

      public string kartonos_mennyiseg
      {
         get { return this._kartonos_mennyiseg; }
         set { this._kartonos_mennyiseg = value; }
      }

      public string szorzo
      {
         get { return this._szorzo; }
         set { this._szorzo = value; }
      }

      public string cikkszam
      {
         get { return this._cikkszam; }
         set { this._cikkszam = value; }
      }

      public string mennyisegi_egyseg
      {
         get { return this._mennyisegi_egyseg; }
         set { this._mennyisegi_egyseg = value; }
      }

      public int szavatossagi_nap
      {
         get { return this._szavatossagi_nap; }
         set { this._szavatossagi_nap = value; }
      }

      public string szavatossagi_datum
      {
         get { return this._szavatossagi_datum; }
         set { this._szavatossagi_datum = value; }
      }

      public string szavatossagiIdoKell
      {
         get { return this._szavatossagiIdoKell; }
         set { this._szavatossagiIdoKell = value; }
      }

      public int meeTort
      {
         get { return this._meeTort; }
         set { this._meeTort = value; }
      }

      public string marRogzitettMennyiseg
      {
         get { return this._marRogzitettMennyiseg; }
         set { this._marRogzitettMennyiseg = value; }
      }

      public List<string> datumok
      {
         get { return this._datumok; }
         set { this._datumok = value; }
      }
    }
}
