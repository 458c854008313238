/*
 * Fetches the GET_JOBITEM_LIST list and the GET_JOBITEM data of one chosen item, returning
 * deserialized lists or null. Each method shows the load window, sends a JSON request through
 * createAndSendRequest, and deserializes only on the matching OK reply TYPE.
 */
using GalbeTro.automatikus_raktar.models;
using GalbeTro.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
    #region FeladatProcess

        public List<FeladatTetelekModel> getFeladatTetelekLista()
        {
            Program.createLoadWindow();
            string request = "{\"TYPE\":\"GET_JOBITEM_LIST\"}";

            string response = createAndSendRequest(request);


            // A null or empty reply is caught before getTYPE and returns null.
            if (response == null || response.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(response).Equals("GET_JOBITEM_LIST_OK"))
            {
                Program.removeLoadWindow();
                FeladatTetelekWrapperModel FeladatTetelekWrapperModel = JsonConvert.DeserializeObject<FeladatTetelekWrapperModel>(response);
                // An OK reply with an empty DATA list shows a message and returns null, so callers
                // get null both for no data and for failure.
                if (FeladatTetelekWrapperModel.DATA.Count == 0)
                {
                    MessageBox.Show("Nincs megjeleníthető adat!");
                    return null;
                }
                else
                {
                    return FeladatTetelekWrapperModel.DATA;
                }
            }
            else
            {
                Program.removeLoadWindow();
                return null;
            }
        }
        public List<FeladatAtvetelModel> getFeladatTetelekKivalaszt(string mode, string mode2, string jobitem)
        {
            Program.createLoadWindow();

            // For mode "a", mode2 "b" and jobitem "7" this gives
            // {"TYPE":"GET_JOBITEM","DATA":{"mode":"a","mode2":"b","jobitem":"7"}}.
            string request = "{\"TYPE\":\"GET_JOBITEM\",\"DATA\":{\"mode\":\"" + mode + "\",\"mode2\":\"" + mode2 + "\",\"jobitem\":\"" + jobitem +
                "\"}}";
            string response = createAndSendRequest(request);

            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(response).Equals("GET_JOBITEM_OK"))
            {
                FeladatAtvetelWrapperModel feladatAtvetelWrapperModel = JsonConvert.DeserializeObject<FeladatAtvetelWrapperModel>(response);
                Program.removeLoadWindow();

                return feladatAtvetelWrapperModel.DATA;
            }
            else
                return null;
        }
        #endregion

    }
}
