/*
 * Wraps request and reply exchanges with the remote side for several screens. Each public method
 * shows the load window and builds a JSON request string by concatenation. It sends that string
 * through createAndSendRequest, reads the reply's TYPE with JSONHelper.getTYPE, and picks a
 * Json.NET model to deserialize. Results come back either as return values or through fields of
 * the partial class, such as fejadatMSG, FeladatAtvetelModel2, sendFeladatJobIdMSG or
 * TarhelyValasztas3_end, which callers read after the call. Several methods return null both for
 * an error reply and for an unexpected one, so those status fields are how a caller tells which
 * reply arrived. Error replies that carry MSG are shown in a MessageBox before null is returned.
 */
using GalbeTro.Models;
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        #region FeladatAtvetel

        public List<FeladatAtvetelModel> getFejadatAtvetel(string mode)
        {
            Program.createLoadWindow();

            // With mode "abc" this yields {"TYPE":"GET_JOB","DATA":{"mode":"abc"}}, with mode
            // placed between the quotes as it stands.
            string request = "{\"TYPE\":\"GET_JOB\",\"DATA\":{\"mode\":\"" + mode + "\"}}";



            string response = createAndSendRequest(request);

            // The success branch matches GET_JOBITEM_OK rather than a GET_JOB name. On
            // GET_JOB_ERROR the MSG is shown, fejadatMSG records the cause, and null is returned.
            if (JSONHelper.getTYPE(response).Equals("GET_JOB_ERROR"))
            {
                fejadatMSG = "GET_JOB_ERROR";
                HibaModel hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                MessageBox.Show(hiba.MSG);
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_JOBITEM_OK"))
            {
                FeladatAtvetelWrapperModel feladatAtvetelWrapperModel = JsonConvert.DeserializeObject<FeladatAtvetelWrapperModel>(response);
                // DATA is kept in FeladatAtvetelModel2 as well as returned. sendGetJobUjEszkoz
                // writes the same field, so a later reader sees whichever of the two ran last.
                FeladatAtvetelModel2 = feladatAtvetelWrapperModel.DATA;
                fejadatMSG = "GET_JOBITEM_OK";

                return feladatAtvetelWrapperModel.DATA;
            }
            else
            {
                // GET_JOB_UJESZKOZ fills two fields from DATA and DATA2 but still returns null, so
                // callers must check fejadatMSG to tell it apart from an unknown reply. An unknown
                // reply leaves fejadatMSG at its previous value.
                if (JSONHelper.getTYPE(response).Equals("GET_JOB_UJESZKOZ"))
                {
                    FeladatUjEszkozWrapperModel FeladatUjEszkozWrapperModel = JsonConvert.DeserializeObject<FeladatUjEszkozWrapperModel>(response);
                    FeladatUjEszkozModel1 = FeladatUjEszkozWrapperModel.DATA;
                    FeladatUjEszkozModel2 = FeladatUjEszkozWrapperModel.DATA2;
                    fejadatMSG = "GET_JOB_UJESZKOZ";
                    Program.removeLoadWindow();
                }
                Program.removeLoadWindow();
                return null;
            }

        }

        /// <summary>
        /// Saves the chosen jobitem and th_id, then always asks for the next item with GET_JOBITEM
        /// in the same mode. Only a GET_JOBITEM_OK reply yields a list; GET_JOB_END and any other
        /// reply give null, and sendFeladatJobIdMSG tells them apart.
        /// </summary>
        public List<FeladatAtvetelModel> sendFeladatJobId(string job_id, string th_id, string mode)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SAVE_JOBITEM\",\"DATA\":{\"jobitem_id\":\"" + job_id +
                "\",\"th_id\":\"" + th_id + "\",\"mode\":\"" + mode +
                "\"}}";

            string response = createAndSendRequest(request);

            // On SAVE_JOBITEM_EMPTY the server's MSG is put to the user as a yes/no question, and
            // the answer is sent as its own request. That answer's reply is never inspected,
            // because response is overwritten by the GET_JOBITEM reply below. Any other
            // SAVE_JOBITEM reply is ignored.
            if (JSONHelper.getTYPE(response).Equals("SAVE_JOBITEM_EMPTY"))
            {
                HibaModel hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                DialogResult dialogResult = MessageBox.Show(hiba.MSG, "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.Yes)
                {
                    request = "{\"TYPE\":\"SAVE_JOBITEM_EMPTY_YES\"}";

                    response = createAndSendRequest(request);
                }
                else
                {

                    request = "{\"TYPE\":\"SAVE_JOBITEM_EMPTY_NO\"}";

                    response = createAndSendRequest(request);
                }
            }

            request = "{\"TYPE\":\"GET_JOBITEM\",\"DATA\":{\"mode\":\"" + mode + "\"}}";
            response = createAndSendRequest(request);

            if (JSONHelper.getTYPE(response).Equals("GET_JOBITEM_OK"))
            {

                FeladatAtvetelWrapperModel feladatAtvetelWrapperModel = JsonConvert.DeserializeObject<FeladatAtvetelWrapperModel>(response);

                sendFeladatJobIdMSG = "GET_JOBITEM_OK";
                Program.removeLoadWindow();
                return feladatAtvetelWrapperModel.DATA;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_JOB_END"))
            {
                // GET_JOB_END keeps its MSG in feladatAtvetelMSG and its DATA in HibaData for the
                // caller to read.
                HibaModel2 hibaWrapper = JsonConvert.DeserializeObject<HibaModel2>(response);
                sendFeladatJobIdMSG = "GET_JOB_END";
                feladatAtvetelMSG = hibaWrapper.MSG;
                HibaData = hibaWrapper.DATA;
                if (Program.WMElmevexMode())
                {
                    // kilépünk a feladatból a vissza gombbal simán
                }
                else
                { }
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                // An unrecognised reply returns null and leaves sendFeladatJobIdMSG unchanged.
                Program.removeLoadWindow();
                return null;
            }
        }
        public void sendFeladatTetelAdatMennyiségTarhelyProblema(string jobitem_id, string mode)
        {

            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SAVE_JOBITEM_TH_ERROR\",\"DATA\":{\"jobitem_id\":\"" + jobitem_id +
                "\",\"mode\":\"" + mode + "\"}}";
            // The reply is received but not examined, so the caller gets no sign of success or
            // failure.
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();

        }
        public void sendFejadatVissza(string job_id)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SET_JOB_CANCEL\",\"DATA\":{\"job\":\"" + job_id +
                "\"}}";
            // As above, the SET_JOB_CANCEL reply is not examined.
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();

        }

        public void sendGetJobUjEszkoz(string eszkoz_id)
        {
            Program.createLoadWindow();

            // Unlike sendFeladatJobId, this GET_JOBITEM request carries eszkoz_id instead of mode.
            string request = "{\"TYPE\":\"GET_JOBITEM\",\"DATA\":{\"eszkoz_id\":\"" + eszkoz_id +
                "\"}}";
            string response = createAndSendRequest(request);



            if (JSONHelper.getTYPE(response).Equals("GET_JOBITEM_OK"))
            {
                FeladatAtvetelWrapperModel feladatAtvetelWrapperModel = JsonConvert.DeserializeObject<FeladatAtvetelWrapperModel>(response);
                // The result is only stored in FeladatAtvetelModel2, the same field
                // getFejadatAtvetel fills. Any other reply leaves that field unchanged.
                FeladatAtvetelModel2 = feladatAtvetelWrapperModel.DATA;

                Program.removeLoadWindow();
            }

            Program.removeLoadWindow();

        }
        #endregion

        #region FeladatTetelAdatTeljesitesNemTeljesites
        public void FeladatTeteladatNemTelj(string mode)
        {

            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SET_JOB_CEASE\",\"DATA\":{\"mode\":\"" + mode + "\"}}";
            string response = createAndSendRequest(request);




            // Only SET_JOB_CEASE_END is acted on. With mode "osszetarolas" nothing is stored. With
            // any other mode the reply MSG goes to FeladatTeteladatRaklapBeteltMSG and
            // FeladatTeteladatNemTeljMSG gets the fixed text "raklap betelt".
            if (JSONHelper.getTYPE(response).Equals("SET_JOB_CEASE_END"))
            {
                if (mode == "osszetarolas")
                {
                    Program.removeLoadWindow();
                }
                else
                {
                    HibaModel hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                    FeladatTeteladatRaklapBeteltMSG = hiba.MSG;
                    FeladatTeteladatNemTeljMSG = "raklap betelt";
                    Program.removeLoadWindow();
                }
            }
            Program.removeLoadWindow();

        }
        #endregion

        #region FeladatTetelAdatMennyiseg
        public void sendFeladatTetelAdatMennyiség(string sikerult_menny, string mode)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SAVE_JOBITEM_PART\",\"DATA\":{\"sikerult_menny\":\"" + sikerult_menny +
                "\",\"mode\":\"" + mode + "\"}}";
            // The SAVE_JOBITEM_PART reply is not examined.
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();

        }


        public void sendFeladatTetelAdatMennyiség2(string sikerult_menny, string mode)
        {
            Program.createLoadWindow();

            // Same body as sendFeladatTetelAdatMennyiség, but with TYPE SAVE_JOBITEM_PART_TELI.
            string request = "{\"TYPE\":\"SAVE_JOBITEM_PART_TELI\",\"DATA\":{\"sikerult_menny\":\"" + sikerult_menny +
                "\",\"mode\":\"" + mode + "\"}}";
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();
        }
        #endregion

        #region TarhelySelect
        /// <summary>
        /// The request TYPE comes from the GET_WM_ATVET_TH_LIST member. A missing reply or one of
        /// another type clears the list.
        /// </summary>
        public void getTarhelyValasztas()
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"" + GET_WM_ATVET_TH_LIST + "\"}";

            string response = createAndSendRequest(request);
            // The null and empty checks come first, so getTYPE is never handed a missing reply.
            if (response == null || response.Length == 0 || !JSONHelper.getTYPE(response).Equals(GET_WM_ATVET_TH_LIST))
            {
                AtvetPozKivalasztasModel1 = null;
                Program.removeLoadWindow();
                return;
            }

            AtvetPozKivalasztasWrapperModel atvetPozKivalasztasWrapperModel = JsonConvert.DeserializeObject<AtvetPozKivalasztasWrapperModel>(response);
            AtvetPozKivalasztasModel1 = atvetPozKivalasztasWrapperModel.DATA;
            Program.removeLoadWindow();
        }



        public void sendTarhelyValasztas(string th_id, string raklapId)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"SET_WM_ATVET_TH_LIST\",\"DATA\":{\"th_id\":\"" + th_id +
                "\",\"raklapId\":\"" + raklapId + "\"}}";

            // The reply to SET_WM_ATVET_TH_LIST is not examined.
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();

        }

        public TarhelyValasztasModel2 getTarhelyValasztas2(string vonalkod, string sor, string poz, string em)
        {
            Program.createLoadWindow();

            // For inputs V, S, P and E this gives
            // {"TYPE":"WM_GET_BETAR_TH","DATA":{"vonalkod":"V","sor":"S","poz":"P","em":"E"}}.
            string request = "{\"TYPE\":\"WM_GET_BETAR_TH\",\"DATA\":{\"vonalkod\":\"" + vonalkod +
                "\",\"sor\":\"" + sor + "\",\"poz\":\"" + poz + "\",\"em\":\"" + em + "\"}}";

            string response = createAndSendRequest(request);

            // NOT_OK shows MSG and returns null, and OK returns DATA. Any other reply also returns
            // null, with nothing recorded to tell the two nulls apart.
            if (JSONHelper.getTYPE(response).Equals("WM_GET_BETAR_TH_NOT_OK"))
            {
                HibaModel hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                MessageBox.Show(hiba.MSG);
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("WM_GET_BETAR_TH_OK"))
            {

                TarhelyValasztasWrapperModel2 TarhelyValasztasWrapperModel = JsonConvert.DeserializeObject<TarhelyValasztasWrapperModel2>(response);

                Program.removeLoadWindow();
                return TarhelyValasztasWrapperModel.DATA;
            }
            Program.removeLoadWindow();
            return null;
        }



        public TarhelyValasztasModel2 getTarhelyValasztas3(string vonalkod, string sor, string poz, string em, string kitarMode, string raklapId)
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"WM_GET_JOB_END_TH\",\"DATA\":{\"vonalkod\":\"" + vonalkod +
                "\",\"sor\":\"" + sor + "\",\"poz\":\"" + poz + "\",\"em\":\"" + em + "\",\"kitarMode\":\"" + kitarMode + "\",\"raklapId\":\"" + raklapId + "\"}}";

            string response = createAndSendRequest(request);

            if (JSONHelper.getTYPE(response).Equals("WM_GET_JOB_END_TH_NOT_OK"))
            {
                HibaModel hiba = JsonConvert.DeserializeObject<HibaModel>(response);
                MessageBox.Show(hiba.MSG);
                // TarhelyValasztas3_end records which of the two known replies arrived. Any other
                // reply returns null and leaves the field at its previous value.
                TarhelyValasztas3_end = "WM_GET_JOB_END_TH_NOT_OK";
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("WM_GET_JOB_END_TH_OK"))
            {

                TarhelyValasztasWrapperModel2 TarhelyValasztasWrapperModel = JsonConvert.DeserializeObject<TarhelyValasztasWrapperModel2>(response);
                TarhelyValasztas3_end = "WM_GET_JOB_END_TH_OK";
                Program.removeLoadWindow();
                return TarhelyValasztasWrapperModel.DATA;
            }
            else
                return null;
        }

        public TarhelyValasztasModel4 TarhelyValasztas4Megerkeztem()
        {
            Program.createLoadWindow();

            string request = "{\"TYPE\":\"" + WM_GET_JOB_END_INFO + "\"}";

            string response = createAndSendRequest(request);

            // There is no TYPE check here. The reply is read as TarhelyValasztasWrapperModel4
            // whatever its type; its MSG goes to Tarhelyvalasztas4MSG and its DATA is returned.
            TarhelyValasztasWrapperModel4 TarhelyValasztasWrapperModel = JsonConvert.DeserializeObject<TarhelyValasztasWrapperModel4>(response);

            Tarhelyvalasztas4MSG = TarhelyValasztasWrapperModel.MSG;

            Program.removeLoadWindow();
            return TarhelyValasztasWrapperModel.DATA;
        }
        #endregion
    }


}
