/*
 * Sends JSON requests to the remote server and turns the replies into model lists, status strings
 * or shared fields for the calling forms. Nearly every method follows the same path: it shows the
 * load window and builds a request whose TYPE names the operation and whose DATA holds string
 * fields passed through escapeJsonValue. It then calls createAndSendRequest, removes the load
 * window, compares the reply TYPE from JSONHelper.getTYPE with the expected values and
 * deserializes the matching wrapper model. Some results land in shared state rather than in the
 * return value: RakaValasztoMSG and the RakatVonalkodokModel1 pair after the pallet saves, and the
 * static dakomRakatRakatkesz_id and DekomissioTobbletRakatok.dekom_mode after the lookups, so
 * callers must read them after the call returns. Several methods also show MessageBox dialogs and
 * choose their return value from the user's answer.
 */
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;
using GalbeTro.automatikus_raktar.Leltár;
using GalbeTro.automatikus_raktar.Leltár.Models;
using GalbeTro.Bevetelezes.Szallitoi.models;
using GalbeTro.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        /// <summary>
        /// Makes a string fit to splice between the double quotes of a hand-built JSON request.
        /// JsonConvert.ToString returns a complete JSON string literal, quotes included, and the
        /// outer two characters are then cut off. For the input a"b it yields "a\"b", and the
        /// method returns a\"b. Without this step, a quote or backslash in scanned or typed input
        /// would end the JSON string early and corrupt the request.
        /// </summary>
        private static string escapeJsonValue(string value)
        {
            if (value == null)
            {
                // A null argument is sent as an empty JSON string field.
                return "";
            }

            string quoted = JsonConvert.ToString(value);
            // The literal always carries its two surrounding quotes, so Length is at least 2. An
            // empty input gives Substring(1, 0), which is an empty string.
            return quoted.Substring(1, quoted.Length - 2);
        }

        //1. Rakat választas nyomtatás
        public List<GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasModel> EFVsendPrintRakat()
        {
            Program.createLoadWindow();

            // The request has only a TYPE, taken from the PRINT_RAKAT constant, and no DATA
            // object.
            string data = "{\"TYPE\":\"" + ProgramCommunication.PRINT_RAKAT + "\"}";
            string response = createAndSendRequest(data);

            // The load window is removed before the reply is checked, so it is gone on the null
            // path as well.
            Program.removeLoadWindow();
            // The PRINT_RAKAT_OK reply carries the labels to send to the printer; any other reply gives null.
            if (!JSONHelper.getTYPE(response).Equals("PRINT_RAKAT_OK"))
                return null;
            // Only the DATA list of the wrapper reaches the caller.
            return JsonConvert.DeserializeObject<GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasWrapperModel>(response).DATA;
        }

        //1. Rakat választás Not OK
        public void EFVgetRakatValasztoSaveNotOk(string cikk, string menny, string sarzs)
        {
            // The not-OK save sends failed as the fixed value "1", escaped like every other field.
            string failed = "1";
            // RakaValasztoMSG is cleared before the request, so a caller that reads it afterwards
            // never sees the outcome of an earlier call.
            RakaValasztoMSG = "";

            Program.createLoadWindow();

            // All four values, the quantity included, are sent as JSON strings rather than
            // numbers.
            string data = "{\"TYPE\":\"SAVE_WM_INSP_RAKAT_NOT_OK\",\"DATA\":{\"failed\":\"" + escapeJsonValue(failed) + "\",\"cikk\":\"" + escapeJsonValue(cikk) + "\",\"menny\":\"" + escapeJsonValue(menny) + "\",\"sarzs\":\"" + escapeJsonValue(sarzs) + "\"}}";

            string response = createAndSendRequest(data);
            // This check runs before getTYPE, so an empty reply never reaches the TYPE parser.
            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return;
            }

            // RakaValasztoMSG is set only for these two reply types. For any other reply,
            // including an empty one, it stays empty, as cleared above.
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_OK"))
            {
                RakaValasztoMSG = "SAVE_WM_INSP_OK";
                Program.removeLoadWindow();
            }

            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_PRINT"))
            {
                RakaValasztoMSG = "SAVE_WM_INSP_PRINT";
                Program.removeLoadWindow();
            }
            Program.removeLoadWindow();
        }

        //1. Rakat választás OK van mit nyomtatni
        public void EFVgetRakatValasztoSaveOk(string rakat_id, string cikk, string menny, string sarzs)
        {
            // Only the status string is reset here. RakatVonalkodokModel1 and
            // RakatVonalkodokModel1MSG keep the values of an earlier call unless this reply is
            // SAVE_WM_INSP_OK.
            RakaValasztoMSG = "";
            Program.createLoadWindow();

            // rakat_id is sent under the key succed, in the place where the not-OK save sends
            // failed. The other three fields match that request.
            string data = "{\"TYPE\":\"SAVE_WM_INSP_RAKAT_OK\",\"DATA\":{\"succed\":\"" + escapeJsonValue(rakat_id) + "\",\"cikk\":\"" + escapeJsonValue(cikk) + "\",\"menny\":\"" + escapeJsonValue(menny) + "\",\"sarzs\":\"" + escapeJsonValue(sarzs) + "\"}}";

            string response = createAndSendRequest(data);
            // On an empty reply RakaValasztoMSG stays empty and the RakatVonalkodokModel1 fields
            // are left as they were.
            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return;
            }

            // Only this reply is read for data. The method returns nothing, so its DATA and MSG
            // are stored in the shared RakatVonalkodokModel1 and RakatVonalkodokModel1MSG fields
            // for the caller to pick up after checking RakaValasztoMSG.
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_OK"))
            {
                RakaValasztoMSG = "SAVE_WM_INSP_OK";
                RAkatVonalkodokWrapperModel list = JsonConvert.DeserializeObject<RAkatVonalkodokWrapperModel>(response);
                RakatVonalkodokModel1 = list.DATA;
                RakatVonalkodokModel1MSG = list.MSG;

                Program.removeLoadWindow();
            }

            // SAVE_WM_INSP_PRINT only sets the status string, and nothing else is read from this
            // reply.
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_PRINT"))
            {
                RakaValasztoMSG = "SAVE_WM_INSP_PRINT";

                Program.removeLoadWindow();
            }
            Program.removeLoadWindow();
        }

        //2. Tartóvonalkódok
        public List<EFVRakatValasztasRakatGongyolegModel> getEFVTermekAdatRakatGongyolegek(string rakat)
        {
            Program.createLoadWindow();

            // Sends one rakat value. On success the reply TYPE echoes the request TYPE.
            string data = "{\"TYPE\":\"WM_GET_INSP_RAKAT_GONGY\",\"DATA\":{\"rakat\":\"" + escapeJsonValue(rakat) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Any other reply TYPE yields null, the same as an empty reply, so callers cannot tell
            // the two cases apart from the return value.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_INSP_RAKAT_GONGY"))
            {
                Program.removeLoadWindow();
                EFVRakatValasztasRakatGongyolegWrapperModel list = JsonConvert.DeserializeObject<EFVRakatValasztasRakatGongyolegWrapperModel>(response);
                return list.DATA;
            }

            return null;
        }

        public void saveEFVTermekAdatRakatGongyolegek(string gongyoleg_array, string rakat)
        {
            Program.createLoadWindow();

            // gongyoleg_array travels as one escaped JSON string, not as a JSON array. Whatever
            // the caller passes, serialized JSON included, arrives at the server as a single
            // string value.
            string data = "{\"TYPE\":\"WM_INSP_RAKAT_GONGY_SAVE\",\"DATA\":{\"gongyoleg_array\":\"" + escapeJsonValue(gongyoleg_array) + "\",\"rakat\":\"" + escapeJsonValue(rakat) + "\"}}";

            string response = createAndSendRequest(data);

            Program.removeLoadWindow();
        }

        //gep kijelentkeztetes
        public void kijelentkezesEszkozrolAutRakt()
        {
            Program.createLoadWindow();

            // The request has no DATA object, and the load window is removed whatever the reply.
            string data = "{\"TYPE\":\"SET_ESZKOZ_CLEAR\"}";
            string response = createAndSendRequest(data);

            Program.removeLoadWindow();
        }

        //LELTÁR
        //poz kiválasztása
        public List<RakatPozKivalasztasModel> getRakatPozKivalasztas(string mode, string mind)
        {
            Program.createLoadWindow();

            // The mind parameter is sent under the JSON key all.
            string data = "{\"TYPE\":\"WM_GET_LELTAR_RAKAT_LIST\",\"DATA\":{\"mode\":\"" + escapeJsonValue(mode) + "\",\"all\":\"" + escapeJsonValue(mind) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            // Only a reply whose TYPE equals the request TYPE is deserialized. Any other reply
            // gives null.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_LELTAR_RAKAT_LIST"))
            {
                Program.removeLoadWindow();
                RakatPozKivalasztasWrapperModel list = JsonConvert.DeserializeObject<RakatPozKivalasztasWrapperModel>(response);
                return list.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }

        //vk kereses
        public string RakatPozKivalasztasVkSearch(string vonalkod, string mode, string all)
        {
            Program.createLoadWindow();

            // The result is "OK", "NOK" or null. VK_OK gives "OK", VK_ERROR gives "NOK" after
            // showing the server message, and VK_NOTOK gives whatever the user picks in a Yes/No
            // dialog.
            string data = "{\"TYPE\":\"WM_GET_LELTAR_RAKAT_LIST_VK\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\",\"all\":\"" + escapeJsonValue(all) + "\"}}";
            string response = createAndSendRequest(data);
            // retur stays null only when the reply TYPE matches none of the three expected values.
            string retur = null;
            if (JSONHelper.getTYPE(response).Equals("WM_GET_LELTAR_RAKAT_LIST_VK_OK"))
            {
                Program.removeLoadWindow();
                retur = "OK";
            }
            else
            {
                // For NOTOK the server MSG is put to the user as a question, and answering Yes
                // turns the reply into "OK" for the caller.
                if (JSONHelper.getTYPE(response).Equals("WM_GET_LELTAR_RAKAT_LIST_VK_NOTOK"))
                {
                    MSGModel list = JsonConvert.DeserializeObject<MSGModel>(response);

                    // The load window stays up while this modal dialog waits. It is removed only
                    // after the user answers.
                    DialogResult result = MessageBox.Show(list.MSG, "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.Yes)
                    {
                        Program.removeLoadWindow();
                        retur = "OK";
                    }
                    else
                    {
                        Program.removeLoadWindow();
                        retur = "NOK";
                    }
                }
                else if (JSONHelper.getTYPE(response).Equals("WM_GET_LELTAR_RAKAT_LIST_VK_ERROR"))
                {
                    // Here the load window is removed before the message box appears, unlike the
                    // NOTOK branch.
                    Program.removeLoadWindow();
                    MSGModel list = JsonConvert.DeserializeObject<MSGModel>(response);
                    MessageBox.Show(list.MSG);
                    retur = "NOK";
                }
                else
                {
                    Program.removeLoadWindow();
                }
            }

            return retur;
        }

        //POZ kiválasztas
        public List<LeltarPozKivalasztasModel> getLeltarPozKivalasztas(string rakat_id, string mode, string mode2)
        {
            Program.createLoadWindow();

            // Only rakat_id goes into the DATA object.
            string data = "{\"TYPE\":\"GET_WM_LELTAR_TH_LIST\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            // The reply TYPE must echo the request TYPE for the list to be returned. Otherwise the
            // result is null.
            if (JSONHelper.getTYPE(response).Equals("GET_WM_LELTAR_TH_LIST"))
            {
                Program.removeLoadWindow();
                LeltarPozKivalasztasWrapperModel list = JsonConvert.DeserializeObject<LeltarPozKivalasztasWrapperModel>(response);
                return list.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }

        //vk kereses
        public string LeltarPozKivalasztasVkSearch(string vonalkod, string mode)
        {
            Program.createLoadWindow();

            // The result is "OK:" followed by a th_id, "NOK", or null for an unknown reply TYPE.
            string data = "{\"TYPE\":\"GET_WM_LELTAR_TH_LIST_OTHER\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            // On OK, the server MSG and the th_id of the first DATA entry are shown for
            // confirmation. A Yes with th_id 42 returns "OK:42", so the caller must split off the
            // "OK:" prefix to get the id.
            if (JSONHelper.getTYPE(response).Equals("GET_WM_LELTAR_TH_LIST_OTHER_OK"))
            {
                MSGModelDataWrapperModel list_tesz = JsonConvert.DeserializeObject<MSGModelDataWrapperModel>(response);
                DialogResult result = MessageBox.Show(list_tesz.MSG + "\n" + list_tesz.DATA[0].th_id, "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    Program.removeLoadWindow();
                    return "OK:" + list_tesz.DATA[0].th_id;
                }
                else
                {
                    Program.removeLoadWindow();
                    return "NOK";
                }
            }


            // NOTOK shows the server message and returns "NOK" without asking the user anything.
            if (JSONHelper.getTYPE(response).Equals("GET_WM_LELTAR_TH_LIST_OTHER_NOTOK"))
            {
                MSGModel list = JsonConvert.DeserializeObject<MSGModel>(response);
                Program.removeLoadWindow();
                MessageBox.Show(list.MSG);
                return "NOK";
            }


            // An unknown reply returns null, which callers can tell apart from a refused "NOK".
            Program.removeLoadWindow();
            return null;
        }
        //leltár termékek
        public List<LeltarTermekadatokModel> sendLeltarTermekadatokVKEllenorzes(string vonalkod, string rakat_id, string th_id, string mode, string spec_raklap)
        {
            Program.createLoadWindow();

            // All five values, mode and spec_raklap included, are sent as escaped JSON strings.
            string data = "{\"TYPE\":\"GET_WM_CIKK_LELTAR\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"th_id\":\"" + escapeJsonValue(th_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\",\"spec_raklap\":\"" + escapeJsonValue(spec_raklap) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            // A reply that echoes the request TYPE returns its DATA list.
            if (JSONHelper.getTYPE(response).Equals("GET_WM_CIKK_LELTAR"))
            {
                Program.removeLoadWindow();
                LeltarTermekadatokWrapperModel list = JsonConvert.DeserializeObject<LeltarTermekadatokWrapperModel>(response);
                return list.DATA;
            }


            // The error reply is read with the success wrapper only to get its MSG, which is shown
            // to the user. The caller gets null, as it does for an empty or unknown reply.
            if (JSONHelper.getTYPE(response).Equals("GET_WM_CIKK_LELTAR_ERROR"))
            {
                Program.removeLoadWindow();
                LeltarTermekadatokWrapperModel list = JsonConvert.DeserializeObject<LeltarTermekadatokWrapperModel>(response);
                MessageBox.Show(list.MSG);
                return null;
            }

            Program.removeLoadWindow();
            return null;
        }

        //automatikus raktár leltár termék rögzítés
        public void LeltarTermekadatokOK(string cikk, string menny, string sarzs, string th_id, string rakat_id, string mode, string spec_raklap)
        {
            Program.createLoadWindow();

            // Sends all seven values as JSON strings, quantity included, and returns nothing to
            // the caller.
            string data = "{\"TYPE\":\"SAVE_WM_LELTAR\",\"DATA\":{\"cikk\":\"" + escapeJsonValue(cikk) + "\",\"menny\":\"" + escapeJsonValue(menny) + "\",\"sarzs\":\"" + escapeJsonValue(sarzs) + "\",\"th_id\":\"" + escapeJsonValue(th_id) + "\",\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\",\"spec_raklap\":\"" + escapeJsonValue(spec_raklap) + "\"}}";
            string response = createAndSendRequest(data);

            Program.removeLoadWindow();
        }

        public string LeltarTermekadatokNincsTobb(string rakat_id, string spec_raklap, string mode)
        {
            Program.createLoadWindow();

            // The result is "OK", "ERROR" or an empty string. Both the OK and the ERROR reply show
            // the server MSG before returning.
            string data = "{\"TYPE\":\"WM_LELTAR_CHECK\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"spec_raklap\":\"" + escapeJsonValue(spec_raklap) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";

            string response = createAndSendRequest(data);

            if (JSONHelper.getTYPE(response).Equals("WM_LELTAR_CHECK_OK"))
            {
                Program.removeLoadWindow();
                MSGModel list = JsonConvert.DeserializeObject<MSGModel>(response);
                MessageBox.Show(list.MSG);
                return "OK";
            }


            if (JSONHelper.getTYPE(response).Equals("WM_LELTAR_CHECK_ERROR"))
            {
                Program.removeLoadWindow();
                MSGModel list = JsonConvert.DeserializeObject<MSGModel>(response);
                MessageBox.Show(list.MSG);
                return "ERROR";
            }

            // Any other reply TYPE ends here with an empty string, which is neither "OK" nor
            // "ERROR".
            Program.removeLoadWindow();
            return "";
        }
        //Dekomisszió/többlet/maradék/javítás rakatok
        public List<DekomTobbletRakatModel> getDekomTobbletRakat(string rakat_id, string mode)
        {
            Program.createLoadWindow();

            // Sends rakat_id and mode. A reply that echoes the request TYPE returns its DATA list,
            // and every other outcome returns null.
            string data = "{\"TYPE\":\"WM_GET_TOBBLET_TETELEK\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETELEK"))
            {
                Program.removeLoadWindow();
                DekomTobbletRakatWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatWrapperModel>(response);
                return list.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }

        /// <summary>
        /// Returns an untyped object whose kind the caller must read from
        /// DekomissioTobbletRakatok.dekom_mode. "DEKOM" means the DATA of
        /// DekomTobbletRakatInfoWrapperModel, "RAKAT" means the DATA of
        /// DekomTobbletRakatInfoWrapperModel2, and an empty mode goes with a null result.
        /// </summary>
        public Object getDekomTobbletRakatKivalaszt(string rakat_id, string rakatkesz_id, string mode)
        {
            // Both statics are reset first, so after an empty or unknown reply they read as empty
            // and do not describe an earlier lookup.
            ProgramCommunication.dakomRakatRakatkesz_id = "";
            DekomissioTobbletRakatok.dekom_mode = "";

            Program.createLoadWindow();

            string data = "{\"TYPE\":\"WM_GET_TOBBLET_TETEL_BY_ID\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"rakatkesz_id\":\"" + escapeJsonValue(rakatkesz_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            // In the DEKOM case dakomRakatRakatkesz_id stays empty.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETEL_DEKOM"))
            {
                DekomissioTobbletRakatok.dekom_mode = "DEKOM";
                Program.removeLoadWindow();
                DekomTobbletRakatInfoWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatInfoWrapperModel>(response);
                return list.DATA;
            }

            // In the RAKAT case the reply's MSG is not shown to the user. It is stored in the
            // static dakomRakatRakatkesz_id, where later code can read it.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETEL_RAKAT"))
            {
                DekomissioTobbletRakatok.dekom_mode = "RAKAT";
                Program.removeLoadWindow();
                DekomTobbletRakatInfoWrapperModel2 list = JsonConvert.DeserializeObject<DekomTobbletRakatInfoWrapperModel2>(response);
                ProgramCommunication.dakomRakatRakatkesz_id = list.MSG;
                return list.DATA;
            }

            Program.removeLoadWindow();
            return null;
        }

        public DekomTobbletRakatInfoWrapperModel saveDekomTobbletRakat(string rakat_id, string mode)
        {
            Program.createLoadWindow();

            // Sends rakat_id and mode. The result is the whole reply wrapper for PRE_OK and null
            // for every other outcome.
            string data = "{\"TYPE\":\"WM_TOBBLET_MARADEK_SAVE\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            // PRE_ERROR shows the server message and returns null.
            if (JSONHelper.getTYPE(response).Equals("WM_TOBBLET_MARADEK_SAVE_PRE_ERROR"))
            {
                Program.removeLoadWindow();
                DekomTobbletRakatInfoWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatInfoWrapperModel>(response);
                MessageBox.Show(list.MSG);
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("WM_TOBBLET_MARADEK_SAVE_PRE_OK"))
            {
                Program.removeLoadWindow();
                DekomTobbletRakatInfoWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatInfoWrapperModel>(response);
                // Unlike the list getters, this returns the whole wrapper, so the caller also gets
                // MSG along with DATA.
                return list;
            }

            // This OK variant returns null like the error case but shows no message, so callers
            // cannot tell it from an empty or unknown reply by the return value alone.
            if (JSONHelper.getTYPE(response).Equals("WM_TOBBLET_MARADEK_SAVE_PRE_OK_KEZIBETAR"))
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            return null;
        }

        public void saveDekomissioTHVk(string rakat_id, string th_id, string mode)
        {
            Program.createLoadWindow();

            // Sends rakat_id, th_id and mode under the END request TYPE.
            string data = "{\"TYPE\":\"WM_TOBBLET_MARADEK_SAVE_END\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"th_id\":\"" + escapeJsonValue(th_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return;
            }

            // An END_OK reply and any other reply end the same way, so this method gives its
            // caller no outcome.
            if (JSONHelper.getTYPE(response).Equals("WM_TOBBLET_MARADEK_SAVE_END_OK"))
            {
                Program.removeLoadWindow();
                return;
            }

            Program.removeLoadWindow();
        }

        public void saveDekomissioTobbletFelbehagy(string rakat_id, string mode)
        {
            Program.createLoadWindow();

            // Sends rakat_id and mode. As with the END request, an OK reply and any other reply
            // both just remove the load window.
            string data = "{\"TYPE\":\"WM_TOBBLET_FELBEHAGY\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return;
            }

            if (JSONHelper.getTYPE(response).Equals("WM_TOBBLET_FELBEHAGY_OK"))
            {
                Program.removeLoadWindow();
                return;
            }

            Program.removeLoadWindow();
        }

        /// <summary>
        /// Works like getDekomTobbletRakatKivalaszt, with a vk value in place of rakatkesz_id and
        /// two more reply kinds. dekom_mode can also become "ERROR" or "MULTI", and in both of
        /// those cases the whole DekomTobbletRakatMultiWrapperModel is returned rather than its
        /// DATA.
        /// </summary>
        public Object getDekomTobbletRakatVk(string rakat_id, string vk, string mode)
        {
            // Both statics are reset before the request, so they describe this lookup only.
            ProgramCommunication.dakomRakatRakatkesz_id = "";
            DekomissioTobbletRakatok.dekom_mode = "";
            Program.createLoadWindow();

            string data = "{\"TYPE\":\"WM_GET_TOBBLET_TETEL_BY_VK\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"vk\":\"" + escapeJsonValue(vk) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }
            // An ERROR reply still returns a non-null wrapper and shows nothing, so the caller
            // must check dekom_mode before treating the result as data.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETEL_BY_VK_ERROR"))
            {
                DekomissioTobbletRakatok.dekom_mode = "ERROR";
                DekomTobbletRakatMultiWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatMultiWrapperModel>(response);
                Program.removeLoadWindow();
                return list;
            }

            // MULTI returns the same wrapper type as ERROR, so dekom_mode is the only way to tell
            // them apart.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETEL_BY_VK_MULTI"))
            {
                DekomissioTobbletRakatok.dekom_mode = "MULTI";
                Program.removeLoadWindow();
                DekomTobbletRakatMultiWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatMultiWrapperModel>(response);
                return list;
            }

            // From here on, the handling matches getDekomTobbletRakatKivalaszt: DEKOM returns
            // DATA, and RAKAT also stores the reply MSG in dakomRakatRakatkesz_id.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETEL_DEKOM"))
            {
                DekomissioTobbletRakatok.dekom_mode = "DEKOM";
                Program.removeLoadWindow();
                DekomTobbletRakatInfoWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatInfoWrapperModel>(response);
                return list.DATA;
            }

            if (JSONHelper.getTYPE(response).Equals("WM_GET_TOBBLET_TETEL_RAKAT"))
            {
                DekomissioTobbletRakatok.dekom_mode = "RAKAT";
                Program.removeLoadWindow();
                DekomTobbletRakatInfoWrapperModel2 list = JsonConvert.DeserializeObject<DekomTobbletRakatInfoWrapperModel2>(response);
                ProgramCommunication.dakomRakatRakatkesz_id = list.MSG;
                return list.DATA;
            }

            Program.removeLoadWindow();
            return null;
        }

        public void getDekomissioRakatVk(string rakat_id, string raketkesz_id, string mode)
        {
            Program.createLoadWindow();

            // The JSON key is raketkesz_id, spelled like the parameter, unlike the rakatkesz_id
            // key used by the neighbouring requests.
            string data = "{\"TYPE\":\"WM_GET_TOBBLET_TETEL_DEKOM_OK\",\"DATA\":{\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"raketkesz_id\":\"" + escapeJsonValue(raketkesz_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            Program.removeLoadWindow();
        }

        public void getDekomissioTobbletRakat(string rakatkesz_id, string rakat_id, string mode)
        {
            Program.createLoadWindow();

            // The parameters come as rakatkesz_id and then rakat_id, the reverse of the order
            // getDekomTobbletRakatKivalaszt takes, and the JSON keys keep that same order.
            string data = "{\"TYPE\":\"SAVE_WM_TOBBLET_RAKAT\",\"DATA\":{\"rakatkesz_id\":\"" + escapeJsonValue(rakatkesz_id) + "\",\"rakat_id\":\"" + escapeJsonValue(rakat_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            Program.removeLoadWindow();
        }


        public List<DekomTobbletRakatSaveNewModel> getDekomissioTobbletRakatNew(string rakatkesz_id, string mode)
        {
            Program.createLoadWindow();

            // Sends rakatkesz_id and mode. Only a reply that echoes the request TYPE yields data.
            string data = "{\"TYPE\":\"SAVE_WM_TOBBLET_RAKAT_NEW\",\"DATA\":{\"rakatkesz_id\":\"" + escapeJsonValue(rakatkesz_id) + "\",\"mode\":\"" + escapeJsonValue(mode) + "\"}}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_TOBBLET_RAKAT_NEW"))
            {
                Program.removeLoadWindow();
                DekomTobbletRakatSaveNewWrapperModel list = JsonConvert.DeserializeObject<DekomTobbletRakatSaveNewWrapperModel>(response);
                // The server message is shown in a modal box, so the list is returned only after
                // the user closes it.
                MessageBox.Show(list.MSG);
                return list.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }

        //TESZT GOMB
        //Ellensegzaras Feladat
        public List<EFVRakatValasztasRakatGongyolegModel> TesztForm()
        {
            // No request is sent and no load window is shown. The result comes from a fixed JSON
            // string with seven entries, shaped like the reply that
            // getEFVTermekAdatRakatGongyolegek reads.
            String response = "{\"TYPE\":\"TESZT\",\"DATA\":[{\"cikk_id\":\"123\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"},{\"cikk_id\":\"234\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"},{\"cikk_id\":\"345\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"},{\"cikk_id\":\"534\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"},{\"cikk_id\":\"656\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"},{\"cikk_id\":\"8888\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"},{\"cikk_id\":\"5556\",\"cikk_nev\":\"TESZTTTTT\",\"szulo_cikk\":\"33333\",\"rendelt_menny\":\"1000\",\"ellenorzott_menny\":\"100\",\"szinR\":\"255\",\"szinG\":\"255\",\"szinB\":\"255\"}]}";

            EFVRakatValasztasRakatGongyolegWrapperModel list = JsonConvert.DeserializeObject<EFVRakatValasztasRakatGongyolegWrapperModel>(response);
            return list.DATA;
        }

        public List<BevetelezesSzallitoiRendelesModel> getBevetelezesSzallitotolSzallitoiRendelesLista()
        {
            Program.createLoadWindow();

            // The request has only a TYPE taken from a class constant, and no DATA object.
            string data = "{\"TYPE\":\"" + ProgramCommunication.GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA + "\"}";
            string response = createAndSendRequest(data);

            if (string.IsNullOrEmpty(response))
            {
                Program.removeLoadWindow();
                return null;
            }

            // The load window is removed before the reply is examined, so it is already gone when
            // the not-found or no-hits message box appears.
            Program.removeLoadWindow();

            // A not-found reply shows a fixed message and returns null.
            if (JSONHelper.getTYPE(response).Equals(ProgramCommunication.GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA_NOT_FOUND))
            {
                MessageBox.Show("Nincs rendelés lista");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals(ProgramCommunication.GET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_LISTA))
            {

                BevetelezesSzallitoiRendelesWrapperModels list = JsonConvert.DeserializeObject<BevetelezesSzallitoiRendelesWrapperModels>(response);

                // An empty DATA list is handled like not-found, with a message and null. A caller
                // therefore never receives an empty list from this method.
                if (list.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs találat");
                    return null;
                }

                return list.DATA;

            }
            else
            {
                return null;
            }

        }

        public void setBevetelezesSzallitotolSzallitoirendelesStatusKivalaszt(string BF_id)
        {
            Program.createLoadWindow();

            // Sends only BF_id, under the TYPE from a class constant. The method returns nothing
            // whatever the reply.
            string data = "{\"TYPE\":\"" + ProgramCommunication.SET_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_STATUS_KIVALASZT + "\",\"DATA\":{\"BF_id\":\"" + escapeJsonValue(BF_id) + "\"}}";
            string response = createAndSendRequest(data);

            Program.removeLoadWindow();

        }

        public void bevetelezesSzallitotolSzallitoirendelesKilepes(string BF_id)
        {
            Program.createLoadWindow();

            // Uses the same BF_id-only request shape as the status request above, with a different
            // TYPE constant, and also returns nothing.
            string data = "{\"TYPE\":\"" + ProgramCommunication.BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_KILEPES + "\",\"DATA\":{\"BF_id\":\"" + escapeJsonValue(BF_id) + "\"}}";
            string response = createAndSendRequest(data);

            Program.removeLoadWindow();

        }
    }
}
