/*
 * Each public method here builds a JSON request by string concatenation, with a TYPE value and
 * usually a DATA object, sends it through createAndSendRequest, and turns the reply into a model,
 * a list, a bool or a string. Every method that sends a request calls Program.createLoadWindow
 * before sending and Program.removeLoadWindow once a reply or null comes back. Replies are checked
 * in one of two ways. Either JSONHelper.getTYPE is compared with an expected type and the text is
 * deserialized with Newtonsoft.Json into a wrapper model, or the raw text is compared with "OK",
 * the empty string or a colon test. Many methods point the shared logFilePath field at
 * Logger.bizonylatLogFilePath, and the recording and search methods signal the outcome with
 * SoundBeep.
 */
using GalbeTro.Bevetelezes.Szallitoi.models;
using GalbeTro.Bizonylat.Rogzites;
using GalbeTro.Bizonylat.Rogzites.models;
using GalbeTro.raktar.vakbevet.models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        #region Szallitorol_bevetelezes
        /// <summary>
        /// Looks up one supplier-order line by BF_id and barcode and returns only the first element
        /// of the reply's DATA list. It returns null when the reply is null or empty, when the list
        /// is empty, when the reply type is the _ERROR one, or when the type is anything else.
        /// </summary>
        public BevetelezesSzallitoiRendelesTermekModel selectBevetelezesSzallitotolSzallitorendelesTermek(
            string BF_id, string vonalkod
        )
        {
            // The load window stays up until the reply arrives. Every return below runs after a
            // removeLoadWindow call, so a new early return has to remove the window too.
            Program.createLoadWindow();

            // For BF_id "12" and vonalkod "123" the text becomes
            // {"TYPE":"<constant>","DATA":{"BF_id":"12","vonalkod":"123"}}, with both values sent
            // as JSON strings.
            String request = "{\"TYPE\":\"" + SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK + "\",\"DATA\":" +
                                "{\"BF_id\":\"" + BF_id + "\",\"vonalkod\":\"" + vonalkod + "\"}}";
            string response = createAndSendRequest(request);

            // A null or empty reply returns null without a message box, so the caller cannot tell
            // it apart from a not-found result.
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Success is signalled by the separate _OK reply type, not by an echo of the request
            // type as in the methods further down.
            if (JSONHelper.getTYPE(response).Equals(SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_OK))
            {
                BevetelezesSzallitoiRendelesTermekWrapperModels models = JsonConvert.DeserializeObject<BevetelezesSzallitoiRendelesTermekWrapperModels>(response);
                // An OK reply with an empty list is handled like the _ERROR reply: the same
                // message box is shown and null is returned.
                if (models.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs találat");
                    return null;
                }

                // If several lines match the barcode, only index 0 is returned and the rest are
                // dropped.
                return models.DATA[0];
            }

            // Any reply type other than _OK and _ERROR skips both branches and returns null with
            // no message.
            if (JSONHelper.getTYPE(response).Equals(SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_ERROR))
            {
                MessageBox.Show("Nincs találat");
                return null;
            }

            return null;
        }

        /// <summary>
        /// Sends the received quantity and expiry for one order line. The expiry is sent under the
        /// key szavatossagiNap, not under the parameter's name. Returns true when the server
        /// answers "OK"; any other answer is shown and false returned.
        /// </summary>
        public bool selectBevetelezesSzallitotolSzallitoirendelesTermekRecord(
            string BTE_id, string ertek, string szavatossagDate
        )
        {
            // This method checks no reply type; the whole reply text is the result.
            Program.createLoadWindow();

            // The date is inserted exactly as the caller passed it, with no formatting here, so it
            // must arrive already in the form the request needs.
            String request = "{\"TYPE\":\"" + SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_RECORD + "\",\"DATA\":" +
                                "{\"BTE_id\":\"" + BTE_id + "\",\"ertek\":\"" + ertek + "\",\"szavatossagiNap\":\"" + szavatossagDate + "\"}}";
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();
            // The comparison is exact and case-sensitive on the raw text. A null or empty reply
            // also fails it and takes this branch.
            if (response != "OK")
            {
                MessageBox.Show(response);
                return false;
            }
            return true;
        }
        #endregion

        #region Bizonylat rogzites
        /// <summary>
        /// Fetches the GazdasagiEsemenyFejModel list for the given mode. Success here means the
        /// reply's TYPE echoes the request constant itself, not an _OK variant.
        /// </summary>
        public List<GazdasagiEsemenyFejModel> getBizonylatRogzitesGazdasagiEsemenyek(string mode)
        {
            Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyek() start");
            // The shared logFilePath field is switched to the bizonylat log before the request is
            // sent. Nothing here switches it back, so it keeps this value for later calls in the
            // class.
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_BIZONLYAT_ROGZITES_GAZDASAGI_ESEMENYEK + "\",\"DATA\":" +
                                "{\"mode\":\"" + mode + "\"}}";
            string response = createAndSendRequest(request);
            
            // No reply: the method logs, removes the load window and returns null without a
            // message box.
            if (response == null || response.Length == 0)
            {
                Logger.bizonylatLog("null or empty response");
                Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyek() end");
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Any reply type other than the echoed constant is logged as an end(NULL) result and
            // returns null.
            if (JSONHelper.getTYPE(response).Equals(GET_BIZONLYAT_ROGZITES_GAZDASAGI_ESEMENYEK))
            {
                Logger.bizonylatLog("return command: GET_BIZONLYAT_ROGZITES_GAZDASAGI_ESEMENYEK");
                Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyek() end");
                Program.removeLoadWindow();
                // Only the DATA list of the wrapper is passed back to the caller; the TYPE field
                // is discarded.
                GazdasagiEsemenyFejWrapperModel models = JsonConvert.DeserializeObject<GazdasagiEsemenyFejWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyek() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// Returns the raw reply text instead of a parsed model. The caller gets the whole string
        /// when it passes the colon test, and null otherwise.
        /// </summary>
        public string getBizonylatRogzitesRaklapSorszam(string bizonylatId)
        {
            Logger.bizonylatLog("getBizonylatRogzitesRaklapSorszam() start");
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();
            // The request type is written as a literal string here rather than as one of the
            // class's constants.
            String request = "{\"TYPE\":\"GET_BIZONYLAT_BIZONYLAT_ROGZITES_RAKLAP_SORSZAM\",\"DATA\":" +
                                           "{\"bizonylatId\":\"" + bizonylatId + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                Logger.bizonylatLog("null or empty response");
                Logger.bizonylatLog("getBizonylatRogzitesRaklapSorszam() end");
                Program.removeLoadWindow();
                return null;
            }

           

            // The colon test is the only success check. For example, a reply like {"x":1} contains
            // ':' and is returned unchanged, while a plain text reply with no colon is treated as
            // an error message.
            if (response.IndexOf(":") > -1)
            {
                Program.removeLoadWindow();
                return response;
            }

           
            Program.removeLoadWindow();
            // The reply without a colon is shown to the user as it came back, and the method then
            // returns null.
            MessageBox.Show(response);

            Program.removeLoadWindow();
            Logger.bizonylatLog("getBizonylatRogzitesRaklapSorszam() end(NULL)");
            return null;
        }

        /// <summary>
        /// Fetches the document list for the selected event id. The same
        /// SEND_..._GAZDASAGI_ESEMENY_ID constant serves as the request type and as the expected
        /// reply type.
        /// </summary>
        public List<GazdasagiEsemenyBizonylatiListaModel> getBizonylatRogzitesGazdasagiEsemenyBizonylatLista(string gazdasagiEsemenyId)
        {
            Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyBizonylatLista() start");
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + SEND_BIZONYLAT_ROGZITES_VALASZTOTT_GAZDASAGI_ESEMENY_ID + "\",\"DATA\":" +
                                "{\"gazdasagiEsemenyId\":\"" + gazdasagiEsemenyId + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                Logger.bizonylatLog("null or empty response");
                Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyBizonylatLista() end");
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(SEND_BIZONYLAT_ROGZITES_VALASZTOTT_GAZDASAGI_ESEMENY_ID))
            {
                Logger.bizonylatLog("return command: SEND_BIZONYLAT_ROGZITES_VALASZTOTT_GAZDASAGI_ESEMENY_ID");
                Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyBizonylatLista() end");
                Program.removeLoadWindow();
                GazdasagiEsemenyBizonylatiListaWrapperModel models = JsonConvert.DeserializeObject<GazdasagiEsemenyBizonylatiListaWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                Logger.bizonylatLog("getBizonylatRogzitesGazdasagiEsemenyBizonylatLista() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// Fetches the item list for an event id. This follows the same echo-type pattern as the
        /// other list getters, but it does not log a "null or empty response" line.
        /// </summary>
        public List<GazdasagiEsemenyTetelModel> getBizonylatRogzitesTetelGazdasagiEsemeny(string gazdasagiEsemenyId)
        {
            Logger.bizonylatLog("getBizonylatRogzitesTetelGazdasagiEsemeny() start");
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_BIZONYLAT_BIZONYLAT_ROGZITES_TETEL_GAZDASAGI_ESEMENY + "\",\"DATA\":" +
            "{\"gazdasagiEsemenyId\":\"" + gazdasagiEsemenyId + "\"}}";
            string response = createAndSendRequest(request);

            // A null or empty reply logs only the end line, removes the load window and returns
            // null.
            if (response == null || response.Length == 0)
            {
                Logger.bizonylatLog("getBizonylatRogzitesTetelGazdasagiEsemeny() end");
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_BIZONYLAT_BIZONYLAT_ROGZITES_TETEL_GAZDASAGI_ESEMENY))
            {
                Logger.bizonylatLog("return command: GET_BIZONYLAT_BIZONYLAT_ROGZITES_TETEL_GAZDASAGI_ESEMENY");
                Logger.bizonylatLog("getBizonylatRogzitesTetelGazdasagiEsemeny() end");
                Program.removeLoadWindow();
                GazdasagiEsemenyTetelWrapperModel models = JsonConvert.DeserializeObject<GazdasagiEsemenyTetelWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                Logger.bizonylatLog("getBizonylatRogzitesTetelGazdasagiEsemeny() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// Fetches header data for a document. The whole reply is deserialized straight into
        /// GazdasagiEsemenyTetelAdatokModel instead of a wrapper, so that model's properties bind
        /// to the reply's top-level keys.
        /// </summary>
        public GazdasagiEsemenyTetelAdatokModel getBizonylatRogzitesRogzitesFejAdatok(string bizonylatId)
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_BIZONYLAT_BIZONYLAT_ROGZITES_FEJ_ADATOK + "\",\"DATA\":" +
                                           "{\"bizonylatId\":\"" + bizonylatId + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Any other reply type returns null with no message box and no log entry.
            if (JSONHelper.getTYPE(response).Equals(GET_BIZONYLAT_BIZONYLAT_ROGZITES_FEJ_ADATOK))
            {
                Program.removeLoadWindow();
                GazdasagiEsemenyTetelAdatokModel models = JsonConvert.DeserializeObject<GazdasagiEsemenyTetelAdatokModel>(response);
                return models;
            }

            return null;
        }

        /// <summary>
        /// Fetches the article list for a document id and returns the wrapper's DATA list, or null
        /// on a missing or unmatched reply.
        /// </summary>
        public List<GazdasaiEsemenyBizonylatiListCikkModel> getBizonylatCikkListByBizonylatiListaId(string bizonylatId)
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_BIZONYLAT_CIKK_LIST_BY_BIZONYLATI_LISTA_ID + "\",\"DATA\":" +
                                            "{\"bizonylatId\":\"" + bizonylatId + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_BIZONYLAT_CIKK_LIST_BY_BIZONYLATI_LISTA_ID))
            {
                Program.removeLoadWindow();
                GazdasaiEsemenyBizonylatiListCikkWrapperModel models = JsonConvert.DeserializeObject<GazdasaiEsemenyBizonylatiListCikkWrapperModel>(response);
                return models.DATA;
            }

            return null;
        }

        /// <summary>
        /// Sends KILEPES_BIZONYLAT_ROGZITES for a document. The server's success signal is an empty
        /// reply, not "OK": any non-empty text is shown and false is returned.
        /// </summary>
        public bool sendBizonylatKesz(string bizonylatId)
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\"KILEPES_BIZONYLAT_ROGZITES\",\"DATA\":" +
                                           "{\"bizonylatId\":\"" + bizonylatId + "\"}}";
            string response = createAndSendRequest(request);

            // Only null counts as no answer here. An empty string is the success case, which ends
            // at the confirmation message box and returns true.
            if (response == null)
            {
                Program.removeLoadWindow();
                return false;
            }

            Program.removeLoadWindow();
            if (response.Length > 0)
            {
                MessageBox.Show(response);
                return false;
            }

            MessageBox.Show("Bizonylat kész");
            return true;
        }

        /// <summary>
        /// Looks up a product by barcode for a given event item and document. There are two
        /// separate not-found reply types, each with its own message box, plus the success type,
        /// which returns the wrapper's single DATA model.
        /// </summary>
        public BizonylatRogzitesTetel getBizonylatRogzitesRogzitesTermekByVonalkod(string vonalkod, string gazdasagiEsemenyTetelId, string bizonylatId)
        {
            Logger.bizonylatLog("getBizonylatRogzitesRogzitesTermekByVonalkod() start");
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD + "\",\"DATA\":" +
                                           "{\"vonalkod\":\"" + vonalkod + "\",\"gazdasagiEsemenyTetelId\":\"" + gazdasagiEsemenyTetelId + "\",\"bizonylatId\":\"" + bizonylatId + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                Logger.bizonylatLog("getBizonylatRogzitesRogzitesTermekByVonalkod() end");
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();


            // Both not-found types are compared as whole strings with Equals, so the longer
            // ..._KOZPONTBAN type never also matches the shorter ..._NEM_TALALHATO_A_TERMEK check
            // below it.
            if (JSONHelper.getTYPE(response).Equals("GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK_KOZPONTBAN"))
            {
                Logger.bizonylatLog("return command: GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK_KOZPONTBAN");
                Logger.bizonylatLog("getBizonylatRogzitesRogzitesTermekByVonalkod() end");
                MessageBox.Show("A termék nincs a másik egységhez rendelve!");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK"))
            {
                Logger.bizonylatLog("return command: GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK");
                Logger.bizonylatLog("getBizonylatRogzitesRogzitesTermekByVonalkod() end");
                MessageBox.Show("Nem található a termék");
                return null;
            }

            // The success type is checked last. Any unmatched type falls to the else branch and
            // returns null without a message box.
            if (JSONHelper.getTYPE(response).Equals(GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD))
            {
                Logger.bizonylatLog("return command: GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD");
                Logger.bizonylatLog("getBizonylatRogzitesRogzitesTermekByVonalkod() end");
                Program.removeLoadWindow();
                BizonylatRogzitesTetelWrapperModel models = JsonConvert.DeserializeObject<BizonylatRogzitesTetelWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                Logger.bizonylatLog("getBizonylatRogzitesRogzitesTermekByVonalkod() end(NULLL)");
                return null;
            }
        }

        /// <summary>
        /// The DateTime overload formats the date with the custom pattern yyyy-MM-dd (four-digit
        /// year, then two-digit month and day joined by hyphens). It passes a null tarhelyId, so
        /// the request is built without the tarhelyId key.
        /// </summary>
        public string saveBizonylatTetelRogzites(
            BizonylatRogzitesTetel model, string mennyiseg, DateTime szavatossagDate, string eladasiArNetto, string eladasiArBrutto, string raklapAzonosito, string kiszedesiSorrend
        )
        {
            return saveBizonylatTetelRogzites(model, mennyiseg, szavatossagDate.ToString("yyyy-MM-dd"), eladasiArNetto, eladasiArBrutto, raklapAzonosito, kiszedesiSorrend, null);
        }

        /// <summary>
        /// This string-date overload forwards the date text unchanged and uses a null tarhelyId,
        /// which selects the shorter request body below.
        /// </summary>
        public string saveBizonylatTetelRogzites(
            BizonylatRogzitesTetel model, string mennyiseg, string szavatossagDate, string eladasiArNetto, string eladasiArBrutto, string raklapAzonosito, string kiszedesiSorrend
        )
        {
            return saveBizonylatTetelRogzites(model, mennyiseg, szavatossagDate, eladasiArNetto, eladasiArBrutto, raklapAzonosito, kiszedesiSorrend, null);
        }

        /// <summary>
        /// Saves one recorded document item. It returns null when no reply arrives, "" when the
        /// reply is exactly "OK", and otherwise the reply text, so callers treat an empty string as
        /// success.
        /// </summary>
        public string saveBizonylatTetelRogzites(
            BizonylatRogzitesTetel model, string mennyiseg, string szavatossagDate, string eladasiArNetto, string eladasiArBrutto, string raklapAzonosito, string kiszedesiSorrend, string tarhelyId
        )
        {
            Logger.bizonylatLog("saveBizonylatTetelRogzites() start");
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();

            String request = "";

            // The two request bodies differ only in the leading tarhelyId key. Every other key and
            // value is built the same way in both, so an edit to one body has to be repeated in
            // the other.
            if (tarhelyId == null)
            {
                request = "{\"TYPE\":\"" + SAVE_BIZONYLAT_TETEL_ROGZITES + "\",\"DATA\":" +
                                                               "{\"raklapAzonosito\":\"" + raklapAzonosito + "\",\"kiszedesiSorrend\":\"" + kiszedesiSorrend + "\",\"szavatossagiIdo\":\"" + szavatossagDate + "\",\"updtee\":\"" + model.updatee + "\",\"bizonylatId\":\"" + model.bizonylatId + "\",\"gazdasaiEsemenyTetelId\":\"" + model.gazdasaiEsemenyTetelId + "\",\"cikkId\":\"" + model.cikkId + "\",\"megnevezes\":\"" + model.megnevezes + "\",\"arTipusKod\":\"" + model.arTipusKod + "\",\"meeKod\":\"" + model.meeKod + "\",\"mee\":\"" + model.mee + "\"" +
                    ",\"mennyiseg\":\"" + mennyiseg + "\",\"bizonylatiAlapArNetto\":\"" + model.bizonylatiAlapArNetto + "\",\"bizonylatiAlapArBrutto\":\"" + model.bizonylatiAlapArBrutto + "\",\"afaKod\":\"" + model.afaKod + "\",\"bizonylatiArNetto\":\"" + Convert.ToDouble(model.bizonylatiArNetto).ToString("N4") + "\",\"bizonylatiArBrutto\":\"" + Convert.ToDouble(model.bizonylatiArBrutto).ToString("N4") + "\",\"kedvId\":\"" + model.kedvId + "\",\"marRogzitettMeny\":\"" + model.marRogzitettMeny + "\",\"bizonylatTetelId\":\"" + model.bizonylatTetelId + "\",\"ujEladasiArNetto\":\"" + Convert.ToDouble(eladasiArNetto).ToString("N4") + "\",\"ujEladasiArBrutto\":\"" + Convert.ToDouble(eladasiArBrutto).ToString("N4") + "\",\"eladasiArTipus\":\"" + model.eladasiArTipus + "\"" +
                    "}}";
            }
            else
            {
                request = "{\"TYPE\":\"" + SAVE_BIZONYLAT_TETEL_ROGZITES + "\",\"DATA\":" +
                                                               "{\"tarhelyId\":\"" + tarhelyId + "\",\"raklapAzonosito\":\"" + raklapAzonosito + "\"" +
                                                               ",\"kiszedesiSorrend\":\"" + kiszedesiSorrend + "\"" +
                                                               ",\"szavatossagiIdo\":\"" + szavatossagDate + "\"" +
                                                               ",\"updtee\":\"" + model.updatee + "\",\"bizonylatId\":\"" + model.bizonylatId + "\",\"gazdasaiEsemenyTetelId\":\"" + model.gazdasaiEsemenyTetelId + "\",\"cikkId\":\"" + model.cikkId + "\",\"megnevezes\":\"" + model.megnevezes + "\",\"arTipusKod\":\"" + model.arTipusKod + "\",\"meeKod\":\"" + model.meeKod + "\",\"mee\":\"" + model.mee + "\"" +
                    ",\"mennyiseg\":\"" + mennyiseg + "\",\"bizonylatiAlapArNetto\":\"" + model.bizonylatiAlapArNetto + "\",\"bizonylatiAlapArBrutto\":\"" + model.bizonylatiAlapArBrutto + "\",\"afaKod\":\"" + model.afaKod + "\",\"bizonylatiArNetto\":\"" + Convert.ToDouble(model.bizonylatiArNetto).ToString("N4") + "\",\"bizonylatiArBrutto\":\"" + Convert.ToDouble(model.bizonylatiArBrutto).ToString("N4") + "\",\"kedvId\":\"" + model.kedvId + "\",\"marRogzitettMeny\":\"" + model.marRogzitettMeny + "\",\"bizonylatTetelId\":\"" + model.bizonylatTetelId + "\",\"ujEladasiArNetto\":\"" + Convert.ToDouble(eladasiArNetto).ToString("N4") + "\",\"ujEladasiArBrutto\":\"" + Convert.ToDouble(eladasiArBrutto).ToString("N4") + "\",\"eladasiArTipus\":\"" + model.eladasiArTipus + "\"" +
                    "}}";
            }

            // Both branches send through this one call, so logging and beeps are the same whether
            // or not tarhelyId is present.
            string response = createAndSendRequest(request);

            // No reply plays a warning beep and returns null, which callers can tell apart from
            // both "" and an error text.
            if (response == null)
            {
                Logger.bizonylatLog("saveBizonylatTetelRogzites() end");
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // The reply must be exactly "OK". A success plays beepQuestion and any other text
            // plays beepWarning; the beep is the only feedback, since this method shows no message
            // box.
            if (response.Equals("OK"))
            {
                Logger.bizonylatLog("response OK");
                Logger.bizonylatLog("saveBizonylatTetelRogzites() end");
                SoundBeep.getInstance().beepQuestion();
                return "";
            }
            else
            {
                Logger.bizonylatLog("response ERROR: " + response);
                Logger.bizonylatLog("saveBizonylatTetelRogzites() end");
                SoundBeep.getInstance().beepWarning();
                return response;
            }
        }

        /// <summary>
        /// Searches articles by name. cikkNev passes through escapeJsonValue before it is inserted,
        /// unlike the id parameters elsewhere in this file. A hit plays beepQuestion, and a miss or
        /// an empty reply plays beepWarning.
        /// </summary>
        public List<BizonylatTetelRogzitesSearchCikk> getBizonylatTetelRogzitesSearchCikkByNev(string cikkNev)
        {
            Logger.bizonylatLog("getBizonylatTetelRogzitesSearchCikkByNev() start");
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();
            
            String request = "{\"TYPE\":\"" + BIZONYLAT_TETEL_ROGZITES_SEARCH_CIKK_BY_NEV + "\",\"DATA\":" +
                                           "{\"cikkNev\":\"" + escapeJsonValue(cikkNev) + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                Logger.bizonylatLog("getBizonylatTetelRogzitesSearchCikkByNev() end");
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // The match is on the echoed constant. Any other reply type logs end(NULL), plays a
            // warning beep and returns null.
            if (JSONHelper.getTYPE(response).Equals(BIZONYLAT_TETEL_ROGZITES_SEARCH_CIKK_BY_NEV))
            {
                Logger.bizonylatLog("return command: BIZONYLAT_TETEL_ROGZITES_SEARCH_CIKK_BY_NEV");
                Logger.bizonylatLog("getBizonylatTetelRogzitesSearchCikkByNev() end");
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                BizonylatTetelRogzitesSearchCikkWrapperModel models = JsonConvert.DeserializeObject<BizonylatTetelRogzitesSearchCikkWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                Logger.bizonylatLog("getBizonylatTetelRogzitesSearchCikkByNev() end(NULL)");
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }

        /*
         * Vakbevét
         */
        public List<VakbevetRogzitesSearchCikk> getVakbevetRogzitesSearchCikkByNev(string cikkNev)
        {
            // The log path is switched to the bizonylat log even though this method writes no log
            // lines itself.
            logFilePath = Logger.bizonylatLogFilePath;

            Program.createLoadWindow();

            // Same flow as the document article search, but the request and expected reply types
            // are the literal VAKBEVET_ROGZITES_SEARCH_CIKK_BY_NEV text.
            String request = "{\"TYPE\":\"VAKBEVET_ROGZITES_SEARCH_CIKK_BY_NEV\",\"DATA\":" +
                                           "{\"cikkNev\":\"" + escapeJsonValue(cikkNev) + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Only an exact echo of the literal type counts as a hit. Any other type plays
            // beepWarning and returns null.
            if (JSONHelper.getTYPE(response).Equals("VAKBEVET_ROGZITES_SEARCH_CIKK_BY_NEV"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                VakbevetRogzitesSearchCikkWrapperModel models = JsonConvert.DeserializeObject<VakbevetRogzitesSearchCikkWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }


        /// <summary>
        /// Lists the documents for this flow. The request has only a TYPE key and no DATA object.
        /// </summary>
        public List<VakbevetBizonylat> getVakbevetBizonylatok()
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_VAKBEVET_BIZONYLATOK + "\"}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_VAKBEVET_BIZONYLATOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                VakbevetBizonylatWrapperModel models = JsonConvert.DeserializeObject<VakbevetBizonylatWrapperModel>(response);
                return models.DATA;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }

        /// <summary>
        /// Returns the whole VakbevetRaklapWrapperModel rather than its DATA list, so the caller
        /// gets every field of the reply. The bizonylatSzam argument is sent under the key
        /// bizonylatId.
        /// </summary>
        public VakbevetRaklapWrapperModel getVakbevetRaklapok(string bizonylatSzam)
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + GET_VAKBEVET_BIZONYLAT_RAKLAPOK + "\",\"DATA\":" +
                                           "{\"bizonylatId\":\"" + bizonylatSzam + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Only the echoed GET_VAKBEVET_BIZONYLAT_RAKLAPOK type counts as success; any other
            // type returns null with a warning beep.
            if (JSONHelper.getTYPE(response).Equals(GET_VAKBEVET_BIZONYLAT_RAKLAPOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                VakbevetRaklapWrapperModel models = JsonConvert.DeserializeObject<VakbevetRaklapWrapperModel>(response);
                return models;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }

        /// <summary>
        /// Same steps as getVakbevetRaklapok, but it sends and expects GET_BIZONYLAT_RAKLAPOK and
        /// deserializes that reply into the same VakbevetRaklapWrapperModel type.
        /// </summary>
        public VakbevetRaklapWrapperModel getVakbevetRaklapokEW(string bizonylatSzam)
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\""+ GET_BIZONYLAT_RAKLAPOK + "\",\"DATA\":" +
                                           "{\"bizonylatId\":\"" + bizonylatSzam + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_BIZONYLAT_RAKLAPOK))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                VakbevetRaklapWrapperModel models = JsonConvert.DeserializeObject<VakbevetRaklapWrapperModel>(response);
                return models;
            }
            else
            {
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }

        /// <summary>
        /// Marks the document done and uses the same string contract as saveBizonylatTetelRogzites:
        /// null for no reply, "" for "OK", and otherwise the reply text. It shows no message box;
        /// success and failure are signalled only by the beep and the return value.
        /// </summary>
        public string vakbevetKesz(string bizonylatId)
        {
            Program.createLoadWindow();

            String request = "{\"TYPE\":\"" + VAKBEVET_KESZ + "\",\"DATA\":" +
                                           "{\"bizonylatId\":\"" + bizonylatId + "\"}}";
            string response = createAndSendRequest(request);

            if (response == null)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // Unlike sendBizonylatKesz, success here is the exact text "OK". An empty reply takes
            // the else branch and is returned as "" after a warning beep.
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
        #endregion
    }
}
