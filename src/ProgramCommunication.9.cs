/*
 * Wraps request and reply exchanges with a remote server for four workflows: vezetett komissio,
 * alternativ vakbevet, tura rendeles and tura ellenorzes. Most methods build a JSON text from a
 * TYPE and an optional DATA object and send it through createAndSendRequest. Around that call they
 * use Program.createLoadWindow and Program.removeLoadWindow. They then read the reply's TYPE with
 * JSONHelper.getTYPE to pick a path: deserialize with Newtonsoft.Json into a model, show a
 * MessageBox, or return null. Several methods set the static RemoteCommunication.logFilePath to
 * Logger.komissioLogFilePath, and that setting stays for later requests. Some methods read the
 * current order id from Program.getCurrentBF_id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Newtonsoft.Json;
using GalbeTro;
using GalbeTro.Models;
using GalbeTro.VezetettKomissio.models;
using TermekModel = GalbeTro.VezetettKomissio.models.TermekModel;
using GalbeTro.raktar.alternativ_vakbevet.models;
using GalbeTro.raktar.alternativ_vakbevet;
using GalbeTro.turarendeles.Models;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        /// <summary>
        /// Requests the vezetett komissio product list with a TYPE-only message. It returns null
        /// when the reply is null, empty or of another TYPE. Otherwise it returns the DATA list of
        /// the deserialized wrapper.
        /// </summary>
        public List<TermekModel> getVezetettKomissioTermekLista()
        {
            String msg = "{\"TYPE\":\"GET_VEZETETT_KOMISSIO_TERMEK_LISTA\"}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            // The reply's TYPE must repeat the request TYPE exactly. Any other TYPE falls through
            // to the final return null.
            if (JSONHelper.getTYPE(response).Equals("GET_VEZETETT_KOMISSIO_TERMEK_LISTA"))
            {
                TermekWrapperModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TermekWrapperModel>(response);
               
                return wm.DATA;
            }
            return null;
        }

        /// <summary>
        /// Sends the exit request and passes the raw reply back unparsed, which may be null. The
        /// caller decides what the reply means.
        /// </summary>
        public String vezetettKomissioExit()
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"EXIT_VEZETETT_KOMISSIO\"}";

            String response = createAndSendRequest(msg);

            Program.removeLoadWindow();

            return response;
        }

        /// <summary>
        /// Converts the numeric BTE_id to text by concatenating it with an empty string, so a
        /// BTE_id of 42 is sent as "42". It then delegates to the string overload.
        /// </summary>
        public TermekFullModelWrapper vezetettKomissioSelectTermek(TermekModel model)
        {
            return vezetettKomissioSelectTermek("" + model.BTE_id);
        }

        /// <summary>
        /// Asks the server for the full record of one product and returns it, or returns null. It
        /// returns null on a null or empty reply, on a fatal-error reply, when the user declines to
        /// pick again, and on any unmatched TYPE. The no-stock case still returns the model, so
        /// callers must check EXTRA_PARANCS themselves.
        /// </summary>
        public TermekFullModelWrapper vezetettKomissioSelectTermek(String BTE_id)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SELECT_VEZETETT_KOMISSIO_TERMEK\",\"DATA\":{\"bteId\":\""
                + BTE_id + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            Program.removeLoadWindow();

            

            // A fatal-error reply is shown to the user through its MSG field, and the method
            // returns null so the caller stops.
            if (JSONHelper.getTYPE(response).Equals("SELECT_VEZETETT_KOMISSIO_TERMEK_VEGZETES_HIBA"))
            {
                VevoiRendelesVegzetesHibaModel hw = Newtonsoft.Json.JsonConvert.DeserializeObject<VevoiRendelesVegzetesHibaModel>(response);
                MessageBox.Show(hw.MSG);

                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("SELECT_VEZETETT_KOMISSIO_TERMEK"))
            {
                TermekFullModelWrapper wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TermekFullModelWrapper>(response);
                // When stock is unavailable, the message is shown but the model is still returned.
                // This differs from the fatal case, which returns null.
                if (wm.EXTRA_PARANCS.Equals("SELECT_VEZETETT_KOMISSIO_TERMEK_NINCS_ELERHETO_KESZLET"))
                {
                    MessageBox.Show(wm.EXTRA_MSG);

                    return wm;
                }

                // The already-picked amount is turned into an int. Anything Convert.ToInt32 cannot
                // convert is caught and counted as 0, so no repeat-pick warning appears for it.
                int komissiozott_keszlet = 0;
                try
                {
                    komissiozott_keszlet = Convert.ToInt32(wm.DATA.eddig_komissiozott_keszlet);
                }
                catch (Exception ex)
                {
                    komissiozott_keszlet = 0;
                }

                // Any non-zero count, including a negative one, opens a Yes/No warning that shows
                // the name, the ordered quantity and the amount picked so far. For example, with 3
                // already picked out of 10 ordered, answering Yes returns the model and answering
                // No returns null.
                if (!komissiozott_keszlet.Equals(0))
                {
                    DialogResult dialogResult = MessageBox.Show("Ez a termék már komissiozva lett:\n" + wm.DATA.nev +
                        "\nRendeleve:" + wm.DATA.rendelt_mennyiseg +
                        "\nEddig kiszedve:" + wm.DATA.eddig_komissiozott_keszlet +
                        "\nSzeretnéd újra komissiozni?", "Figyelmeztetés", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    if (dialogResult == DialogResult.Yes)
                    {
                        return wm;
                    }
                    return null;

                }
                else
                {
                    return wm;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks a scanned barcode against the product's cikkszam, which is sent as cikkId.
        /// Komissio logging is switched on first. Only the TRUE reply yields a CheckModel. A FALSE
        /// reply and an unknown reply both return null, so the caller cannot tell a mismatch apart
        /// from an unexpected answer.
        /// </summary>
        public CheckModel vezetettKomissioCheckTermekVonalkod(String vonalkod, TermekFullModel model)
        {
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"CHECK_VEZETETT_KOMISSIO_TERMEK_VONALKOD\",\"DATA\":{\"vonalkod\":\""
                + vonalkod + "\",\"cikkId\":\"" + model.cikkszam + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            Program.removeLoadWindow();
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("CHECK_VEZETETT_KOMISSIO_TERMEK_VONALKOD_TRUE"))
            {
                CheckWrapperModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<CheckWrapperModel>(response);
                 
                return wm.DATA;
            }
            else if (JSONHelper.getTYPE(response).Equals("CHECK_VEZETETT_KOMISSIO_TERMEK_VONALKOD_FALSE"))
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Records a picked quantity. ertek is written as a bare JSON number, while every other
        /// field is a quoted string. The server reply is ignored, and a beep plays whatever the
        /// outcome.
        /// </summary>
        public void vezetettKomissioSaveTermekMennyiseg(String BF_id, String bteId, double mennyiseg, String szavIdo,
            int raklapAzonosito, int kiszedesiSorrend,double szorzo)
        {
            Program.createLoadWindow();
            // ertek is szorzo times mennyiseg, formatted with the invariant culture so that the
            // decimal separator is always a point. For example, szorzo 0.5 and mennyiseg 3 give
            // 1.5, sent as "1.5" even where the local culture uses a comma.
            String msg = "{\"TYPE\":\"SAVE_VEZETETT_KOMISSIO_TERMEK_MENNYISEG\",\"DATA\":{\"BF_id\":\""
                + BF_id + "\",\"BTE_id\":\"" + bteId + "\",\"ertek\":"+(szorzo*mennyiseg).ToString(CultureInfo.InvariantCulture)+",\"kiszedesiSorrend\":\"" 
                + kiszedesiSorrend + "\",\"raklapAzonosito\":\"" + raklapAzonosito 
                + "\",\"szavDatum\":\"" + szavIdo + "\"}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();
        }

        /// <summary>
        /// Asks for the next product after the given bteId and returns the raw reply for the caller
        /// to parse. A beep plays before the load window is removed.
        /// </summary>
        public String vezetettKomissioGetNextTermek(String bteId)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"NEXT_VEZETETT_KOMISSIO_TERMEK\",\"DATA\":{\"bteId\":\"" + bteId + "\"}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();

            return response;
        }

        #region ALTERNATÍV VÁKBEVÉTELEZÉS

        /// <summary>
        /// Fetches the order list for alternativ vakbevet. It shows a message and returns null for
        /// a NOT_FOUND reply and for a list reply with no entries. It returns null silently for a
        /// null, empty or unknown reply.
        /// </summary>
        public List<AlternativVakbevetRendelesModel> getAlternativBevetelSzallitoiRendelesLista()
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"GET_ALTERNATIV_VAKBEVET_LISTA\"}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("GET_ALTERNATIV_VAKBEVET_LISTA_NOT_FOUND"))
            {
                MessageBox.Show("Nincs rendelés lista");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("GET_ALTERNATIV_VAKBEVET_LISTA"))
            {
                AlternativVakbevetRendelesWrapperModels wm = Newtonsoft.Json.JsonConvert
                    .DeserializeObject<AlternativVakbevetRendelesWrapperModels>(response);

                // An empty DATA list is handled like a missing list: the user gets a message and
                // the caller gets null, never an empty list.
                if (wm.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs találat");
                    return null;
                }

                return wm.DATA;
            }

            return null;
        }

        /// <summary>
        /// Asks whether packaging applies for a cikkszam and quantity. It returns the raw reply
        /// only when that reply starts with "IGEN:" or is exactly "NEM", and the caller parses
        /// whatever follows the prefix.
        /// </summary>
        public String alternativVakbevetVanGongyoleg(string cikkszam, string mennyiseg)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"ALTERNATIV_VAKVEBET_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":\"" + cikkszam + "\",\"mennyiseg\":\"" + mennyiseg + "\"}}";

            String response = createAndSendRequest(msg);

            // Only null is caught here with a warning beep. An empty reply goes on to the format
            // check below.
            if (response == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            // Any other form, including an empty string, shows a generic error message and returns
            // null.
            if (!response.StartsWith("IGEN:") && !response.Equals("NEM"))
            {
                MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");
                return null;
            }

            return response;           
        }

        /// <summary>
        /// Sets an order's status together with a tarhely. Here an empty reply means success.
        /// </summary>
        public bool setAlternativVakbevetSzallitoirendelesStatusKivalaszt(String BF_id, String tarhely)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SET_ALTERNATIV_VAKBEVET_STATUS_KIVALASZT\",\"DATA\":{\"BF_id\":\"" + BF_id + "\",\"tarhely\":\"" + tarhely + "\"}}";

            String response = createAndSendRequest(msg);
            
            Program.removeLoadWindow();

            // A null reply fails without any message. A non-empty reply is treated as an error
            // text and shown as-is.
            if (response == null)
                return false;
            if (response.Length > 0)
            {
                MessageBox.Show(response);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the order's BF_id for the felbenhagy step and returns the raw reply. A beep plays
        /// after the request.
        /// </summary>
        public String alternativVakbevetFelbenhagy(String BF_id)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"ALTERNATIV_VAKBEVET_FELBENHAGY\",\"DATA\":{\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();

            return response;            
        }

        /// <summary>
        /// Sends the exit-check request for the order and returns the raw reply, so the caller can
        /// decide whether to call alternativVakbevetBefejez next.
        /// </summary>
        public string alternativVakbevetBefejezCheck(String BF_id)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"ALTERNATIV_VAKBEVET_KILEPES_CHECK\",\"DATA\":{\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();

            return response;
        }

        /// <summary>
        /// Sends the exit request for the order and returns the raw reply for the caller to
        /// interpret.
        /// </summary>
        public string alternativVakbevetBefejez(String BF_id)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"ALTERNATIV_VAKBEVET_KILEPES\",\"DATA\":{\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();

            return response;
        }

        /// <summary>
        /// Sends the error-exit request for the order. Like the other exit calls, it returns the
        /// raw reply and beeps regardless of the outcome.
        /// </summary>
        public string alternativVakbevetHibasKilepes(String BF_id)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"ALTERNATIV_VAKBEVET_HIBAS_KILEPES\",\"DATA\":{\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();

            return response;
        }

        /// <summary>
        /// Sends an empty DATA object, so nothing in the request itself identifies an order. It
        /// returns the raw reply.
        /// </summary>
        public string alternativVakbevetJovahagyottBefejezes()
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"ALTERNATIV_VAKBEVET_JOVAHGYOTT_BEFEJEZES\",\"DATA\":{}}";

            String response = createAndSendRequest(msg);

            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();

            return response;
        }

        /// <summary>
        /// Formats the date as year, month and day joined by dashes, with no time part, before
        /// delegating to the string overload.
        /// </summary>
        public bool selectAlternativVakbevetSzallitoirendelesTermekRecord(String BTE_id, String ertek, DateTime szavatossagDate, bool kellGongyoleg)
        {

            return selectAlternativVakbevetSzallitoirendelesTermekRecord(BTE_id, ertek, szavatossagDate.ToString("yyyy-MM-dd"), kellGongyoleg);
        }

        



        /// <summary>
        /// Sends one product record with its value, expiry day and packaging flag. It returns false
        /// only when the server replies with a warning.
        /// </summary>
        public bool selectAlternativVakbevetSzallitoirendelesTermekRecord(String BTE_id, String ertek, String szavatossagDate, bool kellGongyoleg)
            
        {
            Program.createLoadWindow();
            // kellGongyoleg is concatenated as a C# bool, so it goes out as the quoted text "True"
            // or "False", not as a JSON boolean.
            String msg = "{\"TYPE\":\"SELECT_ALTERNATIV_VAKBEVET_TERMEK_RECORD\",\"DATA\":{\"BTE_id\":\""
                + BTE_id + "\",\"ertek\":\"" + ertek + "\",\"szavatossagiNap\":\"" + szavatossagDate
                + "\",\"kellGongyoleg\":\"" + kellGongyoleg + "\"}}";

            String response = createAndSendRequest(msg);

            Program.removeLoadWindow();

            // A null or empty reply skips the warning check and ends in true, the same result as
            // an accepted record.
            if (response != null && response.Length > 0)
            { 
                if(JSONHelper.getTYPE(response).Equals("SELECT_ALTERNATIV_VAKBEVET_TERMEK_RECORD_WARNING"))
                {
                    TermekRecordWarning wm = Newtonsoft.Json.JsonConvert
                        .DeserializeObject<TermekRecordWarning>(response);

                    MessageBox.Show(wm.EXTRA_MSG);

                    return false;
                }

            }


            return true;
        }

        /// <summary>
        /// Looks up a product in the order by scanned barcode for the given pdakId. It returns the
        /// first entry of the reply's DATA, or null after showing an error or when the reply is
        /// unrecognised.
        /// </summary>
        public AlternativVakbevetRendelesTermekModel selectAlternativVakbevetSzallitorendelesTermek(String BF_id,
            String vonalkod, String pdakId)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SELECT_ALTERNATIV_VAKBEVET_TERMEK\",\"DATA\":{\"BF_id\":\""
                + BF_id
                + "\",\"vonalkod\":\"" + vonalkod + "\",\"pdakId\":\"" + pdakId + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("SELECT_ALTERNATIV_VAKBEVET_TERMEK_OK"))
            {
                AlternativVakbevetRendelesTermekWrapperModels wm = Newtonsoft.Json.JsonConvert
                    .DeserializeObject<AlternativVakbevetRendelesTermekWrapperModels>(response);
                // Only the first element of DATA is returned, and any further elements are
                // ignored.
                return wm.DATA[0];
            }
            else if (JSONHelper.getTYPE(response).Equals("SELECT_BEVETELEZES_SZALLITOTOL_SZALLITOIRENDELES_TERMEK_ERROR"))
            {
                SelectTermekError tmp = Newtonsoft.Json.JsonConvert
                    .DeserializeObject<SelectTermekError>(response);
                MessageBox.Show(tmp.MSG);

                return null;
            }

            return null;
        }

        /// <summary>
        /// Fetches the item list for an order. Sounds tell the outcomes apart: a warning beep for a
        /// null, empty or unknown reply, a question beep on success, and a message box for
        /// NOT_FOUND.
        /// </summary>
        public List<AlternativVakbevetCikkListaModel> getAlternativVakbevetCikklista(String BF_id)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"GET_ALTERNATIV_VAKBEVET_CIKK_LISTA\",\"DATA\":{\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }

            
            Program.removeLoadWindow();

            // The success path beeps and calls removeLoadWindow once more before it deserializes.
            if (JSONHelper.getTYPE(response).Equals("GET_ALTERNATIV_VAKBEVET_CIKK_LISTA"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();

                AlternativeVakbevetCIkkListaModelWrapperModel wm = Newtonsoft.Json.JsonConvert
                .DeserializeObject<AlternativeVakbevetCIkkListaModelWrapperModel>(response);

                return wm.DATA;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_ALTERNATIV_VAKBEVET_CIKK_LISTA_NOT_FOUND"))
            {
                MessageBox.Show("Nem található cikk!");
                return null;
            }
            else
            {
                // An unrecognised TYPE gets only a warning beep, with no message, and returns
                // null.
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }
        #endregion

        #region TuraRendeles

        /// <summary>
        /// Fetches the tura order list and returns the whole deserialized model rather than only
        /// its DATA. It switches on komissio logging and writes start and end lines, plus the reply
        /// TYPE when one is matched.
        /// </summary>
        public TuraRendelesListaModel getTuraRendelesLista()
        {
            Logger.komissioLog("getTuraRendelesLista() start");

            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            String msg = "{\"TYPE\":\"GET_TURA_LISTA\"}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Logger.komissioLog("getTuraRendelesLista() end");
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            // NOT_FOUND is logged and shown to the user before returning null. Other unmatched
            // TYPEs are only logged.
            if (JSONHelper.getTYPE(response).Equals("GET_TURA_LISTA_NOT_FOUND"))
            {
                Logger.komissioLog("return command: GET_TURA_LISTA_NOT_FOUND");
                Logger.komissioLog("getTuraRendelesLista() end");
                MessageBox.Show("Nincs jelenleg összeszedhető rendelés");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_LISTA"))
            {
                Logger.komissioLog("return command: GET_TURA_LISTA");
                Logger.komissioLog("getTuraRendelesLista() end");
                TuraRendelesListaModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesListaModel>(response);

                return wm;
            }
            else
            {
                Logger.komissioLog("getTuraRendelesLista() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// Selects a tura product by barcode within order BF_id. It follows the same decision path
        /// as vezetettKomissioSelectTermek: fatal error returns null, no stock returns the model
        /// after a message, and a non-zero picked count asks for confirmation. Each branch is also
        /// written to the komissio log.
        /// </summary>
        public TuraRendelesTermekModel sendTuraRendelesTermek(String BF_id, String vonalkod)
        {
            Logger.komissioLog("sendTuraRendelesTermek() start");
            
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SELECT_TURA_TERMEK\",\"DATA\":{\"vonalkod\":\""
                + vonalkod + "\",\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Logger.komissioLog("sendTuraRendelesTermek() end");
                Program.removeLoadWindow();
                return null;
            }
            
            Program.removeLoadWindow();
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("SELECT_TURA_TERMEK_VEGZETES_HIBA"))
            {
                Logger.komissioLog("return command: SELECT_TURA_TERMEK_VEGZETES_HIBA");
                TuraRendelesVegzetesHibaModel hw = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesVegzetesHibaModel>(response);
                MessageBox.Show(hw.MSG);

                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("SELECT_TURA_TERMEK"))
            {
                Logger.komissioLog("return command: SELECT_TURA_TERMEK");
                TuraRendelesTermekModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesTermekModel>(response);
                if (wm.EXTRA_PARANCS.Equals("SELECT_TURA_TERMEK_NINCS_ELERHETO_KESZLET"))
                {
                    MessageBox.Show(wm.EXTRA_MSG);

                    return wm;
                }

                // The raw picked value is logged before conversion, and a conversion failure is
                // logged with its message. The count then falls back to 0, so no confirmation is
                // asked.
                int komissiozott_keszlet = 0;
                try
                {
                    Logger.komissioLog("Check eddig komissiozott ertek: :"+ wm.DATA.eddig_komissiozott_keszlet);
                    komissiozott_keszlet = Convert.ToInt32(wm.DATA.eddig_komissiozott_keszlet);
                }
                catch (Exception ex)
                {
                    Logger.komissioLog("Check eddig komissiozott ertek hiba: "+ex.Message);
                    komissiozott_keszlet = 0;
                }

                // A non-zero count needs a Yes to go on. The user's choice is logged, and No
                // returns null.
                if (!komissiozott_keszlet.Equals(0))
                {
                    DialogResult dialogResult = MessageBox.Show("Ez a termék már komissiozva lett:\n" + wm.DATA.nev +
                        "\nRendeleve:" + wm.DATA.rendelt_mennyiseg +
                        "\nEddig kiszedve:" + wm.DATA.eddig_komissiozott_keszlet +
                        "\nSzeretnéd újra komissiozni?", "Figyelmeztetés", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                    if (dialogResult == DialogResult.Yes)
                    {
                        Logger.komissioLog("Ez a termék már komissiozva lett DIALOG YES");
                        return wm;
                    }
                    Logger.komissioLog("Ez a termék már komissiozva lett DIALOG NO");
                    return null;

                }
                else
                {
                    return wm;
                }
            }

            Logger.komissioLog("sendTuraRendelesTermek() end(NULL)");
            return null;
        }
        /// <summary>
        /// Records the picked quantity for a tura product. ertek is szorzo times menny as an
        /// invariant-culture JSON number; for example, szorzo 12 and menny 2 send 24. BTE_id and
        /// the int fields are sent as quoted text. The reply is ignored, and a beep plays
        /// afterwards.
        /// </summary>
        public void sendTuraRendelesTermekKivalasztottMennyiseg(String BF_id, double szorzo, double menny, int BTE_id,
            int kiszedesiSorrend, int raklapAzonosito, String vonalkod, String szavDatum)
        {
            Logger.komissioLog("sendTuraRendelesTermekKivalasztottMennyiseg() start");

            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();

            String msg = "{\"TYPE\":\"TURA_TERMEK_MENNYISEG_RECORD\",\"DATA\":{\"BF_id\":\""
                + BF_id + "\",\"BTE_id\":\""+BTE_id+"\",\"ertek\":" + (szorzo*menny).ToString(CultureInfo.InvariantCulture) + 
                ",\"kiszedesiSorrend\":\"" + kiszedesiSorrend + "\",\"raklapAzonosito\":\"" + raklapAzonosito
                + "\",\"vonalkod\":\"" + vonalkod + "\",\"szavDatum\":\"" + szavDatum+"\"}}";

            String response = createAndSendRequest(msg);

            Logger.komissioLog("sendTuraRendelesTermekKivalasztottMennyiseg() end");
            SoundBeep.getInstance().beepQuestion();

            Program.removeLoadWindow();
        }
        /// <summary>
        /// Selects a tura order by the BF_id of the given model and returns the raw reply unparsed.
        /// </summary>
        public String sendSelectTuraRendeles(TuraRendelesModel vrm)
        {
            Logger.komissioLog("sendSelectTuraRendeles() start");

            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SELECT_TURA\",\"DATA\":{\"BF_id\":\"" + vrm.BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            Logger.komissioLog("sendSelectTuraRendeles() end");

            Program.removeLoadWindow();

            return response;
        }

        /// <summary>
        /// Uses the order id from Program.getCurrentBF_id, so a current order must already be set
        /// before this is called.
        /// </summary>
        public void sendKilepesTuraRendelesTermek()
        {
            sendKilepesTuraRendelesTermek(Program.getCurrentBF_id());
        }

        /// <summary>
        /// Sends the exit request for the order's product step. The reply is not read; only the log
        /// lines and the load-window calls follow it.
        /// </summary>
        public void sendKilepesTuraRendelesTermek(String BF_id)
        {
            Logger.komissioLog("sendKilepesTuraRendelesTermek() start");

            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"KILEPES_TURA_TERMEK\",\"DATA\":{\"BF_id\":\"" + BF_id + "\"}}";

            String response = createAndSendRequest(msg);
            Logger.komissioLog("sendKilepesTuraRendelesTermek() end");

            Program.removeLoadWindow();
        }
        #endregion

        #region TuraElleorzes

        /// <summary>
        /// Fetches the list of orders for tura ellenorzes. NOT_FOUND shows a message and returns
        /// null. A matching reply returns the whole deserialized model.
        /// </summary>
        public TuraRendelesEllenorzesListaModel getTuraRendelesEllenorzesLista()
        {
            String msg = "{\"TYPE\":\"GET_TURA_ELLENORZES_LISTA\"}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_ELLENORZES_LISTA_NOT_FOUND"))
            {
                MessageBox.Show("Nincs jelenleg ellenőrizhető rendelés");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_ELLENORZES_LISTA"))
            {
                TuraRendelesEllenorzesListaModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesEllenorzesListaModel>(response);

                return wm;
            }
            return null;
        }

        /// <summary>
        /// Reads the current order id from Program, then fetches that order's items for checking.
        /// The null, NOT_FOUND and matched paths work the same way as in the list request above.
        /// </summary>
        public TuraRendelesEllenorzesCikkListaModel getTuraRendelesEllenorzesCikkLista()
        {
            String msg = "{\"TYPE\":\"GET_TURA_ELLENORZES_CIKK_LISTA\",\"DATA\":{\"BF_id\":\"" + Program.getCurrentBF_id() + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_ELLENORZES_CIKK_LISTA_NOT_FOUND"))
            {
                MessageBox.Show("Nincs jelenleg ellenőrizhető cikk");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_ELLENORZES_CIKK_LISTA"))
            {
                TuraRendelesEllenorzesCikkListaModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesEllenorzesCikkListaModel>(response);

                return wm;
            }
            return null;
        }

        /// <summary>
        /// Deserializes into the same model type as getTuraRendelesEllenorzesCikkLista but sends a
        /// different request TYPE. It also switches on komissio logging and logs each outcome.
        /// </summary>
        public TuraRendelesEllenorzesCikkListaModel getTuraRendelesCikkLista()
        {
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Logger.komissioLog("getTuraRendelesCikkLista() start");

            String msg = "{\"TYPE\":\"GET_TURA_CIKK_LISTA\",\"DATA\":{\"BF_id\":\"" + Program.getCurrentBF_id() + "\"}}";

            String response = createAndSendRequest(msg);

            if (response == null || response.Length == 0)
            {
                Logger.komissioLog("getTuraRendelesCikkLista() end");
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_CIKK_LISTA_NOT_FOUND"))
            {
                Logger.komissioLog("current command: GET_TURA_CIKK_LISTA_NOT_FOUND");
                Logger.komissioLog("getTuraRendelesCikkLista() end");
                MessageBox.Show("Nincs jelenleg ellenőrizhető cikk");
                return null;
            }

            if (JSONHelper.getTYPE(response).Equals("GET_TURA_CIKK_LISTA"))
            {
                Logger.komissioLog("current command: GET_TURA_CIKK_LISTA");
                Logger.komissioLog("getTuraRendelesCikkLista() end");
                TuraRendelesEllenorzesCikkListaModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesEllenorzesCikkListaModel>(response);

                return wm;
            }
            else
            {
                Logger.komissioLog("getTuraRendelesCikkLista() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// Selects an order for checking by its BF_id. The reply is discarded, so the caller gets
        /// no sign of success or failure.
        /// </summary>
        public void sendSelectTuraRendelesEllenorzes(TuraRendelesEllenorzesModel vrm)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SELECT_TURA_ELLENORZES\",\"DATA\":{\"BF_id\":\"" + vrm.BF_id + "\"}}";

            String response = createAndSendRequest(msg);

            Program.removeLoadWindow();
        }

        /// <summary>
        /// Records a checked quantity. ertek is menny alone in invariant-culture format, so szorzo
        /// does not change the value sent.
        /// </summary>
        public void sendTuraRendelesEllenorzesCikkTermekKivalasztottMennyiseg(double szorzo, double menny,int BTE_id,String vonalkod)
        {
            Program.createLoadWindow();

            String msg = "{\"TYPE\":\"TURA_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD\",\"DATA\":{\"BTE_id\":\""
                + BTE_id + "\",\"ertek\":" + menny.ToString(CultureInfo.InvariantCulture) + ",\"vonalkod\":\"" + vonalkod + "\"}}";

            String response = createAndSendRequest(msg);

            Program.removeLoadWindow();
        }

        /// <summary>
        /// Sends the exit request for the current order's check step, with the id taken from
        /// Program.getCurrentBF_id. The reply is not read.
        /// </summary>
        public void sendKilepesTuraRendelesEllenorzesCikk()
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"KILEPES_TURA_ELLENORZES_CIKK\",\"DATA\":{\"BF_id\":\""+Program.getCurrentBF_id()+"\"}}";

            String response = createAndSendRequest(msg);

            Program.removeLoadWindow();
        }

        /// <summary>
        /// Fetches one product for checking and returns its DATA, or null for any other TYPE. In
        /// the no-stock case a message is shown, but the DATA is still returned.
        /// </summary>
        public TuraRendelesEllenorzesCikkTermekElemekModel getTuraRendelesEllenorzesTermek(String bteid)
        {
            Program.createLoadWindow();
            String msg = "{\"TYPE\":\"SELECT_TURA_ELLENORZES_TERMEK\",\"DATA\":{\"BTE_id\":\"" + bteid + "\"}}";

            String response = createAndSendRequest(msg);

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("SELECT_TURA_ELLENORZES_TERMEK"))
            {
                TuraRendelesEllenorzesCikkTermekModel wm = Newtonsoft.Json.JsonConvert.DeserializeObject<TuraRendelesEllenorzesCikkTermekModel>(response);

                if(wm.EXTRA_PARANCS.Equals("SELECT_TURA_ELLENORZES_TERMEK_NINCS_ELERHETO_KESZLET")){
                    MessageBox.Show(wm.EXTRA_MSG);
                }

                return wm.DATA;
            }
            return null;
        }

        #endregion
    }
}
