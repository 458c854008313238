/*
 * Sends requests to a remote server and turns the replies into model objects, message boxes and
 * sounds. Most methods follow one pattern: optionally show the load window, build a body of the
 * form {"TYPE":...,"DATA":{...}} by string concatenation, send it through createAndSendRequest
 * from RemoteCommunication, remove the load window, then branch on the reply's TYPE as read by
 * JSONHelper.getTYPE. A matching TYPE is deserialized with Newtonsoft.Json and its DATA, or the
 * whole model, is returned; a known error TYPE shows a message and returns null; any other reply
 * returns null. Several requests send Program.getCurrentBF_id(), so they rely on that value having
 * been set before they are called.
 */
using GalbeTro.Bizonylat.Rogzites.models;
using GalbeTro.Kassza.models;
using GalbeTro.raktar.cikk_check.models;
using GalbeTro.raktar.kitarolas;
using GalbeTro.raktar.kitarolas.models;
using GalbeTro.raktar.kitarolas_ellenorzes.Models;
using GalbeTro.raktar.tarhely_check.models;
using GalbeTro.TarhelyEllenorzes.Models;
using GalbeTro.turarendeles.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace GalbeTro
{
    partial class ProgramCommunication : RemoteCommunication
    {
        /// <summary>
        /// Starts as null, and getCurrentCegId hands it out unchanged, so callers see null until
        /// some code assigns it.
        /// </summary>
        protected string currentCegId = null;

        /// <summary>
        /// Turns any value into a quoted, escaped JSON string literal, so a quote or backslash
        /// inside the value cannot break the hand-built request body. Null becomes an empty JSON
        /// string, and non-strings go through ToString(), so the number 5 is sent as "5", not as 5.
        /// </summary>
        private static string toJsonString(object value)
        {
            return JsonConvert.ToString(value == null ? "" : value.ToString());
        }

        /// <summary>
        /// Looks up a barcode within the current BF_id. Two error TYPEs each show their own fixed
        /// message. The success TYPE can still carry an error in EXTRA_PARANCS, in which case
        /// EXTRA_MSG is shown and null is returned. Any other TYPE returns null silently.
        /// </summary>
        public TuraRendelesEllenorzesCikkTermekElemekModel getTuraRendelesEllenorzesTermekByVonalkod(String vonalkod)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"SELECT_TURA_ELLENORZES_TERMEK_BY_VONALKOD\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + ",\"BF_id\":" + toJsonString(Program.getCurrentBF_id()) + "}}";
            string respond = createAndSendRequest(postje);

            // An empty or missing reply returns null. The load window is removed on this path as
            // well, so it does not stay on screen.
            if (respond == null || respond.Length==0)
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            // TYPE is compared as a whole string with Equals, so the error TYPEs, which begin with
            // the success TYPE, are never mistaken for it.
            if (JSONHelper.getTYPE(respond).Equals("SELECT_TURA_ELLENORZES_TERMEK_BY_VONALKOD_ERROR_NINCS_A_BIZONYLATON"))
            {
                MessageBox.Show("Ez a cikk nincs a bizonylaton!");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("SELECT_TURA_ELLENORZES_TERMEK_BY_VONALKOD_ERROR_VONALKODHOZ_NINCS_CIKK"))
            {
                MessageBox.Show("Vonalkódhoz nem található cikk!");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("SELECT_TURA_ELLENORZES_TERMEK_BY_VONALKOD"))
            {
                TuraRendelesEllenorzesCikkTermekModel rm = JsonConvert.DeserializeObject<TuraRendelesEllenorzesCikkTermekModel>(respond);
                // EXTRA_PARANCS is read with an instance Equals call, so a success reply is
                // expected to include it.
                if (rm.EXTRA_PARANCS.Equals("SELECT_TURA_ELLENORZES_TERMEK_BY_VONALKOD_ERROR"))
                {
                    MessageBox.Show(rm.EXTRA_MSG);
                    return null;
                }
                return rm.DATA;
            }

            return null;
        }


        /// <summary>
        /// Fetches the item list for a cikkId, turaSzam and kitarMode, and reports the outcome by
        /// sound: a warning beep on an empty reply or on any TYPE other than GET_KITAROLAS_TETELEK,
        /// and a question beep before the deserialized list is returned.
        /// </summary>
        public List<JavitLista> getKitarolasTetelek(String cikkId, String turaSzam, String kitarMode)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"GET_KITAROLAS_TETELEK\",\"DATA\":{\"cikkId\":" + toJsonString(cikkId) + ",\"turaSzam\":" + toJsonString(turaSzam) + ",\"kitarMode\":" + toJsonString(kitarMode) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(respond).Equals("GET_KITAROLAS_TETELEK"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                JavitListaWrapperModel rm = JsonConvert.DeserializeObject<JavitListaWrapperModel>(respond);                
                return rm.DATA;
            }else {
                SoundBeep.getInstance().beepWarning();
                return null;
            }
        }


        /// <summary>
        /// Does not open the load window itself, but removes it on both paths that follow the
        /// request.
        /// </summary>
        public TarhelyCheckListModel getTarhelyCheckList(string vonalkod)
        {
            string postje = "{\"TYPE\":\"RAKTAR_TARHELY_KESZLET_CHECK\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();

            
            // Only the exact success TYPE is deserialized; the _HIBA TYPE shows a fixed message,
            // and any other TYPE returns null with no message.
            if (JSONHelper.getTYPE(respond).Equals("RAKTAR_TARHELY_KESZLET_CHECK_HIBA"))
            {
                MessageBox.Show("Nincs ilyen tárhely");
                return null;
            }else if (JSONHelper.getTYPE(respond).Equals("RAKTAR_TARHELY_KESZLET_CHECK"))
            {
                TarhelyCheckListWrapperModel rm = JsonConvert.DeserializeObject<TarhelyCheckListWrapperModel>(respond);                
                return rm.DATA;
            }

            return null;
        }

        /// <summary>
        /// Same flow as getTarhelyCheckList, but for the RAKTAR_CIKK_KESZLET_CHECK request. It also
        /// removes the load window without creating it.
        /// </summary>
        public CikkCheckListModel getCikkCheckList(string vonalkod)
        {
            string postje = "{\"TYPE\":\"RAKTAR_CIKK_KESZLET_CHECK\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();


            if (JSONHelper.getTYPE(respond).Equals("RAKTAR_CIKK_KESZLET_CHECK_HIBA"))
            {
                MessageBox.Show("Nincs ilyen cikk");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("RAKTAR_CIKK_KESZLET_CHECK"))
            {
                CikkCheckListWrapperModel rm = JsonConvert.DeserializeObject<CikkCheckListWrapperModel>(respond);
                return rm.DATA;
            }

            return null;
        }

        /// <summary>
        /// Sends RAKTAR_CIKK_CITH_CHECK but expects the reply TYPEs that getCikkCheckList uses,
        /// RAKTAR_CIKK_KESZLET_CHECK and its _HIBA variant, and deserializes the success reply into
        /// TarhelyEllenorzesWrapperModel instead.
        /// </summary>
        public TarhelyEllenorzesModel getTHCheck(string vonalkod)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"RAKTAR_CIKK_CITH_CHECK\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            // The load window is removed inside each branch, before any message box opens, so it
            // is gone on every return path.
            if (JSONHelper.getTYPE(respond).Equals("RAKTAR_CIKK_KESZLET_CHECK_HIBA"))
            {
                Program.removeLoadWindow();
                MessageBox.Show("Nincs ilyen cikk");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("RAKTAR_CIKK_KESZLET_CHECK"))
            {
                Program.removeLoadWindow();
                TarhelyEllenorzesWrapperModel rm = JsonConvert.DeserializeObject<TarhelyEllenorzesWrapperModel>(respond);
                return rm.DATA;
            }

            Program.removeLoadWindow();
            return null;
        }
  

        /// <summary>
        /// The return type is written with its namespace path. TarhelyWrapperModel.DATA must be of
        /// that type for the return below to compile.
        /// </summary>
        public raktar.egyeb_kiadas.models.TarhelyModel getEgyebBizonylatTermekTarhely(string vonalkod)
        {
            string postje = "{\"TYPE\":\"EGYEB_BIZONYLAT_GET_TERMEK_TARHELY\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }

            Program.removeLoadWindow();
            // The NINCS_TARHELY TYPE shows a message and returns null. Other unexpected TYPEs
            // return null without one.
            if (JSONHelper.getTYPE(respond).Equals("EGYEB_BIZONYLAT_GET_TERMEK_TARHELY_NINCS_TARHELY"))
            {
                MessageBox.Show("Nincs ilyen tárhely");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("EGYEB_BIZONYLAT_GET_TERMEK_TARHELY")) {
                TarhelyWrapperModel rm = JsonConvert.DeserializeObject<TarhelyWrapperModel>(respond);                
                return rm.DATA;
            }

            return null;
        }


        public string getCurrentCegId()
        {
            return this.currentCegId;
        }

        /// <summary>
        /// Cash-register barcode lookup. The support codes KGCBV1 and KGCBV2 tell an empty reply
        /// apart from an unexpected TYPE; a "not found" reply shows its message without a beep.
        /// </summary>
        public CikkModel kasszaGetCikkByVonalkod(string vonalkod)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"KASSZA_GET_CIKK_BY_VONALKOD\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                MessageBox.Show("Hiba az adatok küldése közben! Kérem jelezze a supportnak! Hiba kód: KGCBV1");
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(respond).Equals("KASSZA_GET_CIKK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK"))
            {
                MessageBox.Show("Nem található a termék");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("KASSZA_GET_CIKK_BY_VONALKOD"))
            {
                // The question beep marks a successful lookup before the product is deserialized
                // and returned.
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                CikkWrapperModel rm = JsonConvert.DeserializeObject<CikkWrapperModel>(respond);               
                return rm.DATA;
            }

            // Reached only when TYPE matches neither the not-found reply nor the success reply.
            MessageBox.Show("Hiba az adatok küldése közben! Kérem jelezze a supportnak! Hiba kód: KGCBV2");
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// Name search that returns a list. It shares the KGCBV prefix with the barcode lookup;
        /// codes 3 and 4 separate its own empty-reply and unexpected-TYPE failures, so each of the
        /// four failure points is distinct.
        /// </summary>
        public List<CikkModel> kasszaGetCikkByNev(string cikkNev)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"KASSZA_GET_CIKK_BY_NEV\",\"DATA\":{\"cikkNev\":" + toJsonString(cikkNev) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                MessageBox.Show("Hiba az adatok küldése közben! Kérem jelezze a supportnak! Hiba kód: KGCBV3");
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(respond).Equals("KASSZA_GET_CIKK_BY_NEV"))
            {
                SoundBeep.getInstance().beepQuestion();
                Program.removeLoadWindow();
                CikkByNevWrapperModel rm = JsonConvert.DeserializeObject<CikkByNevWrapperModel>(respond);                
                return rm.DATA;
            }

            MessageBox.Show("Hiba az adatok küldése közben! Kérem jelezze a supportnak! Hiba kód: KGCBV4");
            SoundBeep.getInstance().beepWarning();
            return null;
        }

        /// <summary>
        /// The reply here is plain text, not JSON. It is accepted only if it equals NEM or starts
        /// with IGEN:, and it is returned unchanged so the caller can read what follows the colon.
        /// Both arguments are sent as JSON strings.
        /// </summary>
        public string leltarVanGongyoleg(string cikkszam, string mennyiseg)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"LELTAR_VAN_GONGYOLEG\",\"DATA\":{\"cikkszam\":" + toJsonString(cikkszam) + ",\"mennyiseg\":" + toJsonString(mennyiseg) + "}}";
            string respond = createAndSendRequest(postje);

            // Only null is checked here. An empty reply falls through to the format check below,
            // so it shows the error message and returns null.
            if (respond == null)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (!respond.StartsWith("IGEN:") && !respond.Equals("NEM"))
            {
                MessageBox.Show("Hiba a göngyöleg vizsgálat közben!");
                return null;
            }

            return respond;
        }

        /// <summary>
        /// The request has no DATA part. On success the whole deserialized model is returned, not a
        /// DATA field.
        /// </summary>
        public KitarolasEllenorzesListaModel getKitarolasEllenorzesLista()
        {
            string postje = "{\"TYPE\":\"GET_KITAROLAS_ELLENORZES_LISTA\"}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            // The NOT_FOUND TYPE means there is nothing to list; it shows a message and returns
            // null instead of an empty model.
            if (JSONHelper.getTYPE(respond).Equals("GET_KITAROLAS_ELLENORZES_LISTA_NOT_FOUND"))
            {
                MessageBox.Show("Nincs jelenleg ellenőrizhető rendelés");
                return null;
            }else if (JSONHelper.getTYPE(respond).Equals("GET_KITAROLAS_ELLENORZES_LISTA"))
            {
                KitarolasEllenorzesListaModel rm = JsonConvert.DeserializeObject<KitarolasEllenorzesListaModel>(respond);                
                return rm;
            }
            return null;
        }

        /// <summary>
        /// Tells the server which BF_id was chosen and ignores the reply. BF_id is read from vrm,
        /// so vrm must not be null.
        /// </summary>
        public void sendSelectKitarolasEllenorzes(KitarolasEllenorzesModel vrm)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"SELECT_KITAROLAS_ELLENORZES\",\"DATA\":{\"BF_id\":" + toJsonString(vrm.BF_id) + "}}";
            string respond = createAndSendRequest(postje);                        
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Lists the cikk items for the current BF_id. Like getKitarolasEllenorzesLista, it returns
        /// the whole deserialized model, and a NOT_FOUND TYPE gives a message and null.
        /// </summary>
        public KitarolasEllenorzesCikkListaModel getKitarolasEllenorzesCikkLista()
        {
            string postje = "{\"TYPE\":\"GET_KITAROLAS_ELLENORZES_CIKK_LISTA\",\"DATA\":{\"BF_id\":" + toJsonString(Program.getCurrentBF_id()) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond==null || respond.Length==0)
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(respond).Equals("GET_KITAROLAS_ELLENORZES_CIKK_LISTA_NOT_FOUND"))
            {
                MessageBox.Show("Nincs jelenleg ellenőrizhető cikk");
                return null;
            }else if (JSONHelper.getTYPE(respond).Equals("GET_KITAROLAS_ELLENORZES_CIKK_LISTA"))
            {
                KitarolasEllenorzesCikkListaModel rm = JsonConvert.DeserializeObject<KitarolasEllenorzesCikkListaModel>(respond);
                return rm;
            }
            return null;
        }

        /// <summary>
        /// Sends the exit notice for the current BF_id. Nothing is done with the reply.
        /// </summary>
        public void sendKilepesKitarolasEllenorzesCikk()
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"KILEPES_KITAROLAS_ELLENORZES_CIKK\",\"DATA\":{\"BF_id\":" + toJsonString(Program.getCurrentBF_id()) + "}}";
            string respond = createAndSendRequest(postje);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Selects one item by BTE_id. When EXTRA_PARANCS reports NINCS_ELERHETO_KESZLET, EXTRA_MSG
        /// is shown but DATA is still returned. The barcode variant below differs: on its
        /// EXTRA_PARANCS error it returns null.
        /// </summary>
        public KitarolasEllenorzesCikkTermekElemekModel getKitarolasEllenorzesTermek(string bteid)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"SELECT_KITAROLAS_ELLENORZES_TERMEK\",\"DATA\":{\"BTE_id\":" + toJsonString(bteid) + "}}";
            string respond = createAndSendRequest(postje);

            Program.removeLoadWindow();


            if (JSONHelper.getTYPE(respond).Equals("SELECT_KITAROLAS_ELLENORZES_TERMEK"))
            {
                KitarolasEllenorzesCikkTermekModel rm = JsonConvert.DeserializeObject<KitarolasEllenorzesCikkTermekModel>(respond);
                if (rm.EXTRA_PARANCS.Equals("SELECT_KITAROLAS_ELLENORZES_TERMEK_NINCS_ELERHETO_KESZLET"))
                {
                    MessageBox.Show(rm.EXTRA_MSG);
                }                
                return rm.DATA;
            }

            return null;
        }

        /// <summary>
        /// Mirrors getTuraRendelesEllenorzesTermekByVonalkod with the
        /// SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD TYPE family: two fixed error messages, an
        /// EXTRA_PARANCS error that shows EXTRA_MSG, and DATA on success.
        /// </summary>
        public KitarolasEllenorzesCikkTermekElemekModel getKitarolasEllenorzesTermekByVonalkod(String vonalkod)
        {
            Program.createLoadWindow();
            string postje = "{\"TYPE\":\"SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD\",\"DATA\":{\"vonalkod\":" + toJsonString(vonalkod) + ",\"BF_id\":" + toJsonString(Program.getCurrentBF_id()) + "}}";
            string respond = createAndSendRequest(postje);

            if (respond == null || respond.Length == 0)
            {
                Program.removeLoadWindow();
                return null;
            }
            Program.removeLoadWindow();

            if (JSONHelper.getTYPE(respond).Equals("SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD_ERROR_NINCS_A_BIZONYLATON"))
            {
                MessageBox.Show("Ez a cikk nincs a bizonylaton!");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD_ERROR_VONALKODHOZ_NINCS_CIKK"))
            {
                MessageBox.Show("Vonalkódhoz nem található cikk!");
                return null;
            }
            else if (JSONHelper.getTYPE(respond).Equals("SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD"))
            {
                KitarolasEllenorzesCikkTermekModel rm = JsonConvert.DeserializeObject<KitarolasEllenorzesCikkTermekModel>(respond);
                if (rm.EXTRA_PARANCS.Equals("SELECT_KITAROLAS_ELLENORZES_TERMEK_BY_VONALKOD_ERROR"))
                {
                    MessageBox.Show(rm.EXTRA_MSG);
                    return null;
                }
                return rm.DATA;
            }

            return null;
        }

        /// <summary>
        /// Records a quantity for one item and ignores the reply.
        /// </summary>
        public void sendKitarolasEllenorzesCikkTermekKivalasztottMennyiseg(double szorzo, double menny, int BTE_id, string vonalkod)
        {
            Program.createLoadWindow();            
            // menny is written as a bare JSON number using the invariant culture, so 2.5 is sent
            // as 2.5 even where the current culture writes 2,5. BTE_id is an int placed between
            // literal quotes, so 12 is sent as "12".
            string postje = "{\"TYPE\":\"KITAROLAS_ELLENORZES_CIKK_TERMEK_MENNYISEG_RECORD\",\"DATA\":{\"BTE_id\":\"" + BTE_id + "\",\"ertek\":" + menny.ToString(CultureInfo.InvariantCulture) + ",\"vonalkod\":" + toJsonString(vonalkod) + "}}";
            string respond = createAndSendRequest(postje);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Maps a redirect keyword onto Program view calls. An empty string does nothing, and any
        /// keyword not listed below is ignored too. redirect must not be null, because Equals is
        /// called on it.
        /// </summary>
        protected void toRedirect(string redirect)
        {
            if (redirect.Equals(""))
            {

            }
            else
            {
                switch (redirect)
                {
                    // FOMENU closes both the product view and the dispo list.
                    case "FOMENU":
                        Program.closeingTermekView();
                        Program.closeingDiszpoLista();
                        break;
                    // SELECT_DISPO closes the product view but reloads the dispo list instead of
                    // closing it.
                    case "SELECT_DISPO":
                        Program.closeingTermekView();
                        Program.reloadDiszpoLista();
                        break;
                }
            }
        }
    }
}
