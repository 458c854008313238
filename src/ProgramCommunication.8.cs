/*
 * Client-side request wrappers for the warehouse screens: each public method builds a JSON command
 * string with a TYPE and, where needed, a DATA object, and sends it through createAndSendRequest
 * from RemoteCommunication. The text reply is turned into a model, a status string or null.
 * Lookups compare the reply's type, as read by JSONHelper.getTYPE, with an expected type and
 * deserialize the whole reply with Newtonsoft.Json into a wrapper whose DATA is returned. Write
 * calls treat a fixed reply ("OK" or empty text) as success and return any other text as an error
 * message. Most methods bracket the request with Program.createLoadWindow and
 * Program.removeLoadWindow, and the kitarolas and egyeb methods signal outcomes through the
 * SoundBeep singleton.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GalbeTro.extramenu.models;
using GalbeTro.raktar.egyeb_bevet.models;
using GalbeTro.raktar.egyeb_kiadas.models;
using GalbeTro.raktar.egzeb_kiadas.models;
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.SzavIdoKeszlet.models;
using GalbeTro.VezetettKomissio.models;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        /// <summary>
        ///         ##
        ///         ###EGYEB BEVÉTEL####
        ///         ##
        /// </summary>

        //##KITAROLÁS##

        /// <summary>
        /// Getting product which has the vonalkod parameters in his Cikk_Vonalkod tabla
        /// </summary>
        /// <param name="vonalkod"></param>
        public KitarolasTermekVonalkod kitarolasGetTermek(String vonalkod, String kitarMode)
        {
            // The load window opens before the request and is closed on every return path below:
            // the no-reply branch closes it itself, and every other branch relies on the close
            // that follows it.
            Program.createLoadWindow();
            // The payload has the shape
            // {"TYPE":"KITAROLAS_GET_TERMEKID_BY_VONALKOD","DATA":{"vonalkod":"<v>","kitarMode":"<m>"}}.
            // Both values pass through escapeJsonValue before they are placed between the quotes.
            String command = "{\"TYPE\":\"KITAROLAS_GET_TERMEKID_BY_VONALKOD\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"," +
                             "\"kitarMode\":\"" + escapeJsonValue(kitarMode) + "\"}}";
            String returnString = createAndSendRequest(command);
            // A null or zero-length reply counts as a failed request and gives a warning beep and
            // null, so callers must null-check before they use the result.
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // An unknown barcode has its own reply type. Instead of null it returns a placeholder
            // whose cikkszam is "-1", so callers can tell "no product" (cikkszam "-1") apart from
            // "request failed" (null). This path plays no beep, only the message box.
            if (JSONHelper.getTYPE(returnString).Equals("KITAROLAS_GET_TERMEKID_BY_VONALKOD_NEM_TALALHATO_A_TERMEK"))
            {
                System.Windows.Forms.MessageBox.Show("A vonalkódhoz nem található termék!");
                return new KitarolasTermekVonalkod { cikkszam = "-1" };
            }
            // Only a reply whose type equals the request type is deserialized. DATA is a list here
            // and only its first element is returned, so this branch expects the server to send at
            // least one entry.
            if (JSONHelper.getTYPE(returnString).Equals("KITAROLAS_GET_TERMEKID_BY_VONALKOD"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var kitarolasTermekVonalkodWrapperModel = JsonConvert.DeserializeObject<KitarolasTermekVonalkodWrapperModel>(returnString);
                return kitarolasTermekVonalkodWrapperModel.DATA[0];
            }

            // Any other reply type, for example a server-side error type, ends with a warning beep
            // and null, the same outcome as a missing reply.
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// egyeb_bevet/GET_MASIK_TÁRHELY
        /// Returning a list of tarhely where the termek is stored
        /// </summary>
        /// <returns>TarhelyModel list</returns>
        public List<raktar.egyeb_kiadas.models.TarhelyModel> getEgyebBevetTarhelyek(String cikkId)
        {
            Program.createLoadWindow();
            // The command is {"TYPE":"EGYEB_BEVET_GET_MASIK_TARHELY","DATA":{"cikkId":"<id>"}}.
            // The type literal is repeated in the reply check below, so the two must be changed
            // together.
            String command = "{\"TYPE\":\"EGYEB_BEVET_GET_MASIK_TARHELY\",\"DATA\":{\"cikkId\":\"" + escapeJsonValue(cikkId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_BEVET_GET_MASIK_TARHELY"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                // The wrapper comes from the egyeb_kiadas models namespace and is shared with
                // getEgyebKiadasTarhelyek. Its DATA list is returned unchanged, with no check on
                // how many storage places it holds.
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TarhelyWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Getting a list of eybeb bevetel mozgasok
        /// </summary>
        /// <returns>Mozgas list</returns>
        public List<raktar.egyeb_bevet.models.Mozgas> egyebBevetelGetMozgasok(String bizonylatId)
        {
            Program.createLoadWindow();
            // The TYPE comes from a ProgramCommunication constant, and the same constant is used
            // to recognise the reply, so request and expected reply type stay in step when the
            // constant changes.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_GET_MOZGASOK + "\"," +
                             "\"DATA\":{\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_BEVETEL_GET_MOZGASOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                // The egyeb_kiadas MozgasWrapperModel is used for incoming-goods movements too.
                // Its DATA is returned as the method's List of egyeb_bevet Mozgas, and the
                // egyebKiadasGetMozgasok variant does the same.
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.MozgasWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Getting all the bizonylatok
        /// </summary>
        /// <returns>Bizonylat list</returns>
        public List<raktar.egyeb_kiadas.models.Bizonylat> egyebBevetelGetBizonylatok()
        {
            Program.createLoadWindow();
            // This request carries no DATA object at all, only {"TYPE":"<constant>"}, so the
            // server decides which bizonylatok are listed.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_GET_BIZONYLATOK + "\"}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_BEVETEL_GET_BIZONYLATOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                // A reply of the matching type whose DATA deserializes to null would be returned
                // as null, which looks the same to the caller as a failed request.
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.BizonylatWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Getting all the bizonalat tetelek related to the bizonylatId parameter
        /// </summary>
        /// <param name="bizonylatId"></param>
        /// <param name="mozgasId"></param>
        /// <returns>BizonylatTetel model</returns>
        public List<raktar.egyeb_kiadas.models.BizonylatTetel> egyebBevetelGetBizonylatTetelek(String bizonylatId, String mozgasId)
        {
            Program.createLoadWindow();
            // Both identifiers are sent as JSON strings in one DATA object,
            // {"bizonylatId":"<b>","mozgasId":"<m>"}, so the item list is narrowed by both the
            // document and the movement.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_GET_BIZONYLAT_TETELEK + "\"," +
                             "\"DATA\":{\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) + "\",\"mozgasId\":\"" + escapeJsonValue(mozgasId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_BEVETEL_GET_BIZONYLAT_TETELEK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.BizonylatTetelWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        //#####EGYEB BEVETEL TÁRHELY FUGGVENYEK#####

        public raktar.egyeb_kiadas.models.TermekTarhely egyebBevetelGetTermekTarhely(String vonalkod)
        {
            Program.createLoadWindow();
            // The lookup key is the scanned barcode, sent as {"vonalkod":"<v>"} under the
            // EGYEB_BEVETEL_GET_TERMEK_TARHELY constant.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_GET_TERMEK_TARHELY + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_BEVETEL_GET_TERMEK_TARHELY))
            {
                // The question beep plays as soon as the type matches, before the list is
                // inspected, so an empty result still sounds like success before the message box
                // appears.
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TermekTarhelyWrapperModel>(returnString);
                // Unlike the list lookups, an empty DATA list is reported to the user with a
                // message box and gives null. Otherwise only the first storage place is returned,
                // even when the server sent several.
                if (wrapper.DATA.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Nincs ilyen tárhely");
                    return null;
                }
                return wrapper.DATA[0];
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Set the bizonlyat ready
        /// </summary>
        /// <param name="bizonylatId"></param>
        public string egyebBevetelBizonylatKesz(String bizonylatId)
        {
            Program.createLoadWindow();
            // Closing a document sends only its bizonylatId. The reply is plain text, not JSON, so
            // JSONHelper.getTYPE is not used here.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_KESZ + "\",\"DATA\":{\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) + "\"}}";
            String returnString = createAndSendRequest(command);
            // Only null counts as no reply here. An empty string falls through and, since it is
            // not "OK", is returned to the caller as error text.
            if (returnString == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // The literal reply "OK" means success and is mapped to "". Callers therefore see ""
            // for success, the server's text for a rejection, and null for no reply.
            if (returnString.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
            SoundBeep.getInstance().beepWarning();
            return returnString;
        }

        /// <summary>
        /// Saving the ertek of a termek to the bizonylat
        /// </summary>
        /// <param name="ertek"></param>
        /// <param name="szavatossagiNap"></param>
        /// <param name="cikkszam"></param>
        /// <param name="bizonylatId"></param>
        /// <returns></returns>
        public String egyebBevetelSaveTermek(String ertek, String szavatossagiNap, String cikkszam, String bizonylatId)
        {
            Program.createLoadWindow();
            // All four values, including the numeric-looking ertek and szavatossagiNap, are sent
            // as JSON strings. For example, ertek 5 and szavatossagiNap 30 go out as
            // "ertek":"5","szavatossagiNap":"30" after escapeJsonValue, so any parsing happens on
            // the server.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_SAVE_TERMEK + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) +
                             "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) +
                             "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) +
                             "\",\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) +
                             "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // For saving, success is an empty reply rather than "OK". The empty string is passed
            // back unchanged, and any non-empty reply is treated as an error message and returned
            // after a warning beep.
            if (returnString.Equals(""))
            {
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
            SoundBeep.getInstance().beepWarning();
            return returnString;
        }

        /// <summary>
        /// Looks up one product by barcode for incoming goods. The not-found reply type shows a
        /// message box and returns null, so by return value alone a caller cannot tell it apart
        /// from a failed request.
        /// </summary>
        public raktar.egyeb_bevet.models.Termek egyebBevetelGetTermek(String vonalkod)
        {
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_BEVETEL_GET_TERMEK + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_BEVETEL_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
            {
                System.Windows.Forms.MessageBox.Show("Nem található a termék");
                return null;
            }
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_BEVETEL_GET_TERMEK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                // The DATA of TermekWrapperModel is a single Termek rather than a list, so it is
                // returned directly, with no indexing.
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TermekWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Sends the vonalkod argument under the key vonalkod together with pdakId, and uses a
        /// literal type string rather than a constant.
        /// </summary>
        public raktar.egyeb_bevet.models.Termek egyebBevetelGetTermekByCikkszamAndPdakid(String vonalkod, String pdakId)
        {
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"EGYEB_BEVETEL_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"pdakId\":\"" + escapeJsonValue(pdakId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // The not-found check reuses the plain EGYEB_BEVETEL_GET_TERMEK not-found type, while
            // the success check below uses this request's own literal type.
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_BEVETEL_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
            {
                System.Windows.Forms.MessageBox.Show("Nem található a termék");
                return null;
            }
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_BEVETEL_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TermekWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        ///         ##
        ///         ###EGYEB KIADÁS####
        ///         ##
        /// </summary>

        /// <summary>
        /// egyeb_kiadas/GET_MASIK_TÁRHELY
        /// Returning a list of tarhely where the termek is stored
        /// </summary>
        /// <returns>TarhelyModel list</returns>
        public List<raktar.egyeb_kiadas.models.TarhelyModel> getEgyebKiadasTarhelyek(String cikkId)
        {
            // Same flow and models as getEgyebBevetTarhelyek, but with the EGYEB_KIADAS request.
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"EGYEB_KIADAS_GET_MASIK_TARHELY\",\"DATA\":{\"cikkId\":\"" + escapeJsonValue(cikkId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // The type literal here is written out, not taken from a constant, so the request
            // string and this reply check have to be edited together.
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_KIADAS_GET_MASIK_TARHELY"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TarhelyWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Getting a list of eybeb kiadas mozgasok
        /// </summary>
        /// <returns>Mozgas list</returns>
        public List<raktar.egyeb_bevet.models.Mozgas> egyebKiadasGetMozgasok(String bizonylatId)
        {
            Program.createLoadWindow();
            // Mirrors egyebBevetelGetMozgasok with the EGYEB_KIADAS_GET_MOZGASOK constant. The
            // models and the null-on-failure contract are identical, so callers can treat both
            // directions alike.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_GET_MOZGASOK + "\"," +
                             "\"DATA\":{\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_KIADAS_GET_MOZGASOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                // The incoming-goods list type is returned from the outgoing-goods request,
                // through the same egyeb_kiadas wrapper.
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.MozgasWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Getting all the bizonylatok
        /// </summary>
        /// <returns>Bizonylat list</returns>
        public List<raktar.egyeb_kiadas.models.Bizonylat> egyebKiadasGetBizonylatok()
        {
            Program.createLoadWindow();
            // No DATA object is sent. The reply must carry exactly the
            // EGYEB_KIADAS_GET_BIZONYLATOK type to be deserialized.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_GET_BIZONYLATOK + "\"}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_KIADAS_GET_BIZONYLATOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.BizonylatWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Getting all the bizonalat tetelek related to the bizonylatId parameter
        /// </summary>
        /// <param name="bizonylatId"></param>
        /// <param name="mozgasId"></param>
        /// <returns>BizonylatTetel model</returns>
        public List<raktar.egyeb_kiadas.models.BizonylatTetel> egyebKiadasGetBizonylatTetelek(String bizonylatId, String mozgasId)
        {
            Program.createLoadWindow();
            // Sends bizonylatId and mozgasId together. Either one may be any string, since no
            // check is made before sending.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_GET_BIZONYLAT_TETELEK + "\"," +
                             "\"DATA\":{\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) + "\",\"mozgasId\":\"" + escapeJsonValue(mozgasId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_KIADAS_GET_BIZONYLAT_TETELEK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.BizonylatTetelWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        //#####EGYEB kIADÁS TÁRHELY FUGGVENYEK#####

        public raktar.egyeb_kiadas.models.TermekTarhely egyebKiadasGetTermekTarhely(String vonalkod)
        {
            Program.createLoadWindow();
            // Outgoing-goods version of the storage-place lookup by barcode. It has the same
            // empty-list message box and the same first-element-only result.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_GET_TERMEK_TARHELY + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_KIADAS_GET_TERMEK_TARHELY))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TermekTarhelyWrapperModel>(returnString);
                // An empty list gives the "Nincs ilyen tárhely" message and null, after the
                // question beep has already played.
                if (wrapper.DATA.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Nincs ilyen tárhely");
                    return null;
                }
                return wrapper.DATA[0];
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Set the bizonlyat ready
        /// </summary>
        /// <param name="bizonylatId"></param>
        public string egyebKiadasBizonylatKesz(String bizonylatId)
        {
            Program.createLoadWindow();
            // Closing an outgoing-goods document follows the same "OK"→"", other text→returned,
            // null→null contract as egyebBevetelBizonylatKesz.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_KESZ + "\",\"DATA\":{\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // Written with an explicit else, but this behaves the same as the incoming-goods
            // version: a warning beep for every reply other than "OK".
            if (returnString.Equals("OK"))
            {
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
                return returnString;
            }
        }

        /// <summary>
        /// Saving the ertek of a termek to the bizonylat
        /// </summary>
        /// <param name="ertek"></param>
        /// <param name="szavatossagiNap"></param>
        /// <param name="cikkszam"></param>
        /// <param name="bizonylatId"></param>
        /// <returns></returns>
        public String egyebKiadasSaveTermek(String ertek, String szavatossagiNap, String cikkszam, String bizonylatId)
        {
            Program.createLoadWindow();
            // The payload keys match egyebBevetelSaveTermek exactly, so only the TYPE constant
            // decides whether the server books the value as incoming or outgoing.
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_SAVE_TERMEK + "\",\"DATA\":{\"ertek\":\"" + escapeJsonValue(ertek) +
                             "\",\"szavatossagiNap\":\"" + escapeJsonValue(szavatossagiNap) +
                             "\",\"cikkszam\":\"" + escapeJsonValue(cikkszam) +
                             "\",\"bizonylatId\":\"" + escapeJsonValue(bizonylatId) +
                             "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // An empty reply means success here too. A null reply is caught earlier and returns
            // null, so "" and null have different meanings for callers.
            if (returnString.Equals(""))
            {
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
            SoundBeep.getInstance().beepWarning();
            return returnString;
        }

        /// <summary>
        /// Outgoing-goods product lookup by barcode, with its own not-found reply type and a
        /// message box on that path.
        /// </summary>
        public raktar.egyeb_bevet.models.Termek egyebKiadasGetTermek(String vonalkod)
        {
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"" + ProgramCommunication.EGYEB_KIADAS_GET_TERMEK + "\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_KIADAS_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
            {
                System.Windows.Forms.MessageBox.Show("Nem található a termék");
                return null;
            }
            if (JSONHelper.getTYPE(returnString).Equals(ProgramCommunication.EGYEB_KIADAS_GET_TERMEK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TermekWrapperModel>(returnString);
                // A single Termek from the egyeb_bevet models namespace is returned even for
                // outgoing goods.
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Sends vonalkod and pdakId under a literal type. The not-found check again uses the
        /// generic EGYEB_KIADAS_GET_TERMEK not-found type.
        /// </summary>
        public raktar.egyeb_bevet.models.Termek egyebKiadasGetTermekByCikkszamAndPdakid(String vonalkod, String pdakId)
        {
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"EGYEB_KIADAS_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\",\"pdakId\":\"" + escapeJsonValue(pdakId) + "\"}}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_KIADAS_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
            {
                System.Windows.Forms.MessageBox.Show("Nem található a termék");
                return null;
            }
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_KIADAS_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<raktar.egyeb_kiadas.models.TermekWrapperModel>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /* ###EGYEB KIADAS FEJ MODELEK ### */
        public List<FejModel> egyebKiadasGetFejModels()
        {
            Program.createLoadWindow();
            // Fetches the header models with no DATA. The reply is deserialized with
            // FejModelWrapper, whose DATA list is returned.
            String command = "{\"TYPE\":\"EGYEB_KIADAS_GET_FEJ_MODELS\"}";
            String returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(returnString).Equals("EGYEB_KIADAS_GET_FEJ_MODELS"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                var wrapper = JsonConvert.DeserializeObject<FejModelWrapper>(returnString);
                return wrapper.DATA;
            }
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Saves a header choice by sending only mozgasId.
        /// </summary>
        public String egyebKiadasGetFejSave(String mozgasId)
        {
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"EGYEB_KIADAS_GET_FEJ_SAVE\",\"DATA\":{\"mozgasId\":\"" + escapeJsonValue(mozgasId) + "\"}}";
            String returnString = createAndSendRequest(command);
            // A missing reply gives null after a warning beep.
            if (returnString == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // Success (an empty reply) also returns null, not "". For this method only a non-null
            // result carries meaning: it is the server's error text.
            if (returnString.Equals(""))
            {
                SoundBeep.getInstance().beepQuestion();
                return null;
            }
            SoundBeep.getInstance().beepWarning();
            return returnString;
        }

        //##SZAVIDO KESZLET##

        public SzavIdoKeszletModel getSzavidoKeszlet(String vonalkod)
        {
            // This group plays no sounds and shows no message boxes, and every branch closes the
            // load window itself before returning.
            Program.createLoadWindow();
            String generatedText = "{\"TYPE\":\"GET_SZAVIDOKESZLET\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";
            String returnText = createAndSendRequest(generatedText);
            if (returnText == null || returnText.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            // A missing reply, the GET_SZAVIDOKESZLET_NINCS_TERMEK type and any unknown type all
            // give null, so the caller cannot tell "no product" apart from "no answer".
            if (JSONHelper.getTYPE(returnText).Equals("GET_SZAVIDOKESZLET_NINCS_TERMEK"))
            {
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(returnText).Equals("GET_SZAVIDOKESZLET"))
            {
                Program.removeLoadWindow();
                // DATA is a single SzavIdoKeszletModel for the scanned barcode, not a list.
                var wrapperObject = JsonConvert.DeserializeObject<SzavIdoKeszletModelWrappedModel>(returnText);
                return wrapperObject.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }

        /// <summary>
        /// Deletes one stock entry identified by cikkId and keszletId. It returns null on the reply
        /// "OK" and also on a null or empty reply, and otherwise returns the reply text as the
        /// server's message.
        /// </summary>
        public String szavidoKeszletElemTorles(String cikkId, String keszletId)
        {
            Program.createLoadWindow();
            String generatedText = "{\"TYPE\":\"SZAVIDOKESZLET_ELEM_TORLES\",\"DATA\":{\"cikkId\":\"" + escapeJsonValue(cikkId) + "\",\"keszletId\":\"" + escapeJsonValue(keszletId) + "\"}}";
            String returnText = createAndSendRequest(generatedText);
            if (returnText == null || returnText.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            // "OK" is compared exactly and case-sensitively, so a reply such as "ok" would be
            // returned to the caller as if it were an error message.
            if (returnText.Equals("OK"))
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            return returnText;
        }

        /// <summary>
        /// Changes the quantity of one stock entry. ujMennyiseg is sent as a JSON string, for
        /// example "ujMennyiseg":"12", and is not parsed on the client.
        /// </summary>
        public String szavidoKeszletElemModositas(String cikkId, String keszletId, String ujMennyiseg)
        {
            Program.createLoadWindow();
            String generatedText = "{\"TYPE\":\"SZAVIDOKESZLET_ELEM_MENNYISEG_MODOSITAS\",\"DATA\":{\"cikkId\":\"" + escapeJsonValue(cikkId) + "\",\"keszletId\":\"" + escapeJsonValue(keszletId) +
                "\",\"ujMennyiseg\":\"" + escapeJsonValue(ujMennyiseg) + "\"}}";
            String returnText = createAndSendRequest(generatedText);
            if (returnText == null || returnText.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            // As with deletion, null means success or no reply, and any other text is the server's
            // complaint.
            if (returnText.Equals("OK"))
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            return returnText;
        }

        /// <summary>
        /// Creates a new stock entry from cikkId, szavIdo and mennyiseg, all sent as strings
        /// exactly as the caller formatted them after escaping.
        /// </summary>
        public String szavidoKeszletUjElemMentes(String cikkId, String szavIdo, String mennyiseg)
        {
            Program.createLoadWindow();
            String generatedText = "{\"TYPE\":\"SZAVIDOKESZLET_UJ_ELEM_MENTES\",\"DATA\":{\"cikkId\":\"" + escapeJsonValue(cikkId) + "\",\"szavIdo\":\"" + escapeJsonValue(szavIdo) +
                "\",\"mennyiseg\":\"" + escapeJsonValue(mennyiseg) + "\"}}";
            String returnText = createAndSendRequest(generatedText);
            if (returnText == null || returnText.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            // Same reply contract as the other stock-entry writes: "OK" and a missing reply both
            // give null.
            if (returnText.Equals("OK"))
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            return returnText;
        }

        /// <summary>
        /// Looks up a product for the stock-shortage report by barcode. The NINCS_TERMEK type, an
        /// empty reply and any unknown type all give null.
        /// </summary>
        public KeszlethianyJelenteseModel getTermekByVonalkodInKeszletiHianyJelentes(String vonalkod)
        {
            Program.createLoadWindow();
            String generatedText = "{\"TYPE\":\"GET_KESZLETHIANY_TERMEK_BY_VONALKOD\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) + "\"}}";
            String returnText = createAndSendRequest(generatedText);
            if (returnText == null || returnText.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            if (JSONHelper.getTYPE(returnText).Equals("GET_KESZLETHIANY_TERMEK_BY_VONALKOD_NINCS_TERMEK"))
            {
                Program.removeLoadWindow();
                return null;
            }
            if (JSONHelper.getTYPE(returnText).Equals("GET_KESZLETHIANY_TERMEK_BY_VONALKOD"))
            {
                Program.removeLoadWindow();
                // The wrapper's DATA is a single KeszlethianyJelenteseModel, which is returned
                // directly.
                var wrapper = JsonConvert.DeserializeObject<KeszlethianyJelenteseWrapperModel>(returnText);
                return wrapper.DATA;
            }
            Program.removeLoadWindow();
            return null;
        }

        /// <summary>
        /// Sends a command with only a TYPE and no DATA.
        /// </summary>
        public void sendKeszletiHianyJelentes()
        {
            Program.createLoadWindow();
            String generatedText = "{\"TYPE\":\"SEND_KESZLETHIANY_JELENTESE\"}";
            // The reply is stored but never examined, and the method returns void, so the caller
            // learns neither success nor failure from this call.
            String returnText = createAndSendRequest(generatedText);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Getting all not finished vezettKomissios
        /// </summary>
        /// <returns></returns>
        public RendelesWrapperModel getVezetettKomissioRendelesLista()
        {
            // The request has no DATA and asks for the order list.
            string command = "{\"TYPE\":\"GET_VEZETETT_KOMISSIO_RENDELES_LISTA\"}";
            string returnString = createAndSendRequest(command);
            if (returnString == null || returnString.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // When the server reports that no order is found, the user sees a message box and the
            // method returns null. An unrecognised reply type returns null silently.
            if (JSONHelper.getTYPE(returnString).Equals("GET_VEZETETT_KOMISSIO_RENDELES_LISTA_NOT_FOUND"))
            {
                System.Windows.Forms.MessageBox.Show("Nincs jelenleg összeszedhető rendelés");
                return null;
            }
            if (JSONHelper.getTYPE(returnString).Equals("GET_VEZETETT_KOMISSIO_RENDELES_LISTA"))
            {
                // Unlike the other lookups, the whole wrapper is returned rather than only its
                // DATA, so callers reach the orders through the wrapper.
                var wrapper = JsonConvert.DeserializeObject<RendelesWrapperModel>(returnString);
                return wrapper;
            }
            return null;
        }

        /// <summary>
        /// Selects an order by sending the model's BF_id.
        /// </summary>
        public String vezetettKomissioSelectRendeles(RendelesModel model)
        {
            Program.createLoadWindow();
            String command = "{\"TYPE\":\"SELECT_VEZETETT_KOMISSIO_RENDELES\",\"DATA\":{\"BF_id\":\"" + model.BF_id + "\"}}";
            String returnString = createAndSendRequest(command);
            Program.removeLoadWindow();
            // The raw reply, null included, is returned without parsing or beeps, so the caller
            // has to interpret whatever text the server sends back.
            return returnString;
        }
    }
}
