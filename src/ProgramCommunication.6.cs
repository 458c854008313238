/*
 * Each method performs one request to the remote server in the same blocking sequence: show the
 * load window, build a JSON text of the form {"TYPE":…,"DATA":{…}} by string concatenation, pass
 * it to createAndSendRequest, remove the load window, then turn the reply into a return value
 * while giving sound feedback through the SoundBeep singleton. Replies come in two shapes.
 * Plain-text replies map null to null, "" or "OK" to success, and any other text to a message
 * returned to the caller. JSON replies are dispatched on the TYPE read by JSONHelper.getTYPE, and
 * on success Json.NET deserializes them into a wrapper model whose DATA is returned. Except for
 * the print request, a successful JSON reply echoes the request TYPE.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GalbeTro.Komissio.napiteljesitmeny.models;

namespace GalbeTro
{
    partial class ProgramCommunication: RemoteCommunication
    {
        /// <summary>
        /// Plain-text contract: a null reply returns null with a warning beep, an empty reply
        /// counts as success and returns "" with a question beep, and a non-empty reply is returned
        /// unchanged with a warning beep so the caller can show it. Example: reply "" gives "", and
        /// a reply holding an error text gives that same text.
        /// </summary>
        public String vakbevetUjRaklap(String bizonylatId, String vonalkod, String sorszam)
        {
            Program.createLoadWindow();
            // Arguments are inserted between quotes without escaping, so the request is
            // well-formed JSON only while sorszam, bizonylatId and vonalkod contain no double
            // quote or backslash.
            var requestJsonString = "{\"TYPE\":\"" + VAKBEVET_UJ_RAKLAP + "\",\"DATA\":{\"sorszam\":\"" + sorszam + "\",\"bizonylatId\":\"" + bizonylatId + "\",\"vonalkod\":\"" + vonalkod + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            // The null test must come before response.Length, which would throw on a null reply;
            // the load window is removed on this early path as well.
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (response.Length > 0)
            {
                SoundBeep.getInstance().beepWarning();
                return response;
            } else {
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
        }

        /// <summary>
        /// Request and reply handling match vakbevetUjRaklap exactly; only the TYPE differs, here
        /// the literal UJ_RAKLAP instead of the VAKBEVET_UJ_RAKLAP constant.
        /// </summary>
        public String UjRaklap(String bizonylatId, String vonalkod, String sorszam)
        {
            Program.createLoadWindow();
            var requestJsonString = "{\"TYPE\":\"UJ_RAKLAP\",\"DATA\":{\"sorszam\":\"" + sorszam + "\",\"bizonylatId\":\"" + bizonylatId+ "\",\"vonalkod\":\"" + vonalkod + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (response.Length > 0)
            {
                SoundBeep.getInstance().beepWarning();
                return response;
            }
            else
            {
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
        }

        /// <summary>
        /// Success is recognized by the distinct TYPE PRINT_RAKLAP_OK rather than an echo of
        /// PRINT_RAKLAP. Any other TYPE returns null without a beep, so a caller sees the same null
        /// for a refused request as for a missing reply.
        /// </summary>
        public List<GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasModel> sendPrintRaklap(String raklap_id)
        {
            Program.createLoadWindow();
            var requestJsonString = "{\"TYPE\":\"PRINT_RAKLAP\",\"DATA\":{\"raklap_id\":\"" + raklap_id + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            // This early return gives no beep, unlike the null paths in the other methods.
            if (response == null) { Program.removeLoadWindow(); return null; }

            if (JSONHelper.getTYPE(response).Equals("PRINT_RAKLAP_OK"))
            {
                // Json.NET maps the whole reply onto the wrapper model, and only its DATA list
                // reaches the caller. The TYPE field is not passed on.
                GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasWrapperModel rakatCimkeNyomtatasWrapperModel = JsonConvert.DeserializeObject<GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasWrapperModel>(response);
                Program.removeLoadWindow();
                return rakatCimkeNyomtatasWrapperModel.DATA;
            } else
            {
                Program.removeLoadWindow();
                return null;
            }
            
        }

        /// <summary>
        /// Typical JSON contract used by most lookups below. A null or empty reply gives a warning
        /// beep and null. A reply whose TYPE equals the request TYPE gives a question beep and its
        /// deserialized DATA list. Any other TYPE gives a warning beep and null.
        /// </summary>
        public List<GalbeTro.raktar.vakbevet.models.VakbevetRaklapTetel> getVakbevetRaklapTetelek(
            String bizonylatId,
            String raklapId
            )
        {
            Program.createLoadWindow();

            // bizonylatId and raklapId are sent as quoted strings under those exact keys, without
            // escaping, so the ids must not contain quotes.
            var requestJsonString = "{\"TYPE\":\"" + GET_VAKVEBET_RAKLAP_TETELEK + "\",\"DATA\":{\"bizonylatId\":\"" + bizonylatId + "\",\"raklapId\":\"" + raklapId + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            // Empty text is rejected together with null, so JSONHelper.getTYPE is only ever given
            // a non-empty reply.
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // The same constant names the request TYPE and the expected reply TYPE, so the server
            // signals success by echoing it.
            if (JSONHelper.getTYPE(response).Equals(GET_VAKVEBET_RAKLAP_TETELEK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                GalbeTro.raktar.vakbevet.models.VakbevetRaklapTetelWrapperModel vakbevetRaklapTetelWrapperModel = JsonConvert.DeserializeObject<GalbeTro.raktar.vakbevet.models.VakbevetRaklapTetelWrapperModel>(response);
                return vakbevetRaklapTetelWrapperModel.DATA; 
            }
            else {
                SoundBeep.getInstance().beepWarning();
            }

            // Reached only after the warning beep for an unexpected TYPE.
            return null;
        }

        /// <summary>
        /// Completion call with a case-sensitive "OK" check. Reply "OK" becomes "" with a question
        /// beep, so "" means done. Any other non-null reply is returned unchanged with a warning
        /// beep. Example: a reply of "ok" is returned as "ok" and treated as a failure message.
        /// </summary>
        public String vakbevetRaklapKesz( string bizonylatId, String raklapId)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + VAKBEVET_RAKLAP_KESZ + "\",\"DATA\":{\"bizonylatId\":\"" + bizonylatId + "\",\"raklapId\":\"" + raklapId + "\"}}";

            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // "OK" is translated to "" here, so callers of this method test for "" rather than
                // for "OK".
                if (response.Equals("OK"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    return "";
                } else {
                    SoundBeep.getInstance().beepWarning();
                    return response;
                }
            }
        }

        /// <summary>
        /// Only a null reply produces a beep. Every other outcome is silent and is decided by the
        /// text check below.
        /// </summary>
        public String vakbevetVanGongyoleg(
            String cikkszam,
            String mennyiseg
            )
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"VAKVEBET_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":\"" + cikkszam + "\",\"mennyiseg\":\"" + mennyiseg + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // Accepted replies either start with IGEN: or equal NEM exactly. Example: "IGEN:5" and
            // "NEM" are returned whole, and the caller must read anything after the colon itself.
            // An empty reply, or any other text, fails both tests, shows an error box and returns
            // null, so null covers both a missing reply and a malformed one.
            if (!response.StartsWith("IGEN:") && !response.Equals("NEM"))
            {
                System.Windows.Forms.MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");
                return null;
            }
            return response;
        }

        /// <summary>
        /// A null reply returns null with a warning beep. An empty reply returns "", and any other
        /// reply is returned unchanged. Both non-null branches give the OK beep, so here the sound
        /// does not tell success from a server message, unlike betarolasSaveTermek.
        /// </summary>
        public String vakbevetSaveTermek(String ertek, String szavatossagiNap, String cikkszam, String bizonylatId, String raklapId, bool kellGongyoleg)
        {
            Program.createLoadWindow();

            // kellGongyoleg is concatenated as a C# bool, whose text is True or False, so the
            // server receives the quoted strings "True" or "False" rather than a JSON boolean.
            var requestJsonString = "{\"TYPE\":\"" + VAKBEVET_SAVE_TERMEK + "\",\"DATA\":{\"ertek\":\"" + ertek + "\",\"szavatossagiNap\":\"" + szavatossagiNap + "\",\"cikkszam\":\"" + cikkszam + "\",\"bizonylatId\":\"" + bizonylatId + "\",\"raklapId\":\"" + raklapId + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\"}}";

            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }else
            {
                Program.removeLoadWindow();
                if (response.Equals(""))
                {
                    SoundBeep.getInstance().beepOK();
                    return "";
                }
                else {
                    SoundBeep.getInstance().beepOK();
                    return response;
                }
            }
        }

        /// <summary>
        /// Lookup by vonalkod with four outcomes. A null or empty reply gives a warning beep and
        /// null. The not-found TYPE shows a message box and returns a new VakbevetRogzitesTetel
        /// whose cikkszam is "-1". The echoed TYPE returns the deserialized DATA. Any other TYPE
        /// gives a warning beep and null. Callers must therefore check both for null and for
        /// cikkszam "-1".
        /// </summary>
        public GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetel vakbevetGetTermek(String vonalkod)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + VAKBEVET_GET_TERMEK + "\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\"}}";

            String response = createAndSendRequest(requestJsonString);

            // This runs before the null check. Concatenating a null reply with + yields just the
            // prefix text, so the line does not throw when the reply is missing.
            Program.debugMessageBox("VAKBEVET_GET_TERMEK => " + response);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }else
            {
                Program.removeLoadWindow();
                if (JSONHelper.getTYPE(response).Equals("VAKBEVET_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
                {
                    System.Windows.Forms.MessageBox.Show("Nem található a termék");
                    // The marker object carries only cikkszam = "-1", and no beep sounds on this
                    // path, only the message box.
                    GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetel t = new GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetel();
                    t.cikkszam = "-1";
                    return t;
                } else if (JSONHelper.getTYPE(response).Equals(VAKBEVET_GET_TERMEK))
                {
                    SoundBeep.getInstance().beepQuestion();
                    Program.removeLoadWindow();

                    GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetelWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetelWrapperModel>(response);
                    return retVal.DATA;
                }
                else {
                    SoundBeep.getInstance().beepWarning();
                }
            }

            return null;
        }

        /// <summary>
        /// Matches vakbevetGetTermek except for the not-found case. Here not-found returns null
        /// after its message box instead of a "-1" marker, so null can mean not found, a failed
        /// exchange or an unexpected TYPE.
        /// </summary>
        public GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetel vakbevetGetTermekByCikkszamAndPdakid(String vonalkod, String pdakId)
        {
            Program.createLoadWindow();

            // Logs the request arguments before sending; the reply is logged separately after the
            // exchange.
            Program.debugMessageBox("VAKBEVET_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID => vonalkod: " + vonalkod + " | pdakId: " + pdakId);

            // The success TYPE is this same literal, echoed back, while the not-found TYPE is
            // shared with vakbevetGetTermek.
            var requestJsonString = "{\"TYPE\":\"VAKBEVET_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\",\"pdakId\":\"" + pdakId + "\"}}";  

            String response = createAndSendRequest(requestJsonString);

            Program.debugMessageBox("VAKBEVET_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID => " + response);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                if (JSONHelper.getTYPE(response).Equals("VAKBEVET_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
                {
                    System.Windows.Forms.MessageBox.Show("Nem található a termék");
                    return null;
                }
                else if (JSONHelper.getTYPE(response).Equals("VAKBEVET_GET_TERMEK_BY_CIKKSZAM_AND_PDAKID"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    Program.removeLoadWindow();

                    GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetelWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.vakbevet.models.VakbevetRogzitesTetelWrapperModel>(response);
                    return retVal.DATA;
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                }
            }

            return null;
        }    

        /// <summary>
        /// Takes no arguments and sends DATA as an empty object. It returns the list from
        /// VonalkodTipusWrapperModel under the echoed TYPE, or null after a warning beep.
        /// </summary>
        public List<GalbeTro.raktar.kitarolas.vonalkodtipus.models.VonalkodTipus> getVakbevetVonalkodTipus()
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"VAKBEVET_GET_VONALKOD_TIPUS\",\"DATA\":{}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                if (JSONHelper.getTYPE(response).Equals("VAKBEVET_GET_VONALKOD_TIPUS"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    Program.removeLoadWindow();

                    GalbeTro.raktar.kitarolas.vonalkodtipus.models.VonalkodTipusWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.kitarolas.vonalkodtipus.models.VonalkodTipusWrapperModel>(response);
                    return retVal.DATA;
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same case-sensitive "OK"-to-"" mapping as vakbevetRaklapKesz: "" means
        /// accepted, and other text is a message to show.
        /// </summary>
        public  String vakbevetSetUjVonalkod(String vonalkod, String cikkszam, String vonalkodTipus)
        {
            Program.createLoadWindow();
            var requestJsonString = "{\"TYPE\":\"VAKBEVET_SET_UJ_VONALKOD\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\",\"cikkszam\":\"" + cikkszam + "\",\"vonalkodTipus\":\"" + vonalkodTipus + "\"}}";
            String response = createAndSendRequest(requestJsonString);

            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            } else {
                Program.removeLoadWindow();
                if (response.Equals("OK"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    return "";
                } else
                {
                    SoundBeep.getInstance().beepWarning();
                    return response;
                }
            }
        }


        /// <summary>
        /// Single-object variant of the JSON contract: DATA is one KomissioNapiTeljesitmeny rather
        /// than a list. The request carries an empty DATA object.
        /// </summary>
        public KomissioNapiTeljesitmeny getKomissioTeljesimeny()
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\""+ KOMISSIO_NAPI_TELJESITMENY + "\",\"DATA\":{}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(KOMISSIO_NAPI_TELJESITMENY))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                KomissioNapiTeljesitmenyWrapperModel retVal = JsonConvert.DeserializeObject<KomissioNapiTeljesitmenyWrapperModel>(response);
                return retVal.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
            }

            return null;
        }

        /// <summary>
        /// Checks the NOT_FOUND TYPE first, which gives a warning beep, a message box and null.
        /// Then it checks the echoed TYPE for the list. A reply matching neither falls through to
        /// null with no beep, unlike getKomissioNapiTeljesitmenyBizonylat.
        /// </summary>
        public List<KomissioNapiTeljesitmenyKomissioModel> getKomissioNapiTeljesitmenyKomissio()
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK + "\",\"DATA\":{}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            // The NOT_FOUND test must stay separate from the success test, because both constants
            // are compared against the same TYPE value.
            if (JSONHelper.getTYPE(response).Equals(KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK_NOT_FOUND))
            {
                SoundBeep.getInstance().beepWarning();
                System.Windows.Forms.MessageBox.Show("Nincsenek komissiók!");
                return null;
            }
            if (JSONHelper.getTYPE(response).Equals(KOMISSIO_NAPI_TELJESITMENY_KOMISSIOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                KomissioNapiTeljesitmenyKomissioModelWrapperModel retVal = JsonConvert.DeserializeObject <KomissioNapiTeljesitmenyKomissioModelWrapperModel>(response);
                return retVal.DATA;
            }
            return null;
        }

        /// <summary>
        /// Same order of checks as getKomissioNapiTeljesitmenyKomissio, first NOT_FOUND and then
        /// the echoed TYPE. The difference is that an unrecognized TYPE here does give a warning
        /// beep before returning null.
        /// </summary>
        public List<KomissioNapiTeljesitmenyBizonylatModel> getKomissioNapiTeljesitmenyBizonylat(){
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK + "\",\"DATA\":{}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK_NOT_FOUND))
            {
                SoundBeep.getInstance().beepWarning();
                System.Windows.Forms.MessageBox.Show("Nincsenek bizonylatok!");
                return null;
            }
            if (JSONHelper.getTYPE(response).Equals(KOMISSIO_NAPI_TELJESITMENY_BIZONYLATOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                KomissioNapiTeljesitmenyBizonylatModelWrapperModel retVal = JsonConvert.DeserializeObject<KomissioNapiTeljesitmenyBizonylatModelWrapperModel>(response);
                return retVal.DATA;
            }
            else{
                SoundBeep.getInstance().beepWarning();
            }
            return null;
        }

        /// <summary>
        /// The reply is assigned but never examined. The caller gets no result and hears no beep on
        /// any path; only the load window is shown and removed around the exchange.
        /// </summary>
        public void egeszRaklapTarhelyBetarSend(String bizonylatId, String raklapId, String tarhelyId)
        {
            Program.createLoadWindow();
            var requestJsonString = "{\"TYPE\":\"BETAROLAS_SAVE_TERMEKEK_BY_RAKLAP\",\"DATA\":{\"bizonylatId\":\"" + bizonylatId + "\",\"raklapId\":\"" + raklapId + "\",\"tarhelyId\":\"" + tarhelyId + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Plain echo contract with an empty DATA object. The returned list comes from
        /// BetarolasBizonylatWrapperModel.DATA, or null after a warning beep.
        /// </summary>
        public List<GalbeTro.raktar.betarolas.models.BetarolasBizonylat> getBetarolasBizonylatok()
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + GET_BETAROLAS_BIZONYLATOK + "\",\"DATA\":{}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals(GET_BETAROLAS_BIZONYLATOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                GalbeTro.raktar.betarolas.models.BetarolasBizonylatWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.betarolas.models.BetarolasBizonylatWrapperModel>(response);
                return retVal.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
            }

            return null;
        }

        /// <summary>
        /// Sends cikkId and expects the echoed BETAROLAS_GET_MASIK_TARHELY TYPE. The result uses
        /// the betarolas TarhelyModel, which is a different type from the attarolas TarhelyModel
        /// returned by getAttarolasTarhelyek, even though the two requests have the same shape.
        /// </summary>
        public List<GalbeTro.raktar.betarolas.models.TarhelyModel> getBetarolasTarhelyek(String cikkId)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"BETAROLAS_GET_MASIK_TARHELY\",\"DATA\":{\"cikkId\":\"" + cikkId + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("BETAROLAS_GET_MASIK_TARHELY"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                GalbeTro.raktar.betarolas.models.TarhelyWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.betarolas.models.TarhelyWrapperModel>(response);
                return retVal.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
            }

            return null;
        }
       

        /// <summary>
        /// csakAru is an int, unlike the string parameters, and is sent as a JSON number.
        /// </summary>
        public List<GalbeTro.raktar.betarolas.models.BetarolasRaklapTetelek> getBetarolasRaklapTetelek(
            String bizonylatId,
            String raklapId,
            int csakAru
            )
        {
            Program.createLoadWindow();

            // csakAru is placed without quotes. Example: csakAru 1 produces "csakAru":1, while the
            // two ids are sent as quoted strings.
            var requestJsonString = "{\"TYPE\":\"" + GET_BETAROLAS_RAKLAP_TETELEK + "\",\"DATA\":{\"bizonylatId\":\"" + bizonylatId + "\",\"raklapId\":\"" + raklapId + "\",\"csakAru\":" + csakAru + "}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_BETAROLAS_RAKLAP_TETELEK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                GalbeTro.raktar.betarolas.models.BetarolasRaklapTetelekWrapperModel model = JsonConvert.DeserializeObject<GalbeTro.raktar.betarolas.models.BetarolasRaklapTetelekWrapperModel>(response);

                return model.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
            }

            return null;
        }

        /// <summary>
        /// Completion call that sends only raklapId. An exact "OK" becomes "" with a question beep,
        /// and other text is returned with a warning beep.
        /// </summary>
        public String betarolasKesz(String raklapId)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + BETAROLAS_KESZ + "\",\"DATA\":{\"raklapId\":\"" + raklapId + "\"}}";

            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                if (response.Equals("OK"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    return "";
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                    return response;
                }
            }
        }

        /// <summary>
        /// Lookup by vonalkod restricted to raklapId. Two separate not-found TYPEs each show their
        /// own message box and return null without a beep. A caller therefore gets null in these
        /// cases as well as on failure; only the user sees which case occurred.
        /// </summary>
        public GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetel betarolasGetTermek(String vonalkod, String raklapId)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + BETAROLAS_GET_TERMEK + "\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\",\"raklapId\":\"" + raklapId + "\"}}";
            String response = createAndSendRequest(requestJsonString);

            // Logs the raw reply before it is checked; a null reply prints just the prefix.
            Program.debugMessageBox("BETAROLAS_GET_TERMEK => " + response);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // The not-found TYPEs are checked before the success TYPE. Each comparison calls
                // getTYPE again on the same reply.
                if (JSONHelper.getTYPE(response).Equals("BETAROLAS_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
                {
                    System.Windows.Forms.MessageBox.Show("Nem található termék!");
                    return null;

                }
                else if (JSONHelper.getTYPE(response).Equals("BETAROLAS_GET_TERMEK_NINCS_RAKALAPON_A_TERMEK"))
                {
                    System.Windows.Forms.MessageBox.Show("Nincs raklapon a termék!");
                    return null;
                }
                else if (JSONHelper.getTYPE(response).Equals(BETAROLAS_GET_TERMEK))
                {
                    SoundBeep.getInstance().beepQuestion();
                    Program.removeLoadWindow();

                    GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelWrapperModel>(response);

                    return retVal.DATA;
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                }
            }

            return null;
        }

        /// <summary>
        /// Matches betarolasGetTermek with pdakId added. The success TYPE is the echoed literal
        /// BETAROLAS_GET_TERMEK_AND_PDAKID, while the two not-found TYPEs are the same ones
        /// betarolasGetTermek checks.
        /// </summary>
        public GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetel betarolasGetTermekByCikkszamAndPdakid(String vonalkod, String raklapId, String pdakId)
        {
            Program.createLoadWindow();

            // Logs the three request arguments before sending, mirroring the reply log after the
            // exchange.
            Program.debugMessageBox("BETAROLAS_GET_TERMEK_AND_PDAKID => vonalkod: " + vonalkod + " | raklapId: " + raklapId + " | pdakId: " + pdakId);

            var requestJsonString = "{\"TYPE\":\"BETAROLAS_GET_TERMEK_AND_PDAKID\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\",\"raklapId\":\"" + raklapId+ "\",\"pdakId\":\"" + pdakId + "\"}}";
            String response = createAndSendRequest(requestJsonString);

            Program.debugMessageBox("BETAROLAS_GET_TERMEK_AND_PDAKID => " + response);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                if (JSONHelper.getTYPE(response).Equals("BETAROLAS_GET_TERMEK_NEM_TALALHATO_A_TERMEK"))
                {
                    System.Windows.Forms.MessageBox.Show("Nem található termék!");
                    return null;

                }
                else if (JSONHelper.getTYPE(response).Equals("BETAROLAS_GET_TERMEK_NINCS_RAKALAPON_A_TERMEK"))
                {
                    System.Windows.Forms.MessageBox.Show("Nincs raklapon a termék!");
                    return null;
                }
                else if (JSONHelper.getTYPE(response).Equals("BETAROLAS_GET_TERMEK_AND_PDAKID"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    Program.removeLoadWindow();

                    GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelWrapperModel>(response);

                    return retVal.DATA;
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                }
            }

            return null;
        }

        /// <summary>
        /// DATA arrives as a list, but only one element is returned. An empty list shows a message
        /// box and returns null. Example: a DATA list with two entries yields the first entry, and
        /// the second is ignored.
        /// </summary>
        public GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelRaklap betarolasGetTermekTarhely(String vonalkod)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + BETAROLAS_GET_TERMEK_TARHELY + "\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length==0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                if (JSONHelper.getTYPE(response).Equals(BETAROLAS_GET_TERMEK_TARHELY))
                {
                    SoundBeep.getInstance().beepQuestion();
                    Program.removeLoadWindow();
                    GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelRaklapWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.betarolas.models.BetarolasRogzitesTetelRaklapWrapperModel>(response);
                    // Count is read only after the TYPE matched, so an empty list is treated as
                    // "not found" rather than as a failed exchange.
                    if (retVal.DATA.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Nincs ilyen tárhely");
                        return null;
                    }
                    else {
                        return retVal.DATA[0];
                    }
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                }
            }
            return null;
        }

        /// <summary>
        /// Same reply check as vakbevetVanGongyoleg under the TYPE BETAROLAS_VAN_GONGYOLEG. The
        /// result is "IGEN:…" or "NEM" returned whole, or null after an error box or on a missing
        /// reply.
        /// </summary>
        public String betarolasVanGongyoleg(
            String cikkszam,
            String mennyiseg
            )
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"BETAROLAS_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":\"" + cikkszam + "\",\"mennyiseg\":\"" + mennyiseg + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (!response.StartsWith("IGEN:") && !response.Equals("NEM"))
            {
                System.Windows.Forms.MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");
                return null;
            }
            return response;
        }

        /// <summary>
        /// Adds tarhelyId compared with vakbevetSaveTermek, and kellGongyoleg again travels as the
        /// string "True" or "False". Success is an empty reply and gets a question beep; any other
        /// text is returned with a warning beep.
        /// </summary>
        public String betarolasSaveTermek(String ertek, String szavatossagiNap, String cikkszam, String bizonylatId, String raklapId, String tarhelyId, bool kellGongyoleg)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + BETAROLAS_SAVE_TERMEK + "\",\"DATA\":{\"ertek\":\"" + ertek + "\",\"szavatossagiNap\":\"" + szavatossagiNap + "\",\"cikkszam\":\"" + cikkszam + "\",\"bizonylatId\":\"" + bizonylatId + "\",\"raklapId\":\"" + raklapId + "\",\"tarhelyId\":\"" + tarhelyId + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\"}}";

            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // An empty reply means success for this request, not "OK", so callers test the
                // returned value for "".
                if (response.Equals(""))
                {
                    SoundBeep.getInstance().beepQuestion();
                    return "";
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                    return response;
                }
            }
        }

        /// <summary>
        /// Same shape as getBetarolasTarhelyek but with the ATTAROLAS_GET_MASIK_TARHELY TYPE. The
        /// reply is deserialized into the attarolas TarhelyWrapperModel.
        /// </summary>
        public List<GalbeTro.raktar.attarolas.models.TarhelyModel> getAttarolasTarhelyek(String cikkId)
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"ATTAROLAS_GET_MASIK_TARHELY\",\"DATA\":{\"cikkId\":\"" + cikkId + "\"}}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("ATTAROLAS_GET_MASIK_TARHELY"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                GalbeTro.raktar.attarolas.models.TarhelyWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.attarolas.models.TarhelyWrapperModel>(response);
                return retVal.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
            }

            return null;
        }
        /// <summary>
        /// The request holds only TYPE and no DATA key at all, unlike the lookups that send an
        /// empty DATA object. The success TYPE is the echoed GET_ATTAROLAS_CIKKLISTA.
        /// </summary>
        public List<GalbeTro.raktar.attarolas.models.AttarolasCikk> getAttarolasCikklista()
        {
            Program.createLoadWindow();
            var requestJsonString = "{\"TYPE\":\"" + GET_ATTAROLAS_CIKKLISTA + "\"}";
            String response = createAndSendRequest(requestJsonString);
            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_ATTAROLAS_CIKKLISTA))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                GalbeTro.raktar.attarolas.models.AttarolasCikkWrapperModel retVal = JsonConvert.DeserializeObject<GalbeTro.raktar.attarolas.models.AttarolasCikkWrapperModel>(response);
                return retVal.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
            }
            return null;
        }

        /// <summary>
        /// Sends only the TYPE with no DATA key. An exact "OK" becomes "" with a question beep, and
        /// any other non-null reply is returned with a warning beep.
        /// </summary>
        public String attarolasKesz()
        {
            Program.createLoadWindow();

            var requestJsonString = "{\"TYPE\":\"" + ATTAROLAS_KESZ + "\"}";

            String response = createAndSendRequest(requestJsonString);
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                if (response.Equals("OK"))
                {
                    SoundBeep.getInstance().beepQuestion();
                    return "";
                }
                else
                {
                    SoundBeep.getInstance().beepWarning();
                    return response;
                }
            }
        }

    }
}
