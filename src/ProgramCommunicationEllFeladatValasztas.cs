/*
 * Runs the EFV inspection exchanges with the remote side. These cover loading the order list,
 * looking up a scanned barcode, checking a product barcode and saving product data. They also
 * cover closing the inspection through the WM_INSP_DONE reply and its HIANY and GONGY follow-up
 * saves. Each method shows the load window, sends one concatenated JSON request through
 * createAndSendRequest, and branches on the reply TYPE. sendEFVRakatValasztasEnd,
 * saveEFVRakatValasztasRakatHiany and saveEFVRakatValasztasRakatGongy all write
 * sendEFVRakatValasztasEndType and the same OK and GONGY model fields, so whichever of them ran
 * last decides what the caller reads there. Status fields such as EFVTermekadatMSG,
 * EFVRakatValasztasElmeVex and RakatTYPE let callers tell which reply produced a null.
 */
using GalbeTro.automatikus_raktar.EllFeladatValasztas.models;

using GalbeTro.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {

    #region EllFeladatValasztas

        /// <summary>
        /// Loads the inspection order list. Returns null when the server reports none, and also for
        /// any unrecognised reply type.
        /// </summary>
        public List<EFVRendelesListaModel> getEFVRendelesLista()
        {

            Program.createLoadWindow();
            // Success is signalled by a reply TYPE equal to the request TYPE.
            string request = "{\"TYPE\":\"GET_WM_INSP_LIST\"}";
            string response = createAndSendRequest(request);


            if (JSONHelper.getTYPE(response).Equals("GET_WM_INSP_LIST"))
            {

                EFVRendelesListaWrapperModel EFVRendelesListaWrapperModel = JsonConvert.DeserializeObject<EFVRendelesListaWrapperModel>(response);
                Program.removeLoadWindow();
                return EFVRendelesListaWrapperModel.DATA;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_WM_INSP_LIST_NOT_FOUND"))
            {
                EFVHibaModel hiba = JsonConvert.DeserializeObject<EFVHibaModel>(response);
                MessageBox.Show(hiba.MSG);
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }

        }

        public void sendEFVRakatValasztasBack(string job_id)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SET_INSP_CANCEL\",\"DATA\":{\"job_id\":\"" + job_id +
                "\"}}";

            // The SET_INSP_CANCEL reply is not examined.
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();
        }

        public void EFVTermekadatNincstobb()
        {
            Program.createLoadWindow();
            // No follow-up request is sent here. The yes/no answer to WM_INSP_RAKAT_DONE_ERROR is
            // only recorded in EFVTermekadatMSG for the caller to act on. A reply of any other
            // type leaves EFVTermekadatMSG at its previous value.
            string request = "{\"TYPE\":\"WM_INSP_RAKAT_DONE\"}";

            string response = createAndSendRequest(request);

            HibaModel hiba;

            // ha van még munkában lévő rakat
            if (JSONHelper.getTYPE(response).Equals("WM_INSP_RAKAT_DONE_ERROR"))
            {

                hiba = JsonConvert.DeserializeObject<HibaModel>(response);

                DialogResult dialogResult = MessageBox.Show(hiba.MSG, "Folytatja?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    EFVTermekadatMSG = "WM_INSP_RAKAT_DONE_ERROR_YES";
                }
                else
                {
                    EFVTermekadatMSG = "WM_INSP_RAKAT_DONE_ERROR_NO";
                }
                Program.removeLoadWindow();
            }

            // This is a separate if rather than an else-if, but the two TYPE values differ, so at
            // most one of the branches runs. The OK reply's MSG is also shown to the user.
            if (JSONHelper.getTYPE(response).Equals("WM_INSP_RAKAT_DONE_OK"))
            {
                hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                MessageBox.Show(hiba.MSG);
                EFVTermekadatMSG = "WM_INSP_RAKAT_DONE_OK";
                Program.removeLoadWindow();
            }

            Program.removeLoadWindow();
        }

        /// <summary>
        /// Closes the inspection for the given bf_id. The reply type is stored in
        /// sendEFVRakatValasztasEndType and the matching wrapper is kept on this instance, so the
        /// caller must branch on that field. An unknown reply leaves the previous type in place.
        /// </summary>
        public void sendEFVRakatValasztasEnd(string bf_id)
        {

            Program.createLoadWindow();

            string request = "{\"TYPE\":\"WM_INSP_DONE\",\"DATA\":{\"bf_id\":\"" + bf_id +
                "\"}}";


            string response = createAndSendRequest(request);

            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_NOT_OK"))
            {
                HibaModel hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                MessageBox.Show(hiba.MSG);
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_NOT_OK";
                Program.removeLoadWindow();
            }

            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_HIANY"))
            {
                // The whole HIANY wrapper is kept in EFVRakatValasztasRakatHianyWrapperModel1, the
                // same field EFVRakatValasztasHianyCheck overwrites.
                EFVRakatValasztasRakatHianyWrapperModel EFVRakatValasztasRakatHianyWrapperModel = JsonConvert.DeserializeObject<EFVRakatValasztasRakatHianyWrapperModel>(response);
                EFVRakatValasztasRakatHianyWrapperModel1 = EFVRakatValasztasRakatHianyWrapperModel;
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_HIANY";
                Program.removeLoadWindow();

            }

            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_GONGY"))
            {
                // The same reply text is deserialized twice. One copy is the wrapper kept in the
                // static EFVRakatValasztasRakatGongyolegWrapperModel1, the other is
                // EFVRakatValasztasRakatGongyModel1, so the caller can read either shape.
                EFVRakatValasztasRakatGongyolegWrapperModel EFVRakatValasztasRakatGongyolegWrapperModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatGongyolegWrapperModel>(response);
                ProgramCommunication.EFVRakatValasztasRakatGongyolegWrapperModel1 = EFVRakatValasztasRakatGongyolegWrapperModel1;
                EFVRakatValasztasRakatGongyModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatGongyModel>(response);
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_GONGY";
                Program.removeLoadWindow();
            }

            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_OK"))
            {
                // Same two-model pattern for OK: the wrapper goes to the static field, and a
                // second EFVRakatValasztasRakatOkElmeVexModel is read from the same text.
                EFVRakatValasztasRakatOKWrapperModel EFVRakatValasztasRakatOKWrapperModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOKWrapperModel>(response);
                ProgramCommunication.EFVRakatValasztasRakatOKWrapperModel1 = EFVRakatValasztasRakatOKWrapperModel1;
                EFVRakatValasztasRakatOkElmeVexModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOkElmeVexModel>(response);
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_OK";
                Program.removeLoadWindow();
            }

            Program.removeLoadWindow();
        }

        public List<EFVRakatValasztasRakatHianyModel> EFVRakatValasztasHianyCheck(string bf_id)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"WM_INSP_DONE_HIANY_CHECK\",\"DATA\":{\"bf_id\":\"" + bf_id +
                "\"}}";
            string response = createAndSendRequest(request);

            // There is no TYPE check, so any reply is read as
            // EFVRakatValasztasRakatHianyWrapperModel and stored in the shared field before DATA
            // is inspected.
            EFVRakatValasztasRakatHianyWrapperModel hianyList = JsonConvert.DeserializeObject<EFVRakatValasztasRakatHianyWrapperModel>(response);
            EFVRakatValasztasRakatHianyWrapperModel1 = hianyList;
            // An empty DATA list shows MSG and returns null, so null here means the server listed
            // nothing. The load window is removed before the MessageBox appears.
            if (hianyList.DATA.Count == 0)
            {
                Program.removeLoadWindow();
                MessageBox.Show(hianyList.MSG);
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                return hianyList.DATA;
            }

        }

        public void saveEFVRakatValasztasRakatHiany()
        {
            Program.createLoadWindow();

            // The request carries no DATA. A GONGY or OK reply is handled exactly as in
            // sendEFVRakatValasztasEnd, writing the same fields; any other reply leaves
            // sendEFVRakatValasztasEndType unchanged.
            string request = "{\"TYPE\":\"WM_INSP_DONE_HIANY_SAVE\"}";
            string response = createAndSendRequest(request);

            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_GONGY"))
            {
                EFVRakatValasztasRakatGongyolegWrapperModel EFVRakatValasztasRakatGongyolegWrapperModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatGongyolegWrapperModel>(response);
                ProgramCommunication.EFVRakatValasztasRakatGongyolegWrapperModel1 = EFVRakatValasztasRakatGongyolegWrapperModel1;
                EFVRakatValasztasRakatGongyModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatGongyModel>(response);
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_GONGY";
                Program.removeLoadWindow();
            }

            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_OK"))
            {
                EFVRakatValasztasRakatOKWrapperModel EFVRakatValasztasRakatOKWrapperModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOKWrapperModel>(response);
                ProgramCommunication.EFVRakatValasztasRakatOKWrapperModel1 = EFVRakatValasztasRakatOKWrapperModel1;
                EFVRakatValasztasRakatOkElmeVexModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOkElmeVexModel>(response);
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_OK";
                Program.removeLoadWindow();
            }

            Program.removeLoadWindow();

        }

        public void saveEFVRakatValasztasRakatGongy(string gongyoleg_array)
        {
            Program.createLoadWindow();

            // gongyoleg_array is placed inside quotes, so the server receives it as a JSON string
            // rather than an array. For example, "[1,2]" becomes "gongyoleg_array":"[1,2]".
            string request = "{\"TYPE\":\"WM_INSP_DONE_GONGY_SAVE\",\"DATA\":{\"gongyoleg_array\":\"" + gongyoleg_array +
                "\"}}";
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();

            // Only WM_INSP_DONE_OK is handled here; any other reply sets no field.
            if (JSONHelper.getTYPE(response).Equals("WM_INSP_DONE_OK"))
            {
                EFVRakatValasztasRakatOKWrapperModel EFVRakatValasztasRakatOKWrapperModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOKWrapperModel>(response);
                ProgramCommunication.EFVRakatValasztasRakatOKWrapperModel1 = EFVRakatValasztasRakatOKWrapperModel1;
                EFVRakatValasztasRakatOkElmeVexModel1 = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOkElmeVexModel>(response);
                sendEFVRakatValasztasEndType = "WM_INSP_DONE_OK";
                Program.removeLoadWindow();
            }

            Program.removeLoadWindow();

        }

        /// <summary>
        /// Saves the selected pallets for the given exit gate. Returns the full reply on
        /// SELECT_SAVE_OK and null otherwise.
        /// </summary>
        public EFVRakatValasztasRakatOkElmeVexModel saveEFVRakatValasztasRakatOk(string ki_kapu, string rakat_array)
        {
            Program.createLoadWindow();

            // rakat_array travels as a quoted string, the same way gongyoleg_array does.
            string request = "{\"TYPE\":\"WM_INSP_RAKAT_SELECT_SAVE\",\"DATA\":{\"ki_kapu\":\"" + ki_kapu + "\",\"rakat_array\":\"" + rakat_array +
                "\"}}";
            string response = createAndSendRequest(request);


            if (JSONHelper.getTYPE(response).Equals("WM_INSP_RAKAT_SELECT_SAVE_OK"))
            {
                EFVRakatValasztasRakatOkElmeVexModel wrapper = JsonConvert.DeserializeObject<EFVRakatValasztasRakatOkElmeVexModel>(response);

                Program.removeLoadWindow();
                return wrapper;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }

        }

        public EFVRakatValasztasModel sendEFVRakatValasztasVonalkod(string vonalkod, string bf_id, string job_id, bool chk)
        {
            // Clearing EFVHibaModel1 first means any value found there after return belongs to
            // this call.
            EFVHibaModel1 = null;
            Program.createLoadWindow();

            string request;
            // chk selects the request: true sends GET_WM_INSP_RAKAT and false sends
            // SET_WM_INSP_RAKAT_AUTO_DONE with the same three fields. Only vonalkod goes through
            // escapeJsonValue; bf_id and job_id are inserted as they stand.
            if (chk)
            {
                request = "{\"TYPE\":\"GET_WM_INSP_RAKAT\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) +
                "\",\"bf_id\":\"" + bf_id + "\",\"job_id\":\"" + job_id + "\"}}";

                string response = createAndSendRequest(request);

                // EFVRakatValasztasElmeVex records which reply arrived, letting callers tell an
                // error null apart from other nulls.
                if (JSONHelper.getTYPE(response).Equals("GET_WM_INSP_RAKAT_ERROR"))
                {
                    EFVRakatValasztasElmeVex = "GET_WM_INSP_RAKAT_ERROR";
                    EFVHibaModel hiba = JsonConvert.DeserializeObject<EFVHibaModel>(response);
                    EFVHibaModel1 = hiba;
                    MessageBox.Show(hiba.MSG);
                    Program.removeLoadWindow();
                    return null;
                }
                else if (JSONHelper.getTYPE(response).Equals("GET_WM_INSP_RAKAT_OK"))
                {
                    EFVRakatValasztasElmeVex = "GET_WM_INSP_RAKAT_OK";
                    EFVRakatValasztasWrapperModel EFVRakatValasztasWrapperModel = JsonConvert.DeserializeObject<EFVRakatValasztasWrapperModel>(response);

                    Program.removeLoadWindow();
                    return EFVRakatValasztasWrapperModel.DATA;
                }
            }
            else
            {
                request = "{\"TYPE\":\"SET_WM_INSP_RAKAT_AUTO_DONE\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) +
                "\",\"bf_id\":\"" + bf_id + "\",\"job_id\":\"" + job_id + "\"}}";

                string response = createAndSendRequest(request);

                // The false path always returns null. On the OK reply the MSG is shown and kept in
                // EFVHibaModel1, which is then the caller's only sign of that reply.
                if (JSONHelper.getTYPE(response).Equals("SET_WM_INSP_RAKAT_AUTO_DONE_OK"))
                {
                    EFVHibaModel hiba = JsonConvert.DeserializeObject<EFVHibaModel>(response);
                    EFVHibaModel1 = hiba;
                    MessageBox.Show(hiba.MSG);
                    Program.removeLoadWindow();
                    return null;
                }

            }


            // Reached when chk is true and the reply is neither ERROR nor OK, leaving
            // EFVRakatValasztasElmeVex at its previous value. Also reached when chk is false and
            // the reply is not the AUTO_DONE OK.
            Program.removeLoadWindow();
            return null;

        }

        public List<EFVTermekVonalkodModel> EFVTermekVonalkodEllenorzes(string vonalkod, string rakat)
        {
            Program.createLoadWindow();

            // Both inputs go through escapeJsonValue. CIKK_ERROR shows MSG and returns null, and
            // so does any unknown reply.
            string request = "{\"TYPE\":\"GET_WM_CIKK_INSP\",\"DATA\":{\"vonalkod\":\"" + escapeJsonValue(vonalkod) +
                "\",\"rakat\":\"" + escapeJsonValue(rakat) + "\"}}";

            string response = createAndSendRequest(request);


            if (JSONHelper.getTYPE(response).Equals("GET_WM_CIKK_INSP_CIKK_ERROR"))
            {
                EFVHibaModel hiba = JsonConvert.DeserializeObject<EFVHibaModel>(response);
                MessageBox.Show(hiba.MSG);
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_WM_CIKK_INSP_OK"))
            {
                EFVTermekVonalkodWrapperModel EFVTermekVonalkodWrapperModel = JsonConvert.DeserializeObject<EFVTermekVonalkodWrapperModel>(response);

                Program.removeLoadWindow();
                return EFVTermekVonalkodWrapperModel.DATA;
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }


        }

        public List<RakatValasztoModel> EFVsendTermekAdatok(string cikk, string menny, string sarzs)
        {
            // cikk, menny and sarzs are stored before the request, so they stay available whatever
            // the reply.
            RakatCIKK = cikk;
            RakatMENNY = menny;
            RakatSARZS = sarzs;
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SAVE_WM_INSP\",\"DATA\":{\"cikk\":\"" + cikk +
                "\",\"menny\":\"" + menny + "\",\"sarzs\":\"" + sarzs + "\"}}";

            string response = createAndSendRequest(request);

            // Collapses doubled brackets across the whole reply text, so "DATA":[[{...}]] becomes
            // "DATA":[{...}] and deserializes as a flat list. Every "[[" and "]]" is replaced,
            // including any inside string values.
            response = response.Replace("[[", "[");
            response = response.Replace("]]", "]");

            // Only SAVE_WM_INSP_RAKAT returns a list. PRINT and OK store MSG and set RakatTYPE,
            // then reach the final return null, as does any other reply, which leaves RakatTYPE
            // unchanged.
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_RAKAT"))
            {

                RakatValasztoWrapperModel RakatValasztoWrapperModel = JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);

                // A second, separate deserialization of the same text fills the RakatWrapperModel
                // field.
                RakatWrapperModel = JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);
                RakatMSG = RakatValasztoWrapperModel.MSG;
                RakatTYPE = "SAVE_WM_INSP_RAKAT";
                Program.removeLoadWindow();
                return RakatValasztoWrapperModel.DATA;
            }
            else if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_PRINT"))
            {
                RakatValasztoWrapperModel RakatValasztoWrapperModel = JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);
                RakatWrapperModel = JsonConvert.DeserializeObject<RakatValasztoWrapperModel>(response);
                RakatMSG = RakatValasztoWrapperModel.MSG;
                RakatTYPE = "SAVE_WM_INSP_PRINT";
                Program.removeLoadWindow();
            }
            if (JSONHelper.getTYPE(response).Equals("SAVE_WM_INSP_OK"))
            {
                // The OK reply is read as RAkatVonalkodokWrapperModel, and only its MSG is kept.
                RAkatVonalkodokWrapperModel RAkatVonalkodokWrapperModel = JsonConvert.DeserializeObject<RAkatVonalkodokWrapperModel>(response);
                RakatVonalkodokModel1MSG = RAkatVonalkodokWrapperModel.MSG;
                RakatTYPE = "SAVE_WM_INSP_OK";
                Program.removeLoadWindow();
            }

            return null;

        }




        #endregion

    }
}
