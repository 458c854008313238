/*
 * Sends the attarolas and kitarolas requests of the handheld client to the server and turns the
 * replies into model objects or status strings. Each public method follows one pattern. It opens
 * the load window with Program.createLoadWindow, builds a {"TYPE":...,"DATA":{...}} JSON packet by
 * string concatenation, sends it through createAndSendRequest, closes the load window and then
 * sorts the reply. JSON replies are matched with JSONHelper.getTYPE against the expected TYPE and
 * deserialized by Newtonsoft.Json into wrapper models. Plain-text replies are compared against
 * "OK", "NEM" or the "IGEN:" prefix. The methods share no fields, so each call stands alone and
 * they can be called in any order.
 */
using GalbeTro.raktar.attarolas.models;
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.raktar.kitarolas.vonalkodtipus.models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro
{
    internal partial class ProgramCommunication : RemoteCommunication
    {
        /* ATTAROLAS - GETS */

        public AttarolasTarhely attarolasGetTermekTarhely(string vonalkod, bool kiveszMod, bool beteszMod)
        {
            // Looks up an AttarolasTarhely for a scanned vonalkod. The load window opened here
            // covers the createAndSendRequest call and is closed before each of the returns below.
            Program.createLoadWindow();

            string TYPE = "";

            // The choice of request TYPE depends on kiveszMod: true sends
            // ATTAROLAS_GET_KIVESZ_TERMEK_TARHELY, false sends the BETESZ variant. The same TYPE
            // string is reused below to check the reply.
            if (kiveszMod)
            {
                TYPE = "ATTAROLAS_GET_KIVESZ_TERMEK_TARHELY";
            }
            else
            {
                TYPE = "ATTAROLAS_GET_BETESZ_TERMEK_TARHELY";
            }

            // For vonalkod "123" with kiveszMod true, the packet is
            // {"TYPE":"ATTAROLAS_GET_KIVESZ_TERMEK_TARHELY","DATA":{"vonalkod":"123"}}. The value
            // goes through escapeJsonValue because it is spliced between quotes in a hand-built
            // string, where a raw quote or backslash would break the JSON.
            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";

            string result = createAndSendRequest(packet);

            // Null and empty replies both count as no answer: warning beep, close the window,
            // return null. The || short-circuit ensures Length is only read on a non-null string.
            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The reply is accepted only when its TYPE echoes the request's TYPE. Any other TYPE,
            // such as an error reply, gets a warning beep and null.
            if (JSONHelper.getTYPE(result).Equals(TYPE))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                // In this wrapper, DATA is a list of locations, not a single object.
                AttarolasTarhelyWrapperModel wrapper = JsonConvert.DeserializeObject<AttarolasTarhelyWrapperModel>(result);

                // An empty list shows a message box and returns null. Otherwise only the first
                // entry is returned. For example, a reply with three matching locations yields
                // DATA[0] and the other two are dropped.
                if(wrapper.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs ilyen tárhely");

                    return null;
                }

                return wrapper.DATA[0];
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Fetches the AttarolasTermek for a barcode. The server may answer with one of two extra
        /// TYPEs besides the expected one. Each of those produces its own message box and null,
        /// without a beep, so the caller cannot tell them apart from a missing reply by the return
        /// value alone.
        /// </summary>
        public AttarolasTermek attarolasGetTermek(string vonalkod, bool kiveszMod, bool beteszMod)
        {
            Program.createLoadWindow();

            string TYPE = "";
            string TYPE_NEM_TALALHATO_A_TERMEK = "";
            string TYPE_NINCS_RAKALAPON_A_TERMEK = "";

            // All three TYPE names are picked together from kiveszMod, so the reply comparisons
            // below always belong to the same mode as the request.
            if (kiveszMod)
            {
                TYPE = "ATTAROLAS_GET_KIVESZ_TERMEK";
                TYPE_NEM_TALALHATO_A_TERMEK = "ATTAROLAS_GET_KIVESZ_TERMEK_NEM_TALALHATO_A_TERMEK";
                TYPE_NINCS_RAKALAPON_A_TERMEK = "ATTAROLAS_GET_KIVESZ_TERMEK_NINCS_RAKALAPON_A_TERMEK";
            }
            else
            {
                TYPE = "ATTAROLAS_GET_BETESZ_TERMEK";
                TYPE_NEM_TALALHATO_A_TERMEK = "ATTAROLAS_GET_BETESZ_TERMEK_NEM_TALALHATO_A_TERMEK";
                TYPE_NINCS_RAKALAPON_A_TERMEK = "ATTAROLAS_GET_BETESZ_TERMEK_NINCS_RAKALAPON_A_TERMEK";
            }

            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The two specific failure TYPEs are checked before the success TYPE. getTYPE is
            // called again in each branch rather than cached.
            if (JSONHelper.getTYPE(result).Equals(TYPE_NEM_TALALHATO_A_TERMEK))
            {
                MessageBox.Show("Nem található a termék!");

                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE_NINCS_RAKALAPON_A_TERMEK))
            {
                MessageBox.Show("Termék nincs a raklapon!");

                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                // Unlike the tarhely lookup, this wrapper's DATA is a single AttarolasTermek,
                // returned directly.
                AttarolasTermekWrapperModel wrapper = JsonConvert.DeserializeObject<AttarolasTermekWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Same flow as attarolasGetTermek, with pdakId added to DATA. The _BY_PDAKID TYPE names
        /// are used for both the request and the three recognised replies; in the failure names the
        /// suffix comes after the whole base name.
        /// </summary>
        public AttarolasTermek attarolasGetTermekByPdakid(string vonalkod, bool kiveszMod, bool beteszMod, string pdakId)
        {
            Program.createLoadWindow();

            string TYPE = "";
            string TYPE_NEM_TALALHATO_A_TERMEK = "";
            string TYPE_NINCS_RAKALAPON_A_TERMEK = "";

            if (kiveszMod)
            {
                TYPE = "ATTAROLAS_GET_KIVESZ_TERMEK_BY_PDAKID";
                TYPE_NEM_TALALHATO_A_TERMEK = "ATTAROLAS_GET_KIVESZ_TERMEK_NEM_TALALHATO_A_TERMEK_BY_PDAKID";
                TYPE_NINCS_RAKALAPON_A_TERMEK = "ATTAROLAS_GET_KIVESZ_TERMEK_NINCS_RAKALAPON_A_TERMEK_BY_PDAKID";
            }
            else
            {
                TYPE = "ATTAROLAS_GET_BETESZ_TERMEK_BY_PDAKID";
                TYPE_NEM_TALALHATO_A_TERMEK = "ATTAROLAS_GET_BETESZ_TERMEK_NEM_TALALHATO_A_TERMEK_BY_PDAKID";
                TYPE_NINCS_RAKALAPON_A_TERMEK = "ATTAROLAS_GET_BETESZ_TERMEK_NINCS_RAKALAPON_A_TERMEK_BY_PDAKID";
            }

            // Example: vonalkod "123", pdakId "7", kiveszMod false give DATA
            // {"vonalkod":"123","pdakId":"7"} under TYPE ATTAROLAS_GET_BETESZ_TERMEK_BY_PDAKID.
            // Both values are escaped separately.
            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"pdakId\":\"" + escapeJsonValue(pdakId) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(result).Equals(TYPE_NEM_TALALHATO_A_TERMEK))
            {
                MessageBox.Show("Nem található a termék!");

                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE_NINCS_RAKALAPON_A_TERMEK))
            {
                MessageBox.Show("Termék nincs a raklapon!");

                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                AttarolasTermekWrapperModel wrapper = JsonConvert.DeserializeObject<AttarolasTermekWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }


        /// <summary>
        /// Asks the server about gongyoleg for a cikkszam and mennyiseg, both sent as strings. The
        /// reply is plain text, not JSON, so it is returned as-is when it has one of the two
        /// accepted forms.
        /// </summary>
        public string attarolasKiveszVanGongyoleg(string cikkszam, string mennyiseg)
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"ATTAROLAS_KIVESZ_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"mennyiseg\":\"" + escapeJsonValue(mennyiseg) + "\"}}";

            string result = createAndSendRequest(packet);

            // Only null counts as no reply here. An empty string passes this check and then fails
            // the test below, which shows the error message box and returns null.
            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The accepted replies are anything starting with "IGEN:" (for example "IGEN:2",
            // returned whole so the caller can read what follows the colon) or exactly "NEM". Both
            // comparisons are case-sensitive, so "nem" or " NEM" ends in the error message box. No
            // beep is played on either path.
            if (result.StartsWith("IGEN:") || result.Equals("NEM"))
            {
                return result;
            }
            else
            {
                MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");

                return null;
            }
        }

        /// <summary>
        /// Same as attarolasKiveszVanGongyoleg except for the TYPE ATTAROLAS_BETESZ_VAN_GONGYOLEG.
        /// Replies are accepted and rejected by the same rules.
        /// </summary>
        public string attarolasBeteszVanGongyoleg(string cikkszam, string mennyiseg)
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"ATTAROLAS_BETESZ_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"mennyiseg\":\"" + escapeJsonValue(mennyiseg) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            if (result.StartsWith("IGEN:") || result.Equals("NEM"))
            {
                return result;
            }
            else
            {
                MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");

                return null;
            }
        }

        /// <summary>
        /// Saves an attarolas step. The return values are null when no reply arrived, "" when the
        /// server answered exactly "OK", and otherwise the server's own text, which the caller can
        /// show as the error.
        /// </summary>
        public string attarolasSaveTermek(string ertek, string szavatossagiNap, string cikkszam, string tarhelyId, bool kiveszMod, bool beteszMod, bool kellGongyoleg)
        {
            Program.createLoadWindow();

            string TYPE = "";

            // kiveszMod picks between ATTAROLAS_SAVE_KIVESZ_TERMEK and
            // ATTAROLAS_SAVE_BETESZ_TERMEK. Nothing else in the packet depends on the mode.
            if (kiveszMod)
            {
                TYPE = "ATTAROLAS_SAVE_KIVESZ_TERMEK";
            }
            else
            {
                TYPE = "ATTAROLAS_SAVE_BETESZ_TERMEK";
            }

            // The string fields are escaped, but kellGongyoleg is concatenated as a bool. C#
            // renders it as "True" or "False" with a capital letter, so the server receives
            // "kellGongyoleg":"True" as a quoted string.
            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) + "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) + "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"tarhelyId\":\"" + escapeJsonValue(tarhelyId) + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // Success requires an exact match, so "ok" or "OK" followed by a newline comes back as
            // error text with a warning beep.
            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }

        /// <summary>
        /// Sends the same TYPE values and fields as attarolasSaveTermek plus a trailing escaped
        /// kitarMode field. Replies are interpreted identically: null, "" or the server's text.
        /// </summary>
        public string attarolasSaveTermek2(string ertek, string szavatossagiNap, string cikkszam, string tarhelyId, bool kiveszMod, bool beteszMod, bool kellGongyoleg, string kitarMode)
        {
            Program.createLoadWindow();

            string TYPE = "";

            if (kiveszMod)
            {
                TYPE = "ATTAROLAS_SAVE_KIVESZ_TERMEK";
            }
            else
            {
                TYPE = "ATTAROLAS_SAVE_BETESZ_TERMEK";
            }

            // The field order matches attarolasSaveTermek, with kitarMode appended last.
            // kellGongyoleg again becomes "True" or "False".
            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) + "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) + "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"tarhelyId\":\"" + escapeJsonValue(tarhelyId) + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }

        /* KITAROLAS - GETS */

        public string kitarolasSetUjVonalkod(string vonalkod, string cikkszam, string vonalkodTipus)
        {
            // Sends vonalkod, cikkszam and vonalkodTipus under KITAROLAS_SET_UJ_VONALKOD. It
            // follows the same null / "" on "OK" / server text convention as the save methods.
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"KITAROLAS_SET_UJ_VONALKOD\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"vonalkodTipus\":\"" + escapeJsonValue(vonalkodTipus) + "\"}}";

            string result = createAndSendRequest(packet);

            // As with the other plain-text calls, only null is treated as no reply. An empty
            // string is returned as an error text with a warning beep.
            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }

        /// <summary>
        /// Loads the list of VonalkodTipus values. The request carries no parameters, so DATA is
        /// sent as an empty object.
        /// </summary>
        public List<VonalkodTipus> getKitarolasVonalkodTipus()
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"KITAROLAS_GET_VONALKOD_TIPUS\",\"DATA\":{}}";

            string result = createAndSendRequest(packet);

            // A null or empty reply returns null rather than an empty list, so callers must test
            // for null before iterating.
            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The reply TYPE must equal the request TYPE. The deserialized wrapper's DATA list is
            // returned as it is.
            if (JSONHelper.getTYPE(result).Equals("KITAROLAS_GET_VONALKOD_TIPUS"))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                VonalkodTipusWrapperModel wrapper = JsonConvert.DeserializeObject<VonalkodTipusWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Requests the TarhelyModel list for a cikkId in the given kitarMode, using TYPE
        /// KITAROLAS_GET_MASIK_TARHELY.
        /// </summary>
        public List<TarhelyModel> getKitarolasTarhelyek(string cikkId, string kitarMode)
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"KITAROLAS_GET_MASIK_TARHELY\",\"DATA\":{\"cikkId\":\"" + escapeJsonValue(cikkId) + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // Only a reply echoing KITAROLAS_GET_MASIK_TARHELY is deserialized. Any other TYPE
            // returns null with a warning beep.
            if (JSONHelper.getTYPE(result).Equals("KITAROLAS_GET_MASIK_TARHELY"))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                TarhelyWrapperModel wrapper = JsonConvert.DeserializeObject<TarhelyWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Loads the Tura list for kitarolas. The request and the reply check both use the
        /// GET_KITAROLAS_TURALISTA constant, so they stay in step if the constant changes.
        /// </summary>
        public List<Tura> getKitarolasTuralista()
        {
            Program.createLoadWindow();

            //PDA Oldalon csak a típust küldjük, vállalatot, telephelyet nem
            string packet = "{\"TYPE\":\"" + ProgramCommunication.GET_KITAROLAS_TURALISTA + "\"}";

            // The packet has only a TYPE key and no DATA object.
            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // On a matching TYPE, the TuraWrapperModel's DATA list is returned. A mismatch returns
            // null.
            if (JSONHelper.getTYPE(result).Equals(ProgramCommunication.GET_KITAROLAS_TURALISTA))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                TuraWrapperModel wrapper = JsonConvert.DeserializeObject<TuraWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }


        /// <summary>
        /// Loads a Tura list with kitarMode in DATA. The request writes the TYPE as a literal
        /// string. The reply is checked against the GET_KITAROLAS_TURALISTA constant and read into
        /// the same TuraWrapperModel as getKitarolasTuralista.
        /// </summary>
        public List<Tura> getLetarolasTuralista(string kitarMode)
        {
            Program.createLoadWindow();

            //PDA oldalon a vállalatot, telephelyet nem küldjük.
            string packet = "{\"TYPE\":\"GET_KITAROLAS_TURALISTA\",\"DATA\":{\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // A reply whose TYPE differs from the constant gets a warning beep and null.
            if (JSONHelper.getTYPE(result).Equals(ProgramCommunication.GET_KITAROLAS_TURALISTA))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                TuraWrapperModel wrapper = JsonConvert.DeserializeObject<TuraWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Loads the TarhelyCsoportModel list for a turaSzam and kitarMode. Here the load window is
        /// closed straight after the request, before the reply is examined, and the later
        /// removeLoadWindow calls repeat that step.
        /// </summary>
        public List<TarhelyCsoportModel> getKitarolasTuraTarhelyCsoport(string turaSzam, string kitarMode)
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"KITAROLAS_TURALISTA_GET_TARHELY_CSOPORT\",\"DATA\":{\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";

            string result = createAndSendRequest(packet);

            Program.removeLoadWindow();

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The TYPE compared here is the same literal that was sent in the packet.
            if (JSONHelper.getTYPE(result).Equals("KITAROLAS_TURALISTA_GET_TARHELY_CSOPORT"))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                TarhelyCsoportModelWrapperModel wrapper = JsonConvert.DeserializeObject<TarhelyCsoportModelWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Loads the items of a tura. Unlike the other list getters, it returns the whole
        /// KitarolasTuraTetelWrapperModel rather than only its DATA, so the caller gets every field
        /// the wrapper deserializes.
        /// </summary>
        public KitarolasTuraTetelWrapperModel getKitarolasTuraTetelek(string turaSzam, int tarhelyCsoportId, int keszletFigyeles, int kiszedettek, string kitarMode, string raklapId)
        {
            Program.createLoadWindow();
            // The int parameters are concatenated without escaping and end up as quoted strings.
            // For example, tarhelyCsoportId 12, keszletFigyeles 1 and kiszedettek 0 become
            // "tarhelyCsoportId":"12","keszletFigyeles":"1","kiszedettek":"0". The TYPE comes from
            // the KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA constant.
            string packet = "{\"TYPE\":\"" + KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA + "\",\"DATA\":{\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"tarhelyCsoportId\":\"" + tarhelyCsoportId + "\",\"keszletFigyeles\":\"" + keszletFigyeles + "\",\"kiszedettek\":\"" + kiszedettek + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"raklapId\":\"" + escapeJsonValue(raklapId) + "\"}}";

            string result = createAndSendRequest(packet);

            Program.removeLoadWindow();

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The same constant is used to check the reply, so the request and the check cannot
            // drift apart.
            if (JSONHelper.getTYPE(result).Equals(KITAROLAS_TURALISTA_GET_TETELEK_LISTAJA))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                KitarolasTuraTetelWrapperModel wrapper = JsonConvert.DeserializeObject<KitarolasTuraTetelWrapperModel>(result);

                return wrapper;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }
        
        /// <summary>
        /// Reports a tura as finished for turaSzam, kitarMode and raklapId under TYPE
        /// KITAROLAS_KESZ. It returns null with no reply, "" on exact "OK", and otherwise the
        /// server's text.
        /// </summary>
        public string kitarolasKesz(string turaSzam, string kitarMode, string raklapId)
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"KITAROLAS_KESZ\",\"DATA\":{\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"raklapId\":\"" + escapeJsonValue(raklapId) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }

        /// <summary>
        /// Looks up a KitarolasTermek by barcode within a tura. The TYPE is fixed rather than
        /// chosen by mode, and tarhelyVk, kitarMode and gongyolegMode all go into DATA.
        /// </summary>
        public KitarolasTermek kitarolasGetTermek(string vonalkod, string turaSzam, bool isNew, string tarhelyVk, string kitarMode, string gongyolegMode)
        {
            Program.createLoadWindow();

            string TYPE = "";

            TYPE = "KITAROLAS_GET_TERMEK";

            string TYPE_NEM_TALALHATO_A_TERMEK = "KITAROLAS_GET_TERMEK_NEM_TALALHATO_A_TERMEK";
            string TYPE_NINCS_RAKALAPON_A_TERMEK = "KITAROLAS_GET_TERMEK_NINCS_RAKALAPON_A_TERMEK";

            // isNew is sent as lowercase "true" or "false", unlike the bool kellGongyoleg in the
            // save packets, which C# renders as "True" or "False".
            string kell = isNew?"true":"false";

            // Example: vonalkod "123", turaSzam "T1", isNew false give DATA fields tarhelyVk,
            // vonalkod "123", turaSzam "T1", isNew "false", then kitarMode and gongyolegMode, in
            // that order.
            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"tarhelyVk\":\"" + escapeJsonValue(tarhelyVk) + "\",\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"isNew\":\"" + kell + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"gongyolegMode\":\"" + escapeJsonValue(gongyolegMode) + "\"}}";

            string result = createAndSendRequest(packet);
            
            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // A not-found reply returns a new KitarolasTermek with cikkszam "-1" instead of null.
            // A caller can therefore separate not-found (cikkszam "-1") from the other failures
            // below, which return null.
            if (JSONHelper.getTYPE(result).Equals(TYPE_NEM_TALALHATO_A_TERMEK))
            {
                MessageBox.Show("Nem található a termék!");

                KitarolasTermek fakeTermek = new KitarolasTermek();

                fakeTermek.cikkszam = "-1";

                return fakeTermek;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE_NINCS_RAKALAPON_A_TERMEK))
            {
                MessageBox.Show("Termék nincs a raklapon!");

                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                // On success, the wrapper's single DATA object is returned.
                KitarolasTermekWrapperModel wrapper = JsonConvert.DeserializeObject<KitarolasTermekWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Same flow as kitarolasGetTermek, with pdakId added to DATA and the _BY_PDAKID TYPE
        /// names. A not-found reply likewise returns a KitarolasTermek whose cikkszam is "-1".
        /// </summary>
        public KitarolasTermek kitarolasGetTermekByPdakid(string vonalkod, string turaSzam, bool isNew, string pdakId, string tarhelyVk, string kitarMode, string gongyolegMode)
        {
            Program.createLoadWindow();

            string TYPE = "";

            TYPE = "KITAROLAS_GET_TERMEK_BY_PDAKID";

            string TYPE_NEM_TALALHATO_A_TERMEK = "KITAROLAS_GET_TERMEK_NEM_TALALHATO_A_TERMEK_BY_PDAKID";
            string TYPE_NINCS_RAKALAPON_A_TERMEK = "KITAROLAS_GET_TERMEK_NINCS_RAKALAPON_A_TERMEK_BY_PDAKID";

            string kell = isNew ? "true" : "false";

            // pdakId sits between isNew and kitarMode in DATA. isNew is again sent as lowercase
            // "true" or "false".
            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"tarhelyVk\":\"" + escapeJsonValue(tarhelyVk) + "\",\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"isNew\":\"" + kell + "\",\"pdakId\":\"" + escapeJsonValue(pdakId) + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"gongyolegMode\":\"" + escapeJsonValue(gongyolegMode) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The not-found check comes first, so its placeholder object is returned before the
            // success TYPE is even tested.
            if (JSONHelper.getTYPE(result).Equals(TYPE_NEM_TALALHATO_A_TERMEK))
            {
                MessageBox.Show("Nem található a termék!");

                KitarolasTermek fakeTermek = new KitarolasTermek();

                fakeTermek.cikkszam = "-1";

                return fakeTermek;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE_NINCS_RAKALAPON_A_TERMEK))
            {
                MessageBox.Show("Termék nincs a raklapon!");

                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(TYPE))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                KitarolasTermekWrapperModel wrapper = JsonConvert.DeserializeObject<KitarolasTermekWrapperModel>(result);

                return wrapper.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Same flow as attarolasGetTermekTarhely, but it uses the fixed TYPE
        /// KITAROLAS_GET_TERMEK_TARHELY, adds kitarMode to DATA and reads the reply into the same
        /// AttarolasTarhelyWrapperModel.
        /// </summary>
        public AttarolasTarhely kitarolasGetTermekTarhely(string vonalkod, string kitarMode)
        {
            Program.createLoadWindow();

            string TYPE = "";

            TYPE = "KITAROLAS_GET_TERMEK_TARHELY";

            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null || result.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // A matching TYPE leads to the list handling below. Any other TYPE gets a warning beep
            // and null.
            if (JSONHelper.getTYPE(result).Equals(TYPE))
            {
                SoundBeep.getInstance().beepQuestion();

                Program.removeLoadWindow();

                AttarolasTarhelyWrapperModel wrapper = JsonConvert.DeserializeObject<AttarolasTarhelyWrapperModel>(result);

                // If the list is empty, a message box is shown and null is returned. Otherwise
                // only the first location is returned, whatever the list length.
                if (wrapper.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs ilyen tárhely");

                    return null;
                }

                return wrapper.DATA[0];
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return null;
            }
        }

        /// <summary>
        /// Same plain-text check as the attarolas gongyoleg calls, with kitarMode added to DATA. An
        /// "IGEN:" prefix or exactly "NEM" is returned as-is; anything else, including an empty
        /// string, shows the error message box and returns null.
        /// </summary>
        public string kitarolasVanGongyoleg(string cikkszam, string mennyiseg, string kitarMode)
        {
            Program.createLoadWindow();

            string packet = "{\"TYPE\":\"KITAROLAS_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"mennyiseg\":\"" + escapeJsonValue(mennyiseg) + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";

            string result = createAndSendRequest(packet);

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            if (result.StartsWith("IGEN:") || result.Equals("NEM"))
            {
                return result;
            }
            else
            {
                MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");

                return null;
            }
        }

        /// <summary>
        /// Sends the same fields as kitarolasSaveTermek, in the same order, under TYPE
        /// KITAROLAS_SAVE_TERMEK_CHECK. It interprets the reply the same way: null, "" on "OK",
        /// otherwise the server's text.
        /// </summary>
        public string kitarolasSaveTermekCheck(string ertek, string szavatossagiNap, string cikkszam, string tarhelyId, string turaSzam, bool kellGongyoleg, string kitarMode, string raklapId)
        {
            Program.createLoadWindow();

            string TYPE = "";

            TYPE = "KITAROLAS_SAVE_TERMEK_CHECK";

            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) + "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) + "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"tarhelyId\":\"" + escapeJsonValue(tarhelyId) + "\",\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"raklapId\":\"" + escapeJsonValue(raklapId) + "\"}}";

            string result = createAndSendRequest(packet);

            Program.removeLoadWindow();

            // Only null is treated as no reply. Any non-null text, including an empty string, goes
            // on to the "OK" comparison.
            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // An exact "OK" gives "" and a question beep. Any other text is handed back for the
            // caller to show.
            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }

        /// <summary>
        /// Saves a kitarolas item with ertek, szavatossagiNap, cikkszam, tarhelyId, turaSzam,
        /// kellGongyoleg, kitarMode and raklapId. kellGongyoleg is concatenated as "True" or
        /// "False".
        /// </summary>
        public string kitarolasSaveTermek(string ertek, string szavatossagiNap, string cikkszam, string tarhelyId, string turaSzam, bool kellGongyoleg, string kitarMode, string raklapId)
        {
            Program.createLoadWindow();

            string TYPE = "";

            TYPE = "KITAROLAS_SAVE_TERMEK";

            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) + "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) + "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"tarhelyId\":\"" + escapeJsonValue(tarhelyId) + "\",\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"raklapId\":\"" + escapeJsonValue(raklapId) + "\"}}";

            string result = createAndSendRequest(packet);

            Program.removeLoadWindow();

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The return value is "" for exact "OK", null when nothing came back, and otherwise
            // the server's message.
            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }

        /// <summary>
        /// Sends the same KITAROLAS_SAVE_TERMEK packet as kitarolasSaveTermek but reads the reply
        /// in two ways. The return type is object, so the caller must check at runtime whether it
        /// got the wrapper's DATA or a string.
        /// </summary>
        public object kitarolasSaveTermekFrissites(string ertek, string szavatossagiNap, string cikkszam, string tarhelyId, string turaSzam, bool kellGongyoleg, string kitarMode, string raklapId)
        {
            Program.createLoadWindow();

            string TYPE = "";

            TYPE = "KITAROLAS_SAVE_TERMEK";

            string packet = "{\"TYPE\":\"" + TYPE + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) + "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) + "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) + "\",\"tarhelyId\":\"" + escapeJsonValue(tarhelyId) + "\",\"turaSzam\":\"" + escapeJsonValue(turaSzam) + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\",\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\",\"raklapId\":\"" + escapeJsonValue(raklapId) + "\"}}";

            string result = createAndSendRequest(packet);

            Program.removeLoadWindow();

            if (result == null)
            {
                SoundBeep.getInstance().beepWarning();

                Program.removeLoadWindow();

                return null;
            }

            Program.removeLoadWindow();

            // The try wraps both getTYPE and the deserialization. If either throws, the method
            // returns the KTR1 error text with the raw reply appended, for example "Hiba a
            // visszatérő adatokban[hibakód: KTR1]: " followed by the full reply.
            try
            {
                // A JSON reply echoing KITAROLAS_SAVE_TERMEK returns the
                // KitarolasFrissitesWrapperModel's DATA. A JSON reply with another TYPE does not
                // return here and falls through to the plain-text check below.
                if (JSONHelper.getTYPE(result).Equals(TYPE))
                {
                    SoundBeep.getInstance().beepQuestion();

                    Program.removeLoadWindow();

                    KitarolasFrissitesWrapperModel wrapper = JsonConvert.DeserializeObject<KitarolasFrissitesWrapperModel>(result);

                    return wrapper.DATA;
                }
            } catch(Exception)
            {
                return "Hiba a visszatérő adatokban[hibakód: KTR1]: " + result;
            }

            // A reply that reaches this point is handled like kitarolasSaveTermek's: exact "OK"
            // gives "" with a question beep, and anything else is returned as text with a warning
            // beep.
            if (result.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();

                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();

                return result;
            }
        }
    }

}
