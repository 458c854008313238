/*
 * Declares, in one part of the partial ProgramCommunication class, string codes grouped by region,
 * followed by static fields that start as empty strings, null or false. Each upper-case code
 * outside the Komissiózás region holds its own field name as its value. Several regions repeat one
 * naming pattern, so many codes are prefixes of others, as GET_JOB is of GET_JOBITEM. Every field
 * is public static and neither const nor readonly, so any code in the process can read or replace
 * it, and all instances share one copy.
 */
using System;
using System.Collections.Generic;
using GalbeTro.Models;
using System.Windows.Forms;
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        #region Belépés

        /// <summary>
        /// These are static fields rather than const, so a comparison against BELEPTETES reads the
        /// field's current value at run time, and none of these codes can serve as a case label in
        /// a switch statement.
        /// </summary>
        public static string BELEPTETES_ERROR = "BELEPTETES_ERROR";
        public static string BELEPTETES = "BELEPTETES";
        #endregion

        #region SaleModule

        #region Komissiózás
        /// <summary>
        /// The value spells KOMMISIO, unlike the field name, so a literal typed from the field name
        /// would not equal it; comparing against the field itself avoids the mismatch.
        /// </summary>
        public static string GET_KOMISSIO_NOT_FOUND = "GET_KOMMISIO_NOT_FOUND";
        /// <summary>
        /// This value has the same spelling and is a prefix of the not-found value above, so only
        /// an exact comparison tells the two apart.
        /// </summary>
        public static string GET_KOMISSIO = "GET_KOMMISIO";
        #endregion

        #region Kiadás
        /// <summary>
        /// SELECT_DISPO's value is a prefix of SELECT_DISPO_END's, and ARELLENORZES's is a prefix
        /// of ARELLENORZES_NINCS_TERMEK's, so a StartsWith test on the shorter code would also
        /// accept the longer one.
        /// </summary>
        public static string SELECT_DISPO_END = "SELECT_DISPO_END";
        public static string SELECT_DISPO = "SELECT_DISPO";
        public static string RECORD_END = "RECORD_END";
        public static string RECORD_SAVE_AND_RETURN_NEXT_RECORD = "RECORD_SAVE_AND_RETURN_NEXT_RECORD";
        public static string ARELLENORZES = "ARELLENORZES";
        public static string ARELLENORZES_NINCS_TERMEK = "ARELLENORZES_NINCS_TERMEK";
        #endregion

        #region Vevoi rendeles
        /// <summary>
        /// The Túra region below repeats each of these sixteen codes with TURA in place of VEVOI,
        /// so no value is shared between the two sets, and renaming one set does not change the
        /// other.
        /// </summary>
        public static string GET_VEVOI_RENDELES_LISTA = "GET_VEVOI_RENDELES_LISTA";
        public static string GET_VEVOI_RENDELES_ELLENORZES_LISTA = "GET_VEVOI_RENDELES_ELLENORZES_LISTA";
        public static string GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA = "GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA";
        public static string GET_VEVOI_RENDELES_LISTA_NOT_FOUND = "GET_VEVOI_RENDELES_LISTA_NOT_FOUND";
        public static string GET_VEVOI_RENDELES_CIKK_LISTA_NOT_FOUND = "GET_VEVOI_RENDELES_CIKK_LISTA_NOT_FOUND";
        public static string GET_VEVOI_RENDELES_ELLENORZES_LISTA_NOT_FOUND = "GET_VEVOI_RENDELES_ELLENORZES_LISTA_NOT_FOUND";
        public static string GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA_NOT_FOUND = "GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA_NOT_FOUND";

        public static string SELECT_VEVOI_RENDELES_TERMEK_VEGZETES_HIBA = "SELECT_VEVOI_RENDELES_TERMEK_VEGZETES_HIBA";

        public static string SELECT_VEVOI_RENDELES_TERMEK_NINCS_ELERHETO_KESZLET = "SELECT_VEVOI_RENDELES_TERMEK_NINCS_ELERHETO_KESZLET";
        public static string SELECT_VEVOI_RENDELES_TERMEK_EDDIG_KOMISSIOZOTT_KESZLET = "SELECT_VEVOI_RENDELES_TERMEK_EDDIG_KOMISSIOZOTT_KESZLET";

        /// <summary>
        /// Three longer SELECT_VEVOI_RENDELES_TERMEK_ codes above start with this value, and
        /// SELECT_VEVOI_RENDELES below is a prefix of it, e.g.
        /// "SELECT_VEVOI_RENDELES_TERMEK".StartsWith("SELECT_VEVOI_RENDELES") is true, so only
        /// exact equality keeps the whole chain apart.
        /// </summary>
        public static string SELECT_VEVOI_RENDELES_TERMEK = "SELECT_VEVOI_RENDELES_TERMEK";
        public static string KILEPES_VEVOI_RENDELES_TERMEK = "KILEPES_VEVOI_RENDELES_TERMEK";
        public static string SELECT_VEVOI_RENDELES = "SELECT_VEVOI_RENDELES";
        public static string SELECT_VEVOI_RENDELES_ELLENORZES = "SELECT_VEVOI_RENDELES_ELLENORZES";
        public static string VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD = "VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD";
        public static string KILEPES_VEVOI_RENDELES_ELLENORZES_CIKK = "KILEPES_VEVOI_RENDELES_ELLENORZES_CIKK";
        #endregion Vevoi rendeles

        #region Túra rendeles
        /// <summary>
        /// This region mirrors Vevoi rendeles code for code, including its prefix chains;
        /// SELECT_TURA_RENDELES, for example, is a prefix of SELECT_TURA_RENDELES_TERMEK.
        /// </summary>
        public static string GET_TURA_RENDELES_LISTA = "GET_TURA_RENDELES_LISTA";
        public static string GET_TURA_RENDELES_ELLENORZES_LISTA = "GET_TURA_RENDELES_ELLENORZES_LISTA";
        public static string GET_TURA_RENDELES_ELLENORZES_CIKK_LISTA = "GET_TURA_RENDELES_ELLENORZES_CIKK_LISTA";
        public static string GET_TURA_RENDELES_LISTA_NOT_FOUND = "GET_TURA_RENDELES_LISTA_NOT_FOUND";
        public static string GET_TURA_RENDELES_CIKK_LISTA_NOT_FOUND = "GET_TURA_RENDELES_CIKK_LISTA_NOT_FOUND";
        public static string GET_TURA_RENDELES_ELLENORZES_LISTA_NOT_FOUND = "GET_TURA_RENDELES_ELLENORZES_LISTA_NOT_FOUND";
        public static string GET_TURA_RENDELES_ELLENORZES_CIKK_LISTA_NOT_FOUND = "GET_TURA_RENDELES_ELLENORZES_CIKK_LISTA_NOT_FOUND";

        public static string SELECT_TURA_RENDELES_TERMEK_VEGZETES_HIBA = "SELECT_TURA_RENDELES_TERMEK_VEGZETES_HIBA";

        public static string SELECT_TURA_RENDELES_TERMEK_NINCS_ELERHETO_KESZLET = "SELECT_TURA_RENDELES_TERMEK_NINCS_ELERHETO_KESZLET";
        public static string SELECT_TURA_RENDELES_TERMEK_EDDIG_KOMISSIOZOTT_KESZLET = "SELECT_TURA_RENDELES_TERMEK_EDDIG_KOMISSIOZOTT_KESZLET";

        public static string SELECT_TURA_RENDELES_TERMEK = "SELECT_TURA_RENDELES_TERMEK";
        public static string KILEPES_TURA_RENDELES_TERMEK = "KILEPES_TURA_RENDELES_TERMEK";
        public static string SELECT_TURA_RENDELES = "SELECT_TURA_RENDELES";
        public static string SELECT_TURA_RENDELES_ELLENORZES = "SELECT_TURA_RENDELES_ELLENORZES";
        public static string TURA_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD = "TURA_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD";
        public static string KILEPES_TURA_RENDELES_ELLENORZES_CIKK = "KILEPES_TURA_RENDELES_ELLENORZES_CIKK";
        #endregion Tura rendeles
        #endregion SaleModule

        #region Leltár
        public static string GET_LELTAR_AZONOSITOK = "GET_LELTAR_AZONOSITOK";
        public static string GET_LELTAR_ROGZITES_ATTEKINTES = "GET_LELTAR_ROGZITES_ATTEKINTES";
        /// <summary>
        /// This value is a prefix of both the _OK and the _ERROR value next to it.
        /// </summary>
        public static string SAVE_LELTAR_ROGZITES = "SAVE_LELTAR_ROGZITES";
        public static string SAVE_LELTAR_ROGZITES_OK = "SAVE_LELTAR_ROGZITES_OK";
        public static string SAVE_LELTAR_ROGZITES_ERROR = "SAVE_LELTAR_ROGZITES_ERROR";
        public static string GET_LELTAR_ROGZITES_KERESES_VONALKOD_VAGY_CIKKSZAM = "GET_LELTAR_ROGZITES_KERESES_VONALKOD_VAGY_CIKKSZAM";

        public static string GET_LELTAR_CIKK_KERESES_NEV_SZERINT = "GET_LELTAR_CIKK_KERESES_NEV_SZERINT";

        #endregion

        #region Bevételezés szállítótól
        public static string GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA = "GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA";
        public static string GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA_NOT_FOUND = "GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA_NOT_FOUND";
        public static string SET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_STATUS_KIVALASZT = "SET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_STATUS_KIVALASZT";
        /// <summary>
        /// Here SELECT_..._TERMEK is a prefix of its _OK, _ERROR and _RECORD values, and
        /// GET_..._LISTA above is a prefix of its _NOT_FOUND value.
        /// </summary>
        public static string SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK = "SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK";
        public static string SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_OK = "SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_OK";
        public static string SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_ERROR = "SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_ERROR";
        public static string SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_RECORD = "SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_RECORD";
        public static string BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_KILEPES = "BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_KILEPES";
        #endregion


        #region Vakbevet

        public static string GET_VAKBEVET_BIZONYLATOK = "GET_VAKBEVET_BIZONYLATOK";
        public static string GET_VAKBEVET_BIZONYLAT_RAKLAPOK = "GET_VAKBEVET_BIZONYLAT_RAKLAPOK";

        public static string GET_BIZONYLAT_RAKLAPOK = "GET_BIZONYLAT_RAKLAPOK";
        public static string VAKBEVET_KESZ = "VAKBEVET_KESZ";
        public static string VAKBEVET_UJ_RAKLAP = "VAKBEVET_UJ_RAKLAP";

        /// <summary>
        /// The field name and its value share the VAKVEBET spelling, so a literal written as
        /// VAKBEVET matches neither.
        /// </summary>
        public static string GET_VAKVEBET_RAKLAP_TETELEK = "GET_VAKVEBET_RAKLAP_TETELEK";
        public static string VAKBEVET_RAKLAP_KESZ = "VAKBEVET_RAKLAP_KESZ";

        public static string VAKBEVET_GET_TERMEK = "VAKBEVET_GET_TERMEK";
        public static string VAKBEVET_SAVE_TERMEK = "VAKBEVET_SAVE_TERMEK";
        #endregion

        /// <summary>
        /// These start as empty strings, not null, so a read before any assignment yields "" and
        /// string members such as Length work without a null check.
        /// </summary>
        public static string AutRaktarRendelesekLista_MSG = "";
        public static string AutRaktarRendelesekListaHibaModel_MSG = "";

        #region Komissió napi teljesítmény
        /// <summary>
        /// This value is a prefix of all four codes below it.
        /// </summary>
        public static string KOMISSIO_NAPI_TELJESITMENY = "KOMISSIO_NAPI_TELJESITMENY";
        public static string KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK = "KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK";
        public static string KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK_NOT_FOUND = "KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK_NOT_FOUND";
        public static string KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK = "KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK";
        public static string KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK_NOT_FOUND = "KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK_NOT_FOUND";
        #endregion

        #region Betárolás
        public static string GET_BETAROLAS_BIZONYLATOK = "GET_BETAROLAS_BIZONYLATOK";
        public static string GET_BETAROLAS_RAKLAP_TETELEK = "GET_BETAROLAS_RAKLAP_TETELEK";
        public static string BETAROLAS_KESZ = "BETAROLAS_KESZ";

        public static string BETAROLAS_GET_TERMEK = "BETAROLAS_GET_TERMEK";
        public static string BETAROLAS_GET_TERMEK_TARHELY = "BETAROLAS_GET_TERMEK_TARHELY";
        public static string BETAROLAS_SAVE_TERMEK = "BETAROLAS_SAVE_TERMEK";
        #endregion

        #region Áttárolás
        public static string GET_ATTAROLAS_CIKKLISTA = "GET_ATTAROLAS_CIKKLISTA";
        public static string ATTAROLAS_KESZ = "ATTAROLAS_KESZ";

        public static string ATTAROLAS_GET_TERMEK = "ATTAROLAS_GET_TERMEK";
        public static string ATTAROLAS_SAVE_TERMEK = "ATTAROLAS_SAVE_TERMEK";
        #endregion

        #region Kitárolás
        public static string GET_KITAROLAS_TURALISTA = "GET_KITAROLAS_TURALISTA";
        public static string KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA = "KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA";
        #endregion

        #region Egyéb bevétel
        /// <summary>
        /// Egyéb bevétel and Egyéb kiadás declare the same seven names with BEVETEL and KIADAS
        /// swapped, so their values never coincide; in each, ..._GET_TERMEK is a prefix of
        /// ..._GET_TERMEK_TARHELY.
        /// </summary>
        public static string EGYEB_BEVETEL_GET_MOZGASOK = "EGYEB_BEVETEL_GET_MOZGASOK";
        public static string EGYEB_BEVETEL_GET_BIZONYLATOK = "EGYEB_BEVETEL_GET_BIZONYLATOK";
        public static string EGYEB_BEVETEL_GET_BIZONYLAT_TETELEK = "EGYEB_BEVETEL_GET_BIZONYLAT_TETELEK";
        public static string EGYEB_BEVETEL_GET_TERMEK_TARHELY = "EGYEB_BEVETEL_GET_TERMEK_TARHELY";
        public static string EGYEB_BEVETEL_GET_TERMEK = "EGYEB_BEVETEL_GET_TERMEK";
        public static string EGYEB_BEVETEL_KESZ = "EGYEB_BEVETEL_KESZ";
        public static string EGYEB_BEVETEL_SAVE_TERMEK = "EGYEB_BEVETEL_SAVE_TERMEK";
        #endregion

        #region Egyéb kiadás
        public static string EGYEB_KIADAS_GET_MOZGASOK = "EGYEB_KIADAS_GET_MOZGASOK";
        public static string EGYEB_KIADAS_GET_BIZONYLATOK = "EGYEB_KIADAS_GET_BIZONYLATOK";
        public static string EGYEB_KIADAS_GET_BIZONYLAT_TETELEK = "EGYEB_KIADAS_GET_BIZONYLAT_TETELEK";
        public static string EGYEB_KIADAS_GET_TERMEK_TARHELY = "EGYEB_KIADAS_GET_TERMEK_TARHELY";
        public static string EGYEB_KIADAS_GET_TERMEK = "EGYEB_KIADAS_GET_TERMEK";
        public static string EGYEB_KIADAS_KESZ = "EGYEB_KIADAS_KESZ";
        public static string EGYEB_KIADAS_SAVE_TERMEK = "EGYEB_KIADAS_SAVE_TERMEK";
        #endregion


        #region Bizonylat rögzítés

        /// <summary>
        /// The name and value both read BIZONLYAT, while the other codes in this region use
        /// BIZONYLAT, so a search for one spelling misses the other.
        /// </summary>
        public static string GET_BIZONLYAT_ROGZITES_GAZDASAGI_ESEMENYEK = "GET_BIZONLYAT_ROGZITES_GAZDASAGI_ESEMENYEK";
        public static string SEND_BIZONYLAT_ROGZITES_VALASZTOTT_GAZDASAGI_ESEMENY_ID = "SEND_BIZONYLAT_ROGZITES_VALASZTOTT_GAZDASAGI_ESEMENY_ID";
        public static string GET_BIZONYLAT_BIZONYLAT_ROGZITES_TETEL_GAZDASAGI_ESEMENY = "GET_BIZONYLAT_BIZONYLAT_ROGZITES_TETEL_GAZDASAGI_ESEMENY";
        public static string GET_BIZONYLAT_BIZONYLAT_ROGZITES_FEJ_ADATOK = "GET_BIZONYLAT_BIZONYLAT_ROGZITES_FEJ_ADATOK";
        public static string GET_BIZONYLAT_CIKK_LIST_BY_BIZONYLATI_LISTA_ID = "GET_BIZONYLAT_CIKK_LIST_BY_BIZONYLATI_LISTA_ID";

        public static string GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD = "GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD";
        public static string SAVE_BIZONYLAT_TETEL_ROGZITES = "SAVE_BIZONYLAT_TETEL_ROGZITES";
        public static string BIZONYLAT_TETEL_ROGZITES_SEARCH_CIKK_BY_NEV = "BIZONYLAT_TETEL_ROGZITES_SEARCH_CIKK_BY_NEV";


        #endregion Bizonylat rögzítés

        /// <summary>
        /// GET_JOB is a prefix of GET_JOBITEM, PRINT_RAKAT of PRINT_RAKAT_TOBBLET, and
        /// SAVE_WM_ATVET of both SAVE_WM_ATVET_RAKAT_ codes, so "GET_JOBITEM".StartsWith(GET_JOB)
        /// is true and these are told apart only by exact equality.
        /// </summary>
        public static string CHECK_RAKAT_VK = "CHECK_RAKAT_VK";
        public static string CHECK_RAKATHELY_VK = "CHECK_RAKATHELY_VK";
        public static string GET_WM_CIKK_ATVET = "GET_WM_CIKK_ATVET";
        public static string GET_ESZKOZ_LIST = "GET_ESZKOZ_LIST";
        public static string GET_JOB = "GET_JOB";
        public static string GET_WM_SUP_ORDER_LIST = "GET_WM_SUP_ORDER_LIST";
        public static string SAVE_RUNNING_JOB = "SAVE_RUNNING_JOB";
        public static string SAVE_WM_ATVET = "SAVE_WM_ATVET";
        public static string PRINT_RAKAT = "PRINT_RAKAT";
        public static string PRINT_RAKAT_TOBBLET = "PRINT_RAKAT_TOBBLET";
        public static string SAVE_WM_ATVET_RAKAT_NOT_OK = "SAVE_WM_ATVET_RAKAT_NOT_OK";
        public static string SAVE_WM_ATVET_RAKAT_OK = "SAVE_WM_ATVET_RAKAT_OK";
        public static string GET_JOBITEM = "GET_JOBITEM";
        public static string GET_WM_ATVET_TH_LIST = "GET_WM_ATVET_TH_LIST";
        public static string WM_GET_ATVET_RAKAT_HEIGHT = "WM_GET_ATVET_RAKAT_HEIGHT";
        public static string WM_SET_ATVET_RAKAT_HEIGHT = "WM_SET_ATVET_RAKAT_HEIGHT";
        public static string SET_JOB_CEASE = "SET_JOB_CEASE";
        public static string WM_GET_JOB_END_INFO = "WM_GET_JOB_END_INFO";

        /// <summary>
        /// From here on the fields hold shared state rather than codes, and each keeps the last
        /// value assigned until something overwrites it.
        /// </summary>
        public static string AtvetPozKivalasztasMSG = "";
        /// <summary>
        /// This list is null until assigned, so iterating it before then throws
        /// NullReferenceException instead of looping zero times.
        /// </summary>
        public static List<AtvetPozKivalasztasModel> AtvetPozKivalasztasModel1 = null;

        public static string RaktarRendelesLista_JOB = "";

        public static string EFVTermekadatMSG = "";
        public static string sendEFVRakatValasztasEndType = "";

        /// <summary>
        /// This is a plain static bool that starts false; nothing here resets it, so once set it
        /// stays set for the life of the process unless other code clears it.
        /// </summary>
        public static bool FeladatTetelAdatokMennyisegVisszalep = false;

        public static string fejadatMSG = "";

        public static string sendFeladatJobIdMSG = "";

        public static string feladatAtvetelMSG = "";
        public static string celRakatMegadasKell = "";
        /// <summary>
        /// These two references are null until assigned, just like the list above.
        /// </summary>
        public static List<FeladatAtvetelModel> FeladatAtvetelModel2 = null;
        public static HibaDataModel HibaData = null;
        public static string getJobUjEszkoz_id = "";

        public static string FeladatTeteladatNemTeljMSG = "";
        public static string FeladatTeteladatRaklapBeteltMSG = "";

        /// <summary>
        /// These are independent strings with nothing tying them together, so each is written and
        /// read on its own, and one that is unset reads as "".
        /// </summary>
        public static string Tarhelyvalasztas_sor = "";
        public static string Tarhelyvalasztas_oszlop = "";
        public static string Tarhelyvalasztas_szint = "";
        public static string Tarhelyvalasztas_tarhelyid = "";
        public static string TarhelyValasztas3_end = "";


        public static string Tarhelyvalasztas4MSG = "";
        /// <summary>
        /// The declared type is TarhelyValasztasModel2 even though the field name ends in 1; the
        /// field starts null.
        /// </summary>
        public static TarhelyValasztasModel2 TarhelyValasztasModel1 = null;


        /// <summary>
        /// These are separate flags, both false at start, and nothing here keeps rendelesListaNull
        /// and rendelesListaNotNull opposite, so neither is true initially and both could be set at
        /// once.
        /// </summary>
        public static bool termekAdatokVissza = false;
        public static bool rendelesListaNull = false;
        public static bool rendelesListaNotNull = false;

        public static string RakatMSG = "";
        public static string FeladatFelv = "";

        /// <summary>
        /// These values are held as strings, so no numeric parsing or range check happens at this
        /// level.
        /// </summary>
        public static string RakatTYPE = "";
        public static string RakatCIKK = "";
        public static string RakatMENNY = "";
        public static string RakatSARZS = "";

        public static string RakaValasztoMSG = "";
        public static string RakatVonalkodokModel1MSG = "";
        /// <summary>
        /// These are two separate lists of the same element type, both null at start. Assigning one
        /// leaves the other unchanged unless the same list reference goes to both, in which case
        /// changes through either are seen by both.
        /// </summary>
        public static List<RakatVonalkodokModel> RakatModel = null;
        public static List<RakatVonalkodokModel> RakatVonalkodokModel1 = null;
        /// <summary>
        /// The flag and the list below it are independent; the flag starts false, the list starts
        /// null, and setting one does not set the other.
        /// </summary>
        public static bool BejelentkezesEszkozre = false;
        public static List<BejelentkezesEszkozreVonalkodOlvasasModel> BejelentkezesEszkozreModel = null;

        public static string sendTermekAdatPreKeszMSG = "";
        public static string AtvetRakatHeightModelMSG = "";

        public static EFVHibaModel EFVHibaModel1 = null;
        public static EFVRakatValasztasRakatHianyWrapperModel EFVRakatValasztasRakatHianyWrapperModel1 = null;
        public static EFVRakatValasztasRakatGongyolegWrapperModel EFVRakatValasztasRakatGongyolegWrapperModel1 = null;
        public static EFVRakatValasztasRakatOKWrapperModel EFVRakatValasztasRakatOKWrapperModel1 = null;
        public static string EFVRakatValasztasElmeVex = "";

        /// <summary>
        /// Eight 16-bit fields follow the order of the Win32 SYSTEMTIME structure, with DayOfWeek
        /// between Month and Day. A C# struct is laid out sequentially by default, so this
        /// declaration order is the memory order, 16 bytes in all, and being private only
        /// ProgramCommunication can use it.
        /// </summary>
        private struct SYSTEMTIME
        {
            public short Year;
            public short Month;
            public short DayOfWeek;
            public short Day;
            public short Hour;
            public short Minute;
            public short Second;
            public short Milliseconds;
        }

    }
}
