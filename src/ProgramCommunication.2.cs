/*
 * Sends JSON requests to a remote service and turns the replies into model objects. Most methods
 * follow the same steps: show the load window, build a request string with a TYPE and an optional
 * DATA object, send it through createAndSendRequest, then remove the window. The reply is then
 * checked with JSONHelper.getTYPE. Some methods return the deserialized DATA to the caller. Others
 * store the result in shared fields (such as the Rakat*, AtvetPozKivalasztas* and connectionOK
 * members) that callers read after the call returns. Several fire-and-forget methods send a
 * request and ignore the reply completely.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GalbeTro.Models;
using System.Windows.Forms;
using Newtonsoft.Json;
using GalbeTro.Leltar.Leltar.models;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        /// <summary>
        /// Fetches the item list for the current BF_id. It writes to the commission log and removes
        /// the load window on every reply path, but it never opens the window itself. It returns
        /// null for an empty reply, for the NOT_FOUND type, or for any unknown type.
        /// </summary>
        public VevoiRendelesEllenorzesCikkListaModel getVevoiRendelesCikkLista()
        {
            // The log path is a static field, so the assignment stays in effect for later requests
            // until something else changes it.
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Logger.komissioLog("getVevoiRendelesCikkLista() start");
            // BF_id is written as a quoted JSON string, whatever type getCurrentBF_id returns.
            String request = "{\"TYPE\":\"GET_VEVOI_RENDELES_CIKK_LISTA\",\"DATA\":{\"BF_id\":\"" + Program.getCurrentBF_id() + "\"}}";
            String response = createAndSendRequest(request);
            // A null or empty reply is treated as no answer, so getTYPE is never called on it.
            if (response == null || response.Length == 0)
            {
                Logger.komissioLog("getVevoiRendelesCikkLista() end");
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                // The window is removed before the type checks, so the message box below does not
                // appear underneath it.
                Program.removeLoadWindow();
                if (JSONHelper.getTYPE(response).Equals("GET_VEVOI_RENDELES_CIKK_LISTA_NOT_FOUND"))
                {
                    Logger.komissioLog("current command: GET_VEVOI_RENDELES_CIKK_LISTA_NOT_FOUND");
                    Logger.komissioLog("getVevoiRendelesCikkLista() end");
                    MessageBox.Show("Nincs jelenleg ellenőrizhető cikk");
                    return null;
                }
                else if (JSONHelper.getTYPE(response).Equals("GET_VEVOI_RENDELES_CIKK_LISTA"))
                {
                    Logger.komissioLog("current command: GET_VEVOI_RENDELES_CIKK_LISTA");
                    Logger.komissioLog("getVevoiRendelesCikkLista() end");
                    // The whole reply is deserialized into the model, not just DATA, so the caller
                    // gets the TYPE-level fields as well.
                    VevoiRendelesEllenorzesCikkListaModel answer = (VevoiRendelesEllenorzesCikkListaModel)JsonConvert.DeserializeObject<VevoiRendelesEllenorzesCikkListaModel>(response);
                    return answer;
                }
                // A reply type that matches neither branch is logged with the "(NULL)" suffix.
                // This lets it be told apart from the normal end lines.
                Logger.komissioLog("getVevoiRendelesCikkLista() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// Sends the BF_id taken from the passed model and discards the reply, so the caller gets
        /// no sign of success or failure.
        /// </summary>
        public void sendSelectVevoiRendelesEllenorzes(VevoiRendelesEllenorzesModel vrm)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"SELECT_VEVOI_RENDELES_ELLENORZES\",\"DATA\":{\"BF_id\":\"" + vrm.BF_id + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Only menny is sent as the quantity; szorzo is not used. The quantity is written unquoted
        /// as a JSON number, with a decimal point whatever the current culture.
        /// </summary>
        public List<VevoiRendelesEllenorzesCikkModel> sendVevoiRendelesEllenorzesCikkTermekKivalasztottMennyiseg(double szorzo, double menny, int BTE_id, String vonalkod)
        {
            Program.createLoadWindow();
            // BTE_id and vonalkod are quoted strings, while ertek is a bare number; for example,
            // BTE_id 42 and menny 2.5 give "BTE_id":"42","ertek":2.5.
            String request = "{\"TYPE\":\"VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD\",\"DATA\":{\"BTE_id\":\"" + BTE_id + "\",\"ertek\":" + menny.ToString(CultureInfo.InvariantCulture) + ",\"vonalkod\":\"" + vonalkod + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
            // Only null is rejected here; an empty reply still goes to getTYPE.
            if (response == null)
                return null;
            if (JSONHelper.getTYPE(response).Equals("VEVOI_RENDELES_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD"))
            {
                VevoiRendelesEllenorzesCikkUpdateModel answer = (VevoiRendelesEllenorzesCikkUpdateModel)JsonConvert.DeserializeObject<VevoiRendelesEllenorzesCikkUpdateModel>(response);
                // Only the DATA list of the update model is returned; the rest of the reply is
                // dropped.
                return answer.DATA;
            }
            return null;
        }

        /// <summary>
        /// Sends the exit request for the current BF_id; the reply is not inspected.
        /// </summary>
        public void sendKilepesVevoiRendelesEllenorzesCikk()
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"KILEPES_VEVOI_RENDELES_ELLENORZES_CIKK\",\"DATA\":{\"BF_id\":\"" + Program.getCurrentBF_id() + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Looks up one item by BTE_id. The load window is removed here without this method opening
        /// it, and the reply is not checked for null before getTYPE.
        /// </summary>
        public VevoiRendelesEllenorzesCikkTermekElemekModel getVevoiRendelesEllenorzesTermek(String bteid)
        {
            String request = "{\"TYPE\":\"SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK\",\"DATA\":{\"BTE_id\":\"" + bteid + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals("SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK"))
            {
                VevoiRendelesEllenorzesCikkTermekModel answer = (VevoiRendelesEllenorzesCikkTermekModel)JsonConvert.DeserializeObject<VevoiRendelesEllenorzesCikkTermekModel>(response);
                // This EXTRA_PARANCS value only shows EXTRA_MSG; execution continues and DATA is
                // still returned to the caller.
                if (answer.EXTRA_PARANCS.Equals("SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK_NINCS_ELERHETO_KESZLET"))
                {
                    MessageBox.Show(answer.EXTRA_MSG);
                }
                return answer.DATA;
            }
            return null;
        }

        /// <summary>
        /// Looks up an item by barcode within the current BF_id. There are two dedicated error
        /// reply types, each shown with a fixed message, plus an EXTRA_PARANCS error inside a
        /// successful reply.
        /// </summary>
        public VevoiRendelesEllenorzesCikkTermekElemekModel getVevoiRendelesEllenorzesTermekByVonalkod(String vonalkod)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK_BY_VONALKOD\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\",\"BF_id\":\"" + Program.getCurrentBF_id() + "\"}}";
            String response = createAndSendRequest(request);
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
            }
            if (JSONHelper.getTYPE(response).Equals("SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK_BY_VONALKOD_ERROR_NINCS_A_BIZONYLATON"))
            {
                MessageBox.Show("Ez a cikk nincs a bizonylaton!");
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK_BY_VONALKOD_ERROR_VONALKODHOZ_NINCS_CIKK"))
            {
                MessageBox.Show("Vonalkódhoz nem található cikk!");
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK_BY_VONALKOD"))
            {
                VevoiRendelesEllenorzesCikkTermekModel answer = (VevoiRendelesEllenorzesCikkTermekModel)JsonConvert.DeserializeObject<VevoiRendelesEllenorzesCikkTermekModel>(response);
                // Unlike getVevoiRendelesEllenorzesTermek, an EXTRA_PARANCS error here shows the
                // message and returns null instead of the data.
                if (answer.EXTRA_PARANCS.Equals("SELECT_VEVOI_RENDELES_ELLENORZES_TERMEK_BY_VONALKOD_ERROR"))
                {
                    MessageBox.Show(answer.EXTRA_MSG);
                    return null;
                }
                return answer.DATA;
            }
            return null;
        }

        /// <summary>
        /// Sends a request with only a TYPE and no DATA, and returns the DATA list when the reply
        /// type echoes the request type.
        /// </summary>
        public List<LeltarAzonositok> getLeltarAzonositok()
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + GET_LELTAR_AZONOSITOK + "\"}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_LELTAR_AZONOSITOK))
            {
                Program.removeLoadWindow();
                LeltarAzonositokWrapperModel answer = (LeltarAzonositokWrapperModel)JsonConvert.DeserializeObject<LeltarAzonositokWrapperModel>(response);
                return answer.DATA;
            }
            return null;
        }

        /// <summary>
        /// The parameters map onto keys in a crossed way: leltarTipus goes to
        /// "leltarRogzitesTipus", and eredetiTip goes to "leltarTipus". The Bf id key is spelled
        /// "leltarBfid" here.
        /// </summary>
        public List<LeltarRogzitesAttekintes> getLeltarRogzitesAttekintes(String leltarAzonosito, String leltarTipus, String tarhely, String bfId, String eredetiTip)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + GET_LELTAR_ROGZITES_ATTEKINTES + "\",\"DATA\":{\"leltarAzonosito\":\"" + leltarAzonosito + "\",\"leltarTipus\":\"" + eredetiTip + "\",\"leltarRogzitesTipus\":\"" + leltarTipus + "\",\"leltarTarhely\":\"" + tarhely + "\",\"leltarBfid\":\"" + bfId + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
            if (JSONHelper.getTYPE(response).Equals(GET_LELTAR_ROGZITES_ATTEKINTES))
            {
                Program.removeLoadWindow();
                LeltarRogzitesAttekintesWrapperModel answer = (LeltarRogzitesAttekintesWrapperModel)JsonConvert.DeserializeObject<LeltarRogzitesAttekintesWrapperModel>(response);
                return answer.DATA;
            }
            return null;
        }

        /// <summary>
        /// Searches by barcode or item number, using the same crossed type mapping as above, but
        /// the Bf id key is spelled "leltarBfId". It returns the whole wrapper, not only DATA.
        /// </summary>
        public LeltarCikkWrapperModel getLeltarRogzitesKeresesVonalkodVagyCikkszam(String leltarAzonosito, String leltarTipus, String tarhely, string keresesString, string leltarBfId, string eredetiTip)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + GET_LELTAR_ROGZITES_KERESES_VONALKOD_VAGY_CIKKSZAM + "\",\"DATA\":{\"leltarAzonosito\":\"" + leltarAzonosito + "\",\"leltarTipus\":\"" + eredetiTip + "\",\"leltarRogzitesTipus\":\"" + leltarTipus + "\",\"leltarTarhely\":\"" + tarhely + "\",\"keresesString\":\"" + keresesString + "\",\"leltarBfId\":\"" + leltarBfId + "\"}}";
            String response = createAndSendRequest(request);
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
            }
            // The type is matched against a literal string rather than the constant used in the
            // request.
            if (JSONHelper.getTYPE(response).Equals("GET_LELTAR_ROGZITES_KERESES_VONALKOD_VAGY_CIKKSZAM"))
            {
                LeltarCikkWrapperModel answer = (LeltarCikkWrapperModel)JsonConvert.DeserializeObject<LeltarCikkWrapperModel>(response);
                // A first element whose id is "-1" signals a failed search, and its nev field
                // carries the text to show. This check needs DATA to hold at least one element.
                if (answer.DATA[0].id.Equals("-1"))
                {
                    MessageBox.Show(answer.DATA[0].nev);
                    return null;
                }
                return answer;
            }
            return null;
        }

        /// <summary>
        /// Short overload: it forwards to the full version with an empty tarhelySzavIdo, an empty
        /// tarhelyId and kellGongyoleg set to false.
        /// </summary>
        public Boolean leltarRogzites(String leltarAzonosito, String leltarTipus, String tarhely, string leltarBfId, string leltarEgyseg, string leltarCikkSzam, string leltarMennyiseg, string tapadoId, string eredetiTip)
        {
            return leltarRogzites(leltarAzonosito, leltarTipus, tarhely, leltarBfId, leltarEgyseg, leltarCikkSzam, leltarMennyiseg, tapadoId, eredetiTip, "", "", false);
        }

        public Boolean leltarRogzites(String leltarAzonosito, String leltarTipus, String tarhely, string leltarBfId, string leltarEgyseg, string leltarCikkSzam, string leltarMennyiseg, string tapadoId, string eredetiTip, string tarhelySzavIdo, string tarhelyId, bool kellGongyoleg)
        {
            Program.createLoadWindow();
            // Every value is sent as a quoted string, including the bool. C# writes a bool as
            // "True" or "False", so kellGongyoleg false becomes "kellGongyoleg":"False".
            String request = "{\"TYPE\":\"" + SAVE_LELTAR_ROGZITES + "\",\"DATA\":" +
                "{\"leltarAzonosito\":\"" + leltarAzonosito + "\",\"leltarTipus\":\"" + eredetiTip + "\",\"leltarRogzitesTipus\":\"" + leltarTipus + "\",\"leltarTarhely\":\"" + tarhely + "\",\"leltarBfId\":\"" + leltarBfId + "\",\"leltarEgyseg\":\"" + leltarEgyseg + "\",\"leltarCikkSzam\":\"" + leltarCikkSzam + "\",\"leltarMennyiseg\":\"" + leltarMennyiseg + "\",\"tapadoId\":\"" + tapadoId + "\",\"tarhelySzavIdo\":\"" + tarhelySzavIdo + "\",\"tarhelyId\":\"" + tarhelyId +"\",\"kellGongyoleg\":\"" + kellGongyoleg + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
            // OK and ERROR each show a coloured dialog; any other reply type returns false with no
            // dialog at all.
            if (JSONHelper.getTYPE(response).Equals(SAVE_LELTAR_ROGZITES_OK))
            {
                new LBMessageBox("Leltár", "Rögzités sikeres volt", System.Drawing.Color.Green).ShowDialog();
                return true;
            }
            else if (JSONHelper.getTYPE(response).Equals(SAVE_LELTAR_ROGZITES_ERROR))
            {
                new LBMessageBox("Leltár", "Rögzités közben hiba lépett fel", System.Drawing.Color.Red).ShowDialog();
                return false;
            }
            return false;
        }

        /// <summary>
        /// keresesString is the only value in this file passed through escapeJsonValue before being
        /// placed into the request. Every other method splices its values into the JSON as they
        /// are.
        /// </summary>
        public List<LeltarCikk> getLeltarCikkKeresesNevSzerint(string keresesString)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + GET_LELTAR_CIKK_KERESES_NEV_SZERINT + "\",\"DATA\":{\"keresesString\":\"" + escapeJsonValue(keresesString) + "\"}}";
            String response = createAndSendRequest(request);
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
            }
            if (JSONHelper.getTYPE(response).Equals("GET_LELTAR_CIKK_KERESES_NEV_SZERINT"))
            {
                LeltarCikkWrapperModel answer = (LeltarCikkWrapperModel)JsonConvert.DeserializeObject<LeltarCikkWrapperModel>(response);
                // An empty result shows a message and returns null, so the caller never receives
                // an empty list from this method.
                if (answer.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs találat");
                    return null;
                }
                return answer.DATA;
            }
            return null;
        }

        /// <summary>
        /// Besides returning the list, this method records the reply type in
        /// AutRaktarRendelesekLista_MSG and caches the list in AutRaktarRendelesekListaModel2.
        /// </summary>
        public List<AutRaktarRendelesekListaModel> getAutRaktarRendelesekLista()
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + GET_WM_SUP_ORDER_LIST + "\"}";
            String response = createAndSendRequest(request);
            if (JSONHelper.getTYPE(response).Equals("GET_WM_SUP_ORDER_LIST_NOT_FOUND"))
            {
                AutRaktarRendelesekLista_MSG = "GET_WM_SUP_ORDER_LIST_NOT_FOUND";
                AutRaktarRendelesekListaHibaModel answer = (AutRaktarRendelesekListaHibaModel)JsonConvert.DeserializeObject<AutRaktarRendelesekListaHibaModel>(response);
                // The termekAdatokVissza flag chooses between showing the server message and
                // storing it in AutRaktarRendelesekListaHibaModel_MSG for the caller to show.
                if (!termekAdatokVissza)
                {
                    MessageBox.Show(answer.MSG);
                }
                else
                {
                    AutRaktarRendelesekListaHibaModel_MSG = answer.MSG;
                }
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_WM_SUP_ORDER_LIST"))
            {
                AutRaktarRendelesekLista_MSG = "GET_WM_SUP_ORDER_LIST";
                AutRaktarRendelesekListaWrapperModel resp = (AutRaktarRendelesekListaWrapperModel)JsonConvert.DeserializeObject<AutRaktarRendelesekListaWrapperModel>(response);
                AutRaktarRendelesekListaModel2 = resp.DATA;
                Program.removeLoadWindow();
                return resp.DATA;
            }
            // For any other reply type the shared fields keep their previous values.
            Program.removeLoadWindow();
            return null;
        }

        /// <summary>
        /// Fetches the device list; on success it is both returned and cached in
        /// BejelentkezesEszkozreModel. A null, empty or other-typed reply returns null and leaves
        /// the cache unchanged. On those paths the load window is removed only when the reply is
        /// null or empty.
        /// </summary>
        public List<BejelentkezesEszkozreVonalkodOlvasasModel> getBejelentkezesEszkozreVonalkodEllenorzes()
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + GET_ESZKOZ_LIST + "\"}";
            String response = createAndSendRequest(request);
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            if (JSONHelper.getTYPE(response).Equals("GET_ESZKOZ_LIST"))
            {
                BejelentkezesEszkozreVonalkodOlvasasWrapperModel resp = (BejelentkezesEszkozreVonalkodOlvasasWrapperModel)JsonConvert.DeserializeObject<BejelentkezesEszkozreVonalkodOlvasasWrapperModel>(response);
                BejelentkezesEszkozreModel = resp.DATA;
                return resp.DATA;
            }
            return null;
        }

        /// <summary>
        /// Results are published only through fields. A missing reply or one of another type
        /// clears the list.
        /// </summary>
        public void  getAtvetPozKivalasztas() {
            Program.createLoadWindow();
            string request = "{\"TYPE\":\"" + GET_WM_ATVET_TH_LIST + "\"}";
            string response = createAndSendRequest(request);
            // A single condition covers a missing reply and a wrong type, so both clear
            // AtvetPozKivalasztasModel1.
            if (response == null || response.Length == 0 || !JSONHelper.getTYPE(response).Equals(GET_WM_ATVET_TH_LIST))
            {
                AtvetPozKivalasztasModel1 = null;
                Program.removeLoadWindow();
                return;
            }
            AtvetPozKivalasztasWrapperModel resp = (AtvetPozKivalasztasWrapperModel)JsonConvert.DeserializeObject<AtvetPozKivalasztasWrapperModel>(response);
            // The message field is set only on success, so a failed call leaves the previous
            // AtvetPozKivalasztasMSG in place.
            AtvetPozKivalasztasMSG = resp.MSG;
            AtvetPozKivalasztasModel1 = resp.DATA;
            Program.removeLoadWindow();
        }

        /// <summary>
        /// The job is stored in RaktarRendelesLista_JOB before the request is sent, so the field is
        /// set even if sending fails.
        /// </summary>
        public void sendAutRaktarRendelesLista(string  bfid, string job)
        {
            RaktarRendelesLista_JOB = job;
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"SAVE_RUNNING_JOB\",\"DATA\":{\"bfid\":\"" + bfid + "\",\"job\":\"" + job + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        public void sendBejelentkezesEszkozreVonalkodEllenorzes(String eszkoz)
        {
            Program.createLoadWindow();
            // This uses the same SAVE_RUNNING_JOB type as sendAutRaktarRendelesLista, but its DATA
            // carries only "eszkoz" and no bfid or job.
            String request = "{\"TYPE\":\"SAVE_RUNNING_JOB\",\"DATA\":{\"eszkoz\":\"" + eszkoz + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        public void sendAtvetPozKivalasztas(string th_id)
        {
            Program.createLoadWindow();
            // Sends the chosen th_id; the reply is ignored.
            String request = "{\"TYPE\":\"SET_WM_ATVET_TH_LIST\",\"DATA\":{\"th_id\":\"" + th_id + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        public List<RakatValasztoModel> sendTermekAdatok(string cikk, string menny, string sarzs)
        {
            // The input values are kept in the Rakat* fields before the request is sent.
            RakatCIKK = cikk;
            RakatMENNY = menny;
            RakatSARZS = sarzs;
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"SAVE_WM_ATVET\",\"DATA\":{\"cikk\":\"" + cikk + "\",\"menny\":\"" + menny + "\",\"sarzs\":\"" + sarzs + "\"}}";
            String response = createAndSendRequest(request);
            if (response == null)
            {
                Program.removeLoadWindow();
                return null;
            }
            // These replacements flatten doubled brackets before deserializing, so
            // "DATA":[[{...}]] becomes "DATA":[{...}]. They act on the whole reply text, including
            // any string values in it.
            response = response.Replace("[[", "[");
            response = response.Replace("]]", "]");
            // Three outcomes are possible: pallet choice returns the list; print and OK set shared
            // fields and return null. Callers must read RakatTYPE to tell them apart. With any
            // other type the fields are left unchanged.
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_RAKAT")) 
            {
                // The reply is deserialized twice, giving two separate objects: resp supplies the
                // return value and RakatMSG, and the second copy is kept in RakatWrapperModel.
                RakatValasztoWrapperModel resp = (RakatValasztoWrapperModel)JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);           
                RakatWrapperModel = (RakatValasztoWrapperModel)JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);
                RakatMSG = resp.MSG;
                RakatTYPE = "SAVE_WM_ATVET_RAKAT";                 
                Program.removeLoadWindow();
                return resp.DATA;           
            }
            else
            {
                if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_PRINT"))
                {
                    RakatValasztoWrapperModel resp = (RakatValasztoWrapperModel)JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);
                    RakatWrapperModel = (RakatValasztoWrapperModel)JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);
                    RakatMSG = resp.MSG;
                    RakatTYPE = "SAVE_WM_ATVET_PRINT";
                    Program.removeLoadWindow();
                }

                // The OK reply uses a different model, and its data goes into
                // RakatVonalkodokModel1 and RakatVonalkodokModel1MSG rather than
                // RakatWrapperModel.
                if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_OK"))
                {
                    RAkatVonalkodokWrapperModel resp = (RAkatVonalkodokWrapperModel)JsonConvert.DeserializeObject<RAkatVonalkodokWrapperModel>(response);
                    RakatVonalkodokModel1MSG = resp.MSG;
                    RakatVonalkodokModel1 = resp.DATA;
                    RakatTYPE = "SAVE_WM_ATVET_OK";
                    Program.removeLoadWindow();
                }
                Program.removeLoadWindow();
                return null;
            }
            
        }


        /// <summary>
        /// Checks a barcode. Only the CIKK_ERROR type is treated as an error, and its MSG is shown.
        /// </summary>
        public List<TermekVonalkodOlvasasModel> sendTermekVonalkodEllenorzes(String vonalkod) 
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"GET_WM_CIKK_ATVET\",\"DATA\":{\"vonalkod\":\"" + vonalkod + "\"}}";
            String response = createAndSendRequest(request);
            if (JSONHelper.getTYPE(response).Equals("GET_WM_CIKK_ATVET_CIKK_ERROR"))
            {
                TermekVonalkodOlvasasHibaModel answer = (TermekVonalkodOlvasasHibaModel)JsonConvert.DeserializeObject<TermekVonalkodOlvasasHibaModel>(response);
                MessageBox.Show(answer.MSG);
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                // Every other reply type, including unexpected ones, is deserialized as a success
                // and its DATA is returned.
                TermekVonalkodOlvasasWrapperModel resp = (TermekVonalkodOlvasasWrapperModel)JsonConvert.DeserializeObject<TermekVonalkodOlvasasWrapperModel>(response);
                Program.removeLoadWindow();
                return resp.DATA;
            }
        }

        /// <summary>
        /// Suspends the job with the given JOB_id; the reply is not inspected.
        /// </summary>
        public void sendTermekAdatokFelbehagy(string job_id)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"WM_ATVET_SUSPEND\",\"DATA\":{\"JOB_id\":\"" + job_id + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }
        
        /// <summary>
        /// Sends a TYPE with no DATA and ignores the reply.
        /// </summary>
        public void EFVsendTermekAdatokFelbehagy()
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"WM_INSP_SUSPEND\"}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Runs the pre-completion check. The outcome is reported only through
        /// sendTermekAdatPreKeszMSG: the server MSG on error, an empty string on OK, and unchanged
        /// for any other type.
        /// </summary>
        public void sendTermekAdatPreKesz(string job_id)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"WM_ATVET_CHECK\",\"DATA\":{\"JOB_id\":\"" + job_id + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
            if(JSONHelper.getTYPE(response).Equals("WM_ATVET_CHECK_ERROR"))
            {
                HibaModel resp = (HibaModel)JsonConvert.DeserializeObject<HibaModel>(response);
                Program.removeLoadWindow();
                sendTermekAdatPreKeszMSG = resp.MSG;
            }
            if(JSONHelper.getTYPE(response).Equals("WM_ATVET_CHECK_OK"))
            {
                sendTermekAdatPreKeszMSG = "";
            }
        }

        /// <summary>
        /// Sends the final OK for JOB_id and ignores the reply.
        /// </summary>
        public void sendTermekAdatKesz(string job_id)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"WM_ATVET_OK\",\"DATA\":{\"JOB_id\":\"" + job_id + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Fetches the heights for the given mode. The reply is deserialized without a null or type
        /// check, and the DATA and MSG go into shared fields.
        /// </summary>
        public void getAtvetRakatHeight(string mode)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"WM_GET_ATVET_RAKAT_HEIGHT\",\"DATA\":{\"mode\":\"" + mode + "\"}}";
            String response = createAndSendRequest(request);
            AtvetRakatHeightWrappelModel resp = (AtvetRakatHeightWrappelModel)JsonConvert.DeserializeObject<AtvetRakatHeightWrappelModel>(response);
            AtvetRakatHeightModel1 = resp.DATA;
            AtvetRakatHeightModelMSG = resp.MSG;
            Program.removeLoadWindow();
        }
        public void saveAtvetRakatHeight(string heights_array,string mode)
        {
            Program.createLoadWindow();
            // heights_array is sent as one quoted string, not as a JSON array, so the caller must
            // format it beforehand.
            String request = "{\"TYPE\":\"WM_SET_ATVET_RAKAT_HEIGHT\",\"DATA\":{\"heights_array\":\"" + heights_array + "\",\"mode\":\"" + mode + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        public void getRakatValasztoSaveNotOk(string cikk, string menny, string sarzs)
        {
            // The failed flag is always sent as the string "1".
            String failed = "1";
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"SAVE_WM_ATVET_RAKAT_NOT_OK\",\"DATA\":{\"failed\":\"" + failed + "\",\"cikk\":\"" + cikk + "\",\"menny\":\"" + menny + "\",\"sarzs\":\"" + sarzs + "\"}}";
            String response = createAndSendRequest(request);
            // RakaValasztoMSG records which of the two known types came back. For any other type
            // it keeps its previous value.
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_OK"))
            {
                RakaValasztoMSG = "SAVE_WM_ATVET_OK";
                Program.removeLoadWindow();
            }
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_PRINT"))
            {
                RakaValasztoMSG = "SAVE_WM_ATVET_PRINT";
                Program.removeLoadWindow();
            }
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Reports through connectionOK: it is reset to "" first, then set to "NemOk" for a null or
        /// empty reply, or "OK" for either known type. Any other type leaves it at "".
        /// </summary>
        public void getRakatValasztoSaveOk(string rakat_id, string cikk, string menny, string sarzs)
        {
            connectionOK = "";
            Program.createLoadWindow();
            // The chosen rakat_id is sent under the key "succed".
            String request = "{\"TYPE\":\"SAVE_WM_ATVET_RAKAT_OK\",\"DATA\":{\"succed\":\"" + rakat_id + "\",\"cikk\":\"" + cikk + "\",\"menny\":\"" + menny + "\",\"sarzs\":\"" + sarzs + "\"}}";
            String response = createAndSendRequest(request);
            if(response == null || response == "")
            {
                connectionOK = "NemOk";
                Program.removeLoadWindow();
                return;
            }
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_OK"))
            {
                connectionOK = "OK";
                RakaValasztoMSG = "SAVE_WM_ATVET_OK";
                // Only the OK type fills RakatVonalkodokModel1 and its message; the PRINT type
                // only sets the flags.
                RAkatVonalkodokWrapperModel resp = (RAkatVonalkodokWrapperModel)JsonConvert.DeserializeObject<RAkatVonalkodokWrapperModel>(response);
                RakatVonalkodokModel1 = resp.DATA;
                RakatVonalkodokModel1MSG = resp.MSG;
                Program.removeLoadWindow();
            }
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_ATVET_PRINT"))
            {
                connectionOK = "OK";
                RakaValasztoMSG = "SAVE_WM_ATVET_PRINT";
                Program.removeLoadWindow();
            }
        }

        /// <summary>
        /// Any non-empty reply is deserialized as the menu model without checking its type.
        /// </summary>
        public List<AutomatikusRaktarMenuModel> getAutomatikusRaktarMenu()
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"" + CHECK_RAKAT_VK + "\"}";
            String response = createAndSendRequest(request);
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                AutomatikusRaktarMenuWrapperModels answer = (AutomatikusRaktarMenuWrapperModels)JsonConvert.DeserializeObject<AutomatikusRaktarMenuWrapperModels>(response);
                Program.removeLoadWindow();
                return answer.DATA;
            }

        }

        public void sendRakatEllenorzes(string vk_chk)
        {
            Program.createLoadWindow();
            // The vk_chk value is sent under the key "resp"; the reply is ignored.
            String request = "{\"TYPE\":\"CHECK_RAKATHELY_VK\",\"DATA\":{\"resp\":\"" + vk_chk + "\"}}";
            String response = createAndSendRequest(request);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Returns the server MSG when the reply type is WM_SET_NEW_KEZIRAKAT_OK, and null for any
        /// other type.
        /// </summary>
        public String rakatraSzedesPreRakatCimkeNyomtatas(string mode)
        {
            Program.createLoadWindow();
            String request = "{\"TYPE\":\"WM_SET_NEW_KEZIRAKAT\",\"DATA\":{\"mode\":\"" + mode + "\"}}";
            String response = createAndSendRequest(request);
            if (JSONHelper.getTYPE(response).Equals("WM_SET_NEW_KEZIRAKAT_OK"))
            {
                Program.removeLoadWindow();
                GalbeTro.automatikus_raktar.Leltár.Models.MSGModel answer = (GalbeTro.automatikus_raktar.Leltár.Models.MSGModel)JsonConvert.DeserializeObject<GalbeTro.automatikus_raktar.Leltár.Models.MSGModel>(response);
                return answer.MSG;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }

        public List<GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasModel> sendPrintRakat(string mode)
        {
            Program.createLoadWindow();
            String request = "";
            // The static print_mode set to "DEKOM", or a mode of "rakatra_szedes", switches to the
            // PRINT_RAKAT_TOBBLET request. That request has no DATA, so the mode is not sent.
            if (GalbeTro.automatikus_raktar.Leltár.DekomissiozasRakat.print_mode == "DEKOM" || mode == "rakatra_szedes")
            {
                request = "{\"TYPE\":\"" + PRINT_RAKAT_TOBBLET + "\"}";
            }
            else
            {
                request = "{\"TYPE\":\"PRINT_RAKAT\",\"DATA\":{\"mode\":\"" + mode + "\"}}";
            }
            String response = createAndSendRequest(request);
            if (response == null)
            {
                Program.removeLoadWindow();
                return null;
            }
            // Either OK type is accepted, whichever request variant was sent, and both are
            // deserialized into the same label model.
            if (JSONHelper.getTYPE(response).Equals("PRINT_RAKAT_OK") || JSONHelper.getTYPE(response).Equals("PRINT_RAKAT_TOBBLET_OK"))
            {
                GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasWrapperModel answer = (GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasWrapperModel)JsonConvert.DeserializeObject<GalbeTro.automatikus_raktar.models.RakatCimkeNyomtatasWrapperModel>(response);
                Program.removeLoadWindow();
                return answer.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }
        
    }
}
