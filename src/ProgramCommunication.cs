/*
 * Provides the PDA's calls to the backend: login, dispo selection and recording, price check and
 * label printing, packaging recording, and picking and checking of customer orders. Each method
 * builds a JSON request, sends it with the inherited createAndSendRequest, and branches on the
 * reply's TYPE read by JSONHelper.getTYPE. A matching reply is deserialized with Newtonsoft.Json
 * into a model and returned; an empty, unknown or not-found reply usually gives null or false.
 * Most methods open the load window before sending and close it afterwards. sendBeleptetes must
 * run first, because it stores SESSIONID, USERID, SEKID and CEGID in MemoryStore, and later
 * requests read them from there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GalbeTro.Models;
using GalbeTro.View;

namespace GalbeTro
{
    /// <summary>
    /// Ez az osztaly teszi lehetove a kapcsolatot az PDA es a DALNOLIO kozott azt beolvaso kodokkal jeloli es allitja
    /// </summary>
    partial class ProgramCommunication : RemoteCommunication
    {

        #region Import Methods
        // csak le kell forditani a windows ce kompatibilis nyelvre es a rendszer un is kkezelni fogja
        [DllImport("coredll.dll", EntryPoint = "SetSystemTime", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME time);

        #endregion

        #region AUTORAKTARISAG

        /// <summary>
        /// Ez a valtozo tarolja a backendbol visszaerkezo adatokat AUTORAKTARRA_ALLITAS megjelenitesehez
        /// </summary>
        public static List<AutRaktarRendelesekListaModel> AutRaktarRendelesekListaModel2;
        /// <summary>
        /// Static, so one value is shared by every instance of this class and outlives any single
        /// request. None of the methods below set or read it.
        /// </summary>
        public static RakatValasztoWrapperModel RakatWrapperModel;
        /// <summary>
        /// Static string, null until something assigns it. None of the methods below set or read
        /// it.
        /// </summary>
        public static string connectionOK;

        #endregion

        /// <summary>
        /// Ez a lista tartalmazza az allapotjelzes rakodasi paramétereit
        /// </summary>
        public static List<AtvetRakatHeightModel> AtvetRakatHeightModel1;

        #region pribezo osztaly

        /// <summary>
        /// Static bool that starts as false. None of the methods below set or read it.
        /// </summary>
        public static bool FeladatFejadatNoData;
        public static FeladatAtvetelWrapperModel FejadatModel;

        /// <summary>
        /// Ez a lista tartalmazza a bejelentkezostl kapott eszközöket
        /// </summary>
        public static List<FeladatUjEszkozModel> FeladatUjEszkozModel1;




        /// <summary>
        /// Ez a lista tartalmazza a bejelentkezostl kapott eszközöket vonalkodolvasaskor
        /// </summary>
        public static List<BejelentkezesEszkozreVonalkodOlvasasModel> FeladatUjEszkozModel2;

        /// <summary>
        /// Ez a valtozo tarolja a backendi id ket amit tettunk raklapra angular es pribezo
        /// </summary>
        public static string pribezoRakatRakatkesz_id;

        /// <summary>
        /// A dekomisszios tobblet rakat backendi id-je (a RAKAT valasz MSG-je), a mentesekhez
        /// </summary>
        public static string dakomRakatRakatkesz_id;

        /// <summary>
        /// Az ellenorzes vege: gongyoleg allapot es uzenet, illetve az ElmeVex rakat XML
        /// </summary>
        public static automatikus_raktar.EllFeladatValasztas.models.EFVRakatValasztasRakatGongyModel EFVRakatValasztasRakatGongyModel1;
        /// <summary>
        /// Static, like the fields above, and null until assigned. None of the methods below touch
        /// it.
        /// </summary>
        public static automatikus_raktar.EllFeladatValasztas.models.EFVRakatValasztasRakatOkElmeVexModel EFVRakatValasztasRakatOkElmeVexModel1;

        #endregion 

        /// <summary>
        /// Visszaadja a backendbol jovo PDA belepteto id-jet
        /// </summary>
        /// <param name="vonalkod"></param>
        /// <returns></returns>
        public bool sendBeleptetes(string vonalkod) {
            // The load window opened here is closed on each return path below. The BELEPTETES2
            // path closes it before showing its dialog, reopens it for the second request, and the
            // final close happens just before the last return.
            Program.createLoadWindow();

            // The barcode is concatenated into the JSON as given. For barcode 123 the request
            // becomes {"TYPE":"BELEPTETES","DATA":{"vonalkod":"123"}}.
            string requestData =
                "{"
                +    "\"TYPE\":\"BELEPTETES\","
                +    "\"DATA\":{"
                +        "\"vonalkod\":\"" + vonalkod + "\"";
            requestData +=    "}"
                + "}"; 
            // A null or empty reply means nothing usable came back, so the login fails without a
            // message.
            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Program.removeLoadWindow();
                return false;
            }
            // The base class returns this sentinel string when there is no network. The user hears
            // only a warning beep and sees no dialog.
            if (result == RemoteCommunication.NOT_FOUND_INTERNET_CONNECTION)
            {
                SoundBeep.getInstance().beepWarning();
                Program.removeLoadWindow();
                return false;
            }
            // On a BELEPTETES_ERROR reply the message is shown only if MSG is non-empty. An empty
            // MSG makes the login fail silently.
            if (JSONHelper.getTYPE(result).Equals(BELEPTETES_ERROR))
            {
                BeleptetesErrorModel error_model = Newtonsoft.Json.JsonConvert.DeserializeObject<BeleptetesErrorModel>(result);
                Program.removeLoadWindow();
                if (error_model.MSG != "")
                {
                    SoundBeep.getInstance().beepWarning();
                    System.Windows.Forms.MessageBox.Show(error_model.MSG);
                }

                return false;
            }

            // Ha kaptunk olyan választ amitol ujra be kell jelentkezni, csak ugyanazzal a bejelentkezesi kodal
            if (JSONHelper.getTYPE(result).Equals("BELEPTETES2"))
            {
                // The load window is closed before the modal Beleptetes2 dialog opens, so the two
                // never overlap. The dialog is built from the first reply.
                Beleptetes2Model model2 = Newtonsoft.Json.JsonConvert.DeserializeObject<Beleptetes2Model>(result);
                Program.removeLoadWindow();
                Beleptetes2 beleptetes2 = new Beleptetes2(model2);
                beleptetes2.ShowDialog();
                // The second request is sent only if the user confirmed a choice in the dialog and
                // the chosen id is non-empty. USERID, SEKID and CEGID are set to "000" first. They
                // keep that value unless the second reply is a BELEPTETES that overwrites them.
                if (beleptetes2.getIsKivalaszt() && beleptetes2.getId().Length > 0)
                {
                    MemoryStore.add("USERID", "000");
                    MemoryStore.add("SEKID", "000");
                    MemoryStore.add("CEGID", "000");
                    Program.createLoadWindow();

                    // Same body as the first request, plus the sekid chosen in the dialog, under
                    // TYPE BELEPTETES2.
                    requestData =
                        "{"
                        +    "\"TYPE\":\"BELEPTETES2\","
                        +    "\"DATA\":{"
                        +        "\"vonalkod\":\"" + vonalkod + "\","
                        +        "\"sekid\":\"" + beleptetes2.getId() + "\""
                        +    "}"
                        + "}";
                    result = createAndSendRequest(requestData);
                }
                else
                {
                    // The load window was already closed before the dialog, so returning here
                    // leaves nothing open.
                    return false;
                }
            }

            // Egy telephely eseten mar az elso, ket telephely eseten a masodik valasz a BELEPTETES.
            if (JSONHelper.getTYPE(result).Equals(BELEPTETES))
            {
                BeleptetesModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<BeleptetesModel>(result);
                // Program.debugMessageBox shows the user's rights, and setJOGOK then stores them
                // for the rest of the session.
                Program.debugMessageBox("CURRENT USER JOGOK: " + model.JOGOK.ToString());
                Program.setJOGOK(model.JOGOK);

                // CURRENTDATE is split on '-' into year, month and day, and CURRENTTIME on ':'
                // into hour, minute and second. For example, "14:05:09" gives hour 14, minute 5
                // and second 9.
                string CURRENTDATE = model.DATA["CURRENTDATE"];
                string[] datas = CURRENTDATE.Split('-');
                string CURRENTTIME = model.DATA["CURRENTTIME"];
                string[] times = CURRENTTIME.Split(':');

                // Convert.ToInt32 throws on a part that is not numeric, and indexing throws if a
                // part is missing. Nothing in this method catches either exception.
                int year = Convert.ToInt32(datas[0]);
                int month = Convert.ToInt32(datas[1]);
                int day = Convert.ToInt32(datas[2]);
                int hour = Convert.ToInt32(times[0]);
                int minute = Convert.ToInt32(times[1]);
                int second = Convert.ToInt32(times[2]);

                // The DateTime constructor throws ArgumentOutOfRangeException for an impossible
                // value, such as month 13. Seconds are the smallest unit given, so Milliseconds
                // below is always 0.
                DateTime dateTime = new DateTime(year, month, day, hour, minute, second);
                SYSTEMTIME systemtime = new SYSTEMTIME();
                systemtime.Year = (short)dateTime.Year;
                systemtime.Month = (short)dateTime.Month;
                // DayOfWeek casts to 0 for Sunday through 6 for Saturday. This matches the
                // SYSTEMTIME numbering.
                systemtime.DayOfWeek = (short)dateTime.DayOfWeek;
                systemtime.Day = (short)dateTime.Day;
                systemtime.Hour = (short)dateTime.Hour;
                systemtime.Minute = (short)dateTime.Minute;
                systemtime.Second = (short)dateTime.Second;
                systemtime.Milliseconds = (short)dateTime.Millisecond;

                // The clock is set before the session data is stored. If SetSystemTime fails, the
                // login is rejected even though the backend accepted it, and MemoryStore keeps its
                // earlier values.
                bool ok = SetSystemTime(ref systemtime);

                if (!ok){
                    MessageBox.Show("Nem tudta a program a pontos időt beállítani kérem probálkozzon újból");
                    Program.removeLoadWindow();
                    return false;
                }

                // visszakapott ertek
                if (model.DATA["SESSIONID"] == ""){
                    Program.removeLoadWindow();
                    MessageBox.Show("Hiba történt! A rendszer nem küldött vissza munkamenet azonosítot! Kérem probáljon újra belépni!");
                    return false;
                }else{
                    MemoryStore.add("SESSIONID", model.DATA["SESSIONID"]);
                }
                
                // These values are the ones that later requests read back from MemoryStore. CEGID
                // is also copied into currentCegId on this instance.
                MemoryStore.add("USERID", model.DATA["USERID"]);
                MemoryStore.add("SEKID", model.DATA["SEKID"]);
                MemoryStore.add("USER_TELJES_NEV", model.DATA["USER_TELJES_NEV"]);
                MemoryStore.add("USER_ROVID_NEV", model.DATA["USER_ROVID_NEV"]);
                MemoryStore.add("CEGID", model.DATA["CEGID"]);
                this.currentCegId = model.DATA["CEGID"];

                // The question beep is the audible cue for a successful login. The final return
                // below checks the reply type again to decide the result.
                SoundBeep.getInstance().beepQuestion();
            }

            // Only a BELEPTETES reply fills the session data and logs in; any other reply type,
            // first or second, fails the login.
            Program.removeLoadWindow();
            return JSONHelper.getTYPE(result).Equals(BELEPTETES);
        }
        /// <summary>
        /// Visszadja a komissiobol kivalasztott diszpokat listaba
        /// </summary>
        /// <returns></returns>
        public object getKommisio()
        {
            // Unlike most methods here, this one does not open the load window itself. Even so,
            // the empty-reply path still calls removeLoadWindow.
            string sessionsid = (string)MemoryStore.get("SESSIONID");
            string userid = (string)MemoryStore.get("USERID");
            string sekid = (string)MemoryStore.get("SEKID");

            Dictionary<string, string> dIn = new Dictionary<string, string>();
            dIn.Add("TYPE", "GET_KOMMISIO");
            dIn.Add("SESSIONID", sessionsid);
            dIn.Add("USERID", userid);
            dIn.Add("SEKID", sekid);
            // This request is serialized from a dictionary rather than concatenated, so its values
            // are JSON-escaped. The session values sit at the top level, and there is no DATA
            // object.
            string requestData = Newtonsoft.Json.JsonConvert.SerializeObject(dIn, Newtonsoft.Json.Formatting.Indented);

            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Program.removeLoadWindow();
                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(GET_KOMISSIO_NOT_FOUND))
            {
                System.Windows.Forms.MessageBox.Show(
                    "Nincs rendelkezésre álló diszpó"
                );
                return null;
            }
            else if (JSONHelper.getTYPE(result).Equals(GET_KOMISSIO))
            {
                DiszpoListaModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<DiszpoListaModel>(result);

                // Only the DATA part of the list model is returned, typed as object, so callers
                // must cast it.
                return model.DATA;
            }
            
            return null;
        }
        /// <summary>
        /// Visszaadja hogy mekkora legyen a diszposzam ne lehessen lementni 0 es ures errtekel
        /// </summary>
        /// <param name="diszposzam"></param>
        /// <returns></returns>
        public bool sendMaxDisposzam(int diszposzam)
        {
            // The number is concatenated as a quoted string under maxdiszposzam, with TYPE
            // SELECT_DISPO.
            Program.createLoadWindow();

            string requestData =
                "{"
                + "\"TYPE\":\"SELECT_DISPO\","
                + "\"DATA\":{"
                + "\"maxdiszposzam\":\"" + diszposzam + "\"";
            requestData +=    "}"
                + "}";

            string result = createAndSendRequest(requestData);
            Program.removeLoadWindow();
            // Success requires the raw reply text to be exactly "OK". Any JSON reply, an empty
            // reply or a null reply all give false.
            if (result == "OK")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Visszaadja diszpora lekerest a backendbol
        /// </summary>
        /// <param name="diszposzam"></param>
        /// <returns></returns>
        public TermekModel selectDispo(string diszposzam)
        {
            Program.createLoadWindow();

            // The session id goes under the key SESSIONSID, next to USERID and SEKID, at the top
            // level beside DATA. These are the values sendBeleptetes stored.
            string requestData =
                "{"
                + "\"TYPE\":\"SELECT_DISPO\","
                + "\"DATA\":{"
                    + "\"diszposzam\":\"" + diszposzam + "\""
                + "},"
                + "\"SESSIONSID\":\"" + MemoryStore.get("SESSIONID") + "\"";
            requestData +=    ","
                + "\"USERID\":\"" + MemoryStore.get("USERID") + "\","
                + "\"SEKID\":\"" + MemoryStore.get("SEKID") + "\""
                + "}"; 

            string result = createAndSendRequest(requestData);
            // SELECT_DISPO_END means the dispo is finished. The method shows any message,
            // redirects, then falls through to return null, calling removeLoadWindow a second
            // time.
            if (JSONHelper.getTYPE(result).Equals(SELECT_DISPO_END))
            {
                SelectDispoEndModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<SelectDispoEndModel>(result);
                Program.removeLoadWindow();

                
                // ha a MSG nem ures, akkor a megjelenitjuk a hibat
                if (!model.DATA["MSG"].Equals(""))
                {
                    MessageBox.Show(model.DATA["MSG"]);
                }

                // le kell ellenorizni hogy hova kell redirectalni a diszpo befejezese utan
                this.toRedirect(model.DATA["REDIRECT"]);

            }else if (JSONHelper.getTYPE(result).Equals(SELECT_DISPO))
            {
                // A SELECT_DISPO reply carries the product to record, and it is returned as a
                // TermekModel.
                Program.removeLoadWindow();
                TermekModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<TermekModel>(result);
                return model;
            }
            Program.removeLoadWindow();
            
            return null;
        }

        /// <summary>
        /// Backendnak a kiirt mennyisegeket kell visszakuldeni amit rögzites közben kiadtunk
        /// </summary>
        /// <param name="szorzo"></param>
        /// <param name="menny"></param>
        /// <param name="BTE_id"></param>
        public void sendRecord(double szorzo, int menny, int BTE_id)
        {
            // ertek is the product of szorzo and menny, written as an unquoted JSON number with
            // InvariantCulture so the decimal point is always '.'. For example, szorzo 0.5 and
            // menny 3 give "ertek":1.5. BTE_id is sent as a quoted string.
            string requestData =
                "{"
                + "\"TYPE\":\"RECORD\","
                + "\"DATA\":{"
                    + "\"BTE_id\":\"" + BTE_id + "\","
                     + "\"ertek\":" + (szorzo * menny).ToString(CultureInfo.InvariantCulture) + ""
                + "},"
                + "\"SESSIONSID\":\"" + MemoryStore.get("SESSIONID") + "\""
                + "";
            requestData +=    ","
            + "\"USERID\":\"" + MemoryStore.get("USERID") + "\","
            + "\"SEKID\":\"" + MemoryStore.get("SEKID") + "\""
            + "}";

            string result = createAndSendRequest(requestData);

            // This method opens no load window. RECORD_END ends recording: it shows any message
            // and redirects.
            if (JSONHelper.getTYPE(result).Equals(RECORD_END))
            {
                RecordEndModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<RecordEndModel>(result);

                // ha a MSG nem ures, akkor a megjelenitjuk a hibat
                if (!model.DATA["MSG"].Equals(""))
                {
                    MessageBox.Show(model.DATA["MSG"]);
                }

                this.toRedirect(model.DATA["REDIRECT"]);


            }
            else if (JSONHelper.getTYPE(result).Equals(RECORD_SAVE_AND_RETURN_NEXT_RECORD))
            {
                // RECORD_SAVE_AND_RETURN_NEXT_RECORD pushes the next product straight into the
                // product view. Any other reply type is ignored.
                TermekModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<TermekModel>(result);
                Program.getTermekView().setModel(model);

            }
        }
        /// <summary>
        /// Kikuldi a backendnak hogy felbenhagytani probaljuk a jelenlegi diszpot
        /// </summary>
        /// <param name="BTE_id"></param>
        public void sendFelbenhagy(int BTE_id)
        {
            Program.createLoadWindow();

            // Only BTE_id is sent, with no session fields. The reply is discarded, so the caller
            // cannot tell whether the backend accepted the request.
            string requestData =
                "{"
                + "\"TYPE\":\"FELBENHAGY\","
                + "\"DATA\":{"
                    + "\"BTE_id\":\"" + BTE_id + "\""
                + "}"
                + "}"; 

            string result = createAndSendRequest(requestData);

            Program.removeLoadWindow();
        }
        /// <summary>
        /// Elküldi hogy most egy terméket akartunk ellenorízni ezert a backend visszaadja hogy milyen termek
        /// volt
        /// </summary>
        /// <param name="vonalkod"></param>
        /// <returns></returns>
        public ArEllenorzesCikk sendArEllenorzes(string vonalkod){
            Program.createLoadWindow();

            string requestData =
                "{"
                + "\"TYPE\":\"ARELLENORZES\","
                + "\"DATA\":{"
                    + "\"vonalkod\":\"" + vonalkod + "\""
                + "}"
            + "}";


            // No reply, ARELLENORZES_NINCS_TERMEK and an unrecognised reply all return null. The
            // caller cannot tell these cases apart.
            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Program.removeLoadWindow();
                return null;
            }
            if (JSONHelper.getTYPE(result).Equals(ARELLENORZES_NINCS_TERMEK))
            {
                Program.removeLoadWindow();
                return null;
            }
            if (JSONHelper.getTYPE(result).Equals(ARELLENORZES))
            {
                Program.removeLoadWindow();
                ArEllenorzesWrapperModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<ArEllenorzesWrapperModel>(result);
                // Only the DATA part of the wrapper, the checked product, is returned.
                return model.DATA;
            }

            Program.removeLoadWindow();
            return null;
        }
        /// <summary>
        /// Feladat cimke nyomtatasara szolgalo függvény
        /// </summary>
        /// <param name="cikkId"></param>
        public void arEllenorzesCimkeNyomtatas(string cikkId)
        {
            Program.createLoadWindow();

            string requestData =
                "{"
                + "\"TYPE\":\"ARELLENORZES_CIMKE_NYOMTATAS\","
                + "\"DATA\":{"
                    + "\"cikkId\":\"" + cikkId + "\""
                + "}"
            + "}";
            // The reply to the print request is discarded, and the method returns nothing.
            string result = createAndSendRequest(requestData);

            Program.removeLoadWindow();
        }
        /// <summary>
        /// Visszaadja a keszletrol beruhazast vonalkod alapján
        /// </summary>
        /// <param name="vonalkod"></param>
        /// <returns></returns>
        public KomissioGongyolegRogzitese getKomissioGongyolegRogzites(string vonalkod, string gazdasagiEsemenyTetelId, string bizonylatId)
        {
            Logger.komissioLog("getKomissioGongyolegRogzites() start");
            // logFilePath is static on RemoteCommunication, so this switch also routes the logs of
            // later requests to the komissio log, until another method sets it again.
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();

            // gongyolege is sent here as the string "1". The save request below sends it as the
            // number 1.
            string requestData =
                "{"
                + "\"TYPE\":\"" + GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD + "\","
                + "\"DATA\":{"
                    + "\"gongyolege\":\"1\","
                    + "\"vonalkod\":\"" + vonalkod + "\","
                    + "\"gazdasagiEsemenyTetelId\":\"" + gazdasagiEsemenyTetelId + "\","
                    + "\"bizonylatId\":\"" + bizonylatId + "\""
                + "}"
            + "}";


            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Logger.komissioLog("getKomissioGongyolegRogzites() end");
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // The two failure types are matched by literal strings, not by constants. Each one
                // shows its own message and returns null.
                if (JSONHelper.getTYPE(result).Equals("GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_GONGYOLEG_A_TERMEK"))
                {
                    Logger.komissioLog("current command: GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_GONGYOLEG_A_TERMEK");
                    Logger.komissioLog("getKomissioGongyolegRogzites() end");
                    MessageBox.Show("Nem göngyöleg a termék");
                    return null;
                }

                if (JSONHelper.getTYPE(result).Equals("GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK"))
                {
                    Logger.komissioLog("current command: GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD_NEM_TALALHATO_A_TERMEK");
                    Logger.komissioLog("getKomissioGongyolegRogzites() end");
                    MessageBox.Show("Nem található a termék");
                    return null;
                }


                if (JSONHelper.getTYPE(result).Equals(GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD))
                {
                    Logger.komissioLog("current command: GET_BIZONYLAT_ROGZITES_TERMEK_BY_VONALKOD");
                    Logger.komissioLog("getKomissioGongyolegRogzites() end");
                    Program.removeLoadWindow();
                    KomissioGongyolegRogziteseWrapperModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<KomissioGongyolegRogziteseWrapperModel>(result);
                    // A freshly fetched record gets updatee "0". saveKomissioGongyolegRogzites
                    // sends this value under the key updtee.
                    model.DATA.updatee = "0";
                    return model.DATA;
                }
                Logger.komissioLog("getKomissioGongyolegRogzites() end(NULL)");
                return null;
            }
        }
        
        /// <summary>
        /// backendnak vissza kell kuldeni a termek gongyolege adatait
        /// </summary>
        public string saveKomissioGongyolegRogzites(KomissioGongyolegRogzitese model, string mennyiseg, string raklapAzonosito, string kiszedesiSorrend, string wmMode, string turaSzam)
        {
            Logger.komissioLog("saveKomissioGongyolegRogzites() start");
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();
            string bizonylat_id;
            // With wmMode "1", turaSzam is sent as bizonylatId in place of the model's own
            // bizonylatId.
            if (wmMode == "1")
            {
                bizonylat_id = turaSzam;
            } else
            {
                bizonylat_id = model.bizonylatId;
            }
            string requestData =
                "{"
                + "\"TYPE\":\"" + SAVE_BIZONYLAT_TETEL_ROGZITES + "\","
                + "\"DATA\":{"
                    + "\"raklapAzonosito\":\"" + raklapAzonosito + "\","
                    + "\"kiszedesiSorrend\":\"" + kiszedesiSorrend + "\","
                    + "\"gongyolege\":1,"
                    + "\"szavatossagiIdo\":\"" + model.szavatossagiIdo + "\","
                    + "\"updtee\":\"" + model.updatee + "\","
                    + "\"bizonylatId\":\"" + bizonylat_id + "\","
                    + "\"gazdasaiEsemenyTetelId\":\"" + model.gazdasaiEsemenyTetelId + "\","
                    + "\"cikkId\":\"" + model.cikkId + "\","
                    + "\"megnevezes\":\"" + model.megnevezes + "\","
                    + "\"arTipusKod\":\"" + model.arTipusKod + "\","
                    + "\"meeKod\":\"" + model.meeKod + "\","
                    + "\"mee\":\"" + model.mee + "\","
                    + "\"mennyiseg\":\"" + mennyiseg + "\","
                    + "\"bizonylatiAlapArNetto\":\"" + model.bizonylatiAlapArNetto + "\","
                    + "\"bizonylatiAlapArBrutto\":\"" + model.bizonylatiAlapArBrutto + "\","
                    + "\"afaKod\":\"" + model.afaKod + "\","
                    + "\"bizonylatiArNetto\":\"" + Convert.ToDouble(model.bizonylatiArNetto).ToString("N2") + "\","
                    + "\"bizonylatiArBrutto\":\"" + Convert.ToDouble(model.bizonylatiArBrutto).ToString("N2") + "\","
                    + "\"kedvId\":\"" + model.kedvId + "\","
                    + "\"marRogzitettMeny\":\"" + model.marRogzitettMeny + "\","
                    + "\"bizonylatTetelId\":\"" + model.bizonylatTetelId + "\","
                    + "\"ujEladasiArNetto\":\"" + model.eladasiArNetto + "\","
                    + "\"ujEladasiArBrutto\":\"" + model.eladasiArBrutto + "\","
                    + "\"eladasiArTipus\":\"" + model.eladasiArTipus + "\","
                    + "\"wmMode\":\"" + wmMode + "\"" // Ha 1, akkor csak varosi komulált rögzites van
                + "}"
            + "}";


            string result = createAndSendRequest(requestData);
            // The return contract is null when there is no reply (an empty one included), "" for
            // an "OK" reply, and otherwise the raw reply text as the error.
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Logger.komissioLog("saveKomissioGongyolegRogzites() end");
                Program.removeLoadWindow();
                return null;
            }else{
                Program.removeLoadWindow();
                // Only the exact text "OK" counts as success. Any other non-empty reply is logged
                // and returned unchanged, for the caller to show as the error.
                if(result.Equals("OK")){
                    Logger.komissioLog("saveKomissioGongyolegRogzites() end OK");
                    return "";
                }else{
                    Logger.komissioLog("saveKomissioGongyolegRogzites() end: " + result);
                    return result;
                }
            }
        }


        /// <summary>
        /// Visszaadja az elerheto rendelesek listajat
        /// </summary>
        /// <returns></returns>
        public VevoiRendelesListaModel getVevoiRendelesLista()
        {
            Logger.komissioLog("getVevoiRendelesLista() start");
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;

            // The request has only a TYPE. This method opens no load window, but it still calls
            // removeLoadWindow on every path that has a reply or an empty reply.
            string requestData =
                "{"
                + "\"TYPE\":\"GET_VEVOI_RENDELES_LISTA\""
            + "}";

            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Logger.komissioLog("getVevoiRendelesLista() end");
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // A not-found reply shows a message and returns null, just as a missing reply
                // does.
                if (JSONHelper.getTYPE(result).Equals(GET_VEVOI_RENDELES_LISTA_NOT_FOUND))
                {
                    Logger.komissioLog("return command: GET_VEVOI_RENDELES_LISTA_NOT_FOUND");
                    Logger.komissioLog("getVevoiRendelesLista() end");
                    MessageBox.Show("Nincs jelenleg összeszedhető rendelés");
                    return null;
                }

                if (JSONHelper.getTYPE(result).Equals(GET_VEVOI_RENDELES_LISTA))
                {
                    Logger.komissioLog("return command: GET_VEVOI_RENDELES_LISTA");
                    Logger.komissioLog("getVevoiRendelesLista() end");
                    // The whole deserialized model is returned, not just its DATA part.
                    VevoiRendelesListaModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<VevoiRendelesListaModel>(result);
                    return model;
                }
                Logger.komissioLog("getVevoiRendelesLista() end(NULL)");
                return null;
            }
        }

        /// <summary>
        /// backendnak selected vevoi rendeles termek model indul
        /// </summary>
        /// <param name="BF_id"></param>
        /// <param name="vonalkod"></param>
        public VevoiRendelesTermekModel sendVevoiRendelesTermek(string BF_id, string vonalkod)
        {
            Logger.komissioLog("sendVevoiRendelesTermek() start");
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();

            // The request sends the scanned barcode together with the order's BF_id, so the
            // backend can find that product within that order.
            string requestData =
                "{"
                + "\"TYPE\":\"SELECT_VEVOI_RENDELES_TERMEK\","
                + "\"DATA\":{"
                    + "\"vonalkod\":\"" + vonalkod + "\","
                    + "\"BF_id\":\"" + BF_id + "\""
                + "}"
            + "}";

            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Logger.komissioLog("sendVevoiRendelesTermek() end");
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                Program.removeLoadWindow();
                // A VEGZETES_HIBA reply shows the backend's MSG and returns null.
                if (JSONHelper.getTYPE(result).Equals(SELECT_VEVOI_RENDELES_TERMEK_VEGZETES_HIBA))
                {
                    Logger.komissioLog("return command: SELECT_VEVOI_RENDELES_TERMEK_VEGZETES_HIBA");
                    VevoiRendelesVegzetesHibaModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<VevoiRendelesVegzetesHibaModel>(result);
                    MessageBox.Show(model.MSG);
                    return null;
                }

                if (JSONHelper.getTYPE(result).Equals(SELECT_VEVOI_RENDELES_TERMEK))
                {
                    Logger.komissioLog("return command: SELECT_VEVOI_RENDELES_TERMEK");
                    VevoiRendelesTermekModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<VevoiRendelesTermekModel>(result);

                    // A NINCS_ELERHETO_KESZLET extra command only shows EXTRA_MSG. The model is
                    // still checked and returned below.
                    if (model.EXTRA_PARANCS.Equals(SELECT_VEVOI_RENDELES_TERMEK_NINCS_ELERHETO_KESZLET))
                    {
                        MessageBox.Show(model.EXTRA_MSG);
                    }


                    // The already-picked amount decides whether to warn. Any exception from the
                    // conversion is logged and treated as 0, which skips the warning.
                    int eddigKomissiozottKeszlet = 0;
                    try
                    {
                        Logger.komissioLog("Check eddig komissiozott ertek: :" + model.DATA.eddig_komissiozott_keszlet);
                        eddigKomissiozottKeszlet = Convert.ToInt32(model.DATA.eddig_komissiozott_keszlet);
                    }catch(Exception e){
                        Logger.komissioLog("Check eddig komissiozott ertek hiba: " + e.Message);
                        eddigKomissiozottKeszlet = 0;
                    }

                    // Any non-zero amount, negatives included, asks the user before picking again.
                    // For example, 3 already picked out of 10 ordered shows the dialog. Yes
                    // returns the model, and No returns null.
                    if (!eddigKomissiozottKeszlet.Equals(0))
                    {
                        string warnMessage = "Ez a termék már komissiozva lett:\n" +
                           model.DATA.nev + "\n" +
                           "Rendeleve:" + model.DATA.rendelt_mennyiseg + "\n" +
                           "Eddig kiszedve:" + model.DATA.eddig_komissiozott_keszlet + "\n" +
                           "Szeretnéd újra komissiozni?";
                        DialogResult confirmResult = MessageBox.Show(warnMessage,
                            "Figyelmeztetés", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (confirmResult == DialogResult.Yes)
                        {
                            Logger.komissioLog("Ez a termék már komissiozva lett DIALOG YES");
                            return model;
                        }
                        else
                        {
                            Logger.komissioLog("Ez a termék már komissiozva lett DIALOG NO");
                            return null;
                        }
                    }else{
                        return model;
                    }
                }
            }
            // Reached when the reply type is neither fatal error nor product.
            Logger.komissioLog("sendVevoiRendelesTermek() end(NULL)");
            return null;
        }


        /// <summary>
        /// Visszaadja hogy milyen mennyiseget raktunk ki a felületen
        /// </summary>
        /// <param name="BF_id"></param>
        /// <param name="szorzo"></param>
        /// <param name="menny"></param>
        /// <param name="BTE_id"></param>
        public bool sendVevoiRendelesTermekKivalasztottMennyiseg(string BF_id, double szorzo, double menny, int BTE_id, int kiszedesiSorrend, int raklapAzonosito, string vonalkod, string szavDatum)
        {
            Logger.komissioLog("sendVevoiRendelesTermekKivalasztottMennyiseg() start");
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;
            Program.createLoadWindow();

            // ertek is szorzo times menny as an unquoted number formatted with InvariantCulture.
            // For example, szorzo 12 and menny 2 give "ertek":24. The other values go in as quoted
            // strings.
            string requestData =
                "{"
                + "\"TYPE\":\"VEVOI_RENDELES_TERMEK_MENNYISEG_RECORD\","
                + "\"DATA\":{"
                    + "\"BF_id\":\"" + BF_id + "\","
                    + "\"BTE_id\":\"" + BTE_id + "\","
                    + "\"ertek\":" + (szorzo * menny).ToString(CultureInfo.InvariantCulture) + ","
                    + "\"kiszedesiSorrend\":\"" + kiszedesiSorrend + "\","
                    + "\"raklapAzonosito\":\"" + raklapAzonosito + "\","
                    + "\"vonalkod\":\"" + vonalkod + "\","
                    + "\"szavDatum\":\"" + szavDatum + "\""
                + "}"
            + "}";

            // The confirmation beep plays only when a reply arrived; no reply beeps a warning and
            // returns false.
            string result = createAndSendRequest(requestData);
            Logger.komissioLog("sendVevoiRendelesTermekKivalasztottMennyiseg() end");
            Program.removeLoadWindow();
            // The reply's content is not inspected. Any non-empty reply other than the
            // no-connection sentinel counts as success.
            if (result == null || result.Length == 0 || result == RemoteCommunication.NOT_FOUND_INTERNET_CONNECTION)
            {
                SoundBeep.getInstance().beepWarning();
                return false;
            }
            SoundBeep.getInstance().beepQuestion();
            return true;
        }

        // Tesztelesre
        /// <summary>
        /// Miert ket request ha csak egyet kuldok???..
        /// </summary>
        public void teszt1()
        {
            string url = "http://app.example/onlinepda/OnlinePDA.php?USERID=100213&SEKID=10001&CEGID=195&MAC=00:00:00:00:00:00&SESSIONID=SESSION_ID_PLACEHOLDER&NEWSESSIONSTORE=true&DATA={\"TYPE\":\"GET_JOB\",\"DATA\":{\"mode\":\"\"}}";
            // With extendUrl turned off, the URL is used as given. The second argument sends the
            // bytes as the request body. The flag is set back to true right after the call.
            RemoteCommunication.extendUrl = false;
            string result = createAndSendRequest(url, Encoding.UTF8.GetBytes("DATA={\"TYPE\":\"GET_JOB\",\"DATA\":{\"mode\":\"\"}}"));
            RemoteCommunication.extendUrl = true;
            // time1 and time2 are timing values that the base class recorded during the request.
            MessageBox.Show(RemoteCommunication.time1 + "\r\n" + RemoteCommunication.time2);
        }

        /// <summary>
        /// Miert ket request ha csak egyet kuldok???..
        /// </summary>
        public void teszt2()
        {
            Program.createLoadWindow();
            string url = "https://app.example/onlinepda/OnlinePDA.php?USERID=100213&SEKID=10001&CEGID=195&MAC=00:00:00:00:00:00&SESSIONID=SESSION_ID_PLACEHOLDER&NEWSESSIONSTORE=true&DATA={\"TYPE\":\"" + GET_JOB + "\",\"DATA\":{\"mode\":\"\"}}";
            // This single-argument overload sends only the URL, and extendUrl is left unchanged.
            // The reply is discarded.
            string result = createAndSendRequest(url);
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Kiválasztja a rendelest és visszaadja a prefill mennyisegeket
        /// </summary>
        /// <param name="vrm"></param>
        public string sendSelectVevoiRendeles(VevoiRendelesModel vrm)
        {
            Logger.komissioLog("sendSelectVevoiRendeles() start");
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;

            Program.createLoadWindow();

            // The request selects the order by its BF_id. The reply is not checked for type.
            string requestData =
                "{"
                + "\"TYPE\":\"SELECT_VEVOI_RENDELES\","
                + "\"DATA\":{\"BF_id\":\"" + vrm.BF_id + "\"}"
            + "}";

            string result = createAndSendRequest(requestData);

            Logger.komissioLog("sendSelectVevoiRendeles() end");
            Program.removeLoadWindow();
            // The raw reply is returned as it is, including null or empty text, so the caller must
            // parse it.
            return result;
        }

        /// <summary>
        /// Kilepes vevoi rendeles termek felsólaból
        /// </summary>
        public void sendKilepesVevoiRendelesTermek()
        {
            // Takes BF_id from Program.getCurrentBF_id(), the currently selected order, and
            // delegates to the overload below.
            this.sendKilepesVevoiRendelesTermek(Program.getCurrentBF_id());
        }

        /// <summary>
        /// Kilepes vevoi rendeles termek felsólaból
        /// </summary>
        public void sendKilepesVevoiRendelesTermek(string BF_id)
        {
            Logger.komissioLog("sendKilepesVevoiRendelesTermek() start");
            RemoteCommunication.logFilePath = Logger.komissioLogFilePath;

            Program.createLoadWindow();

            string requestData =
                "{"
                + "\"TYPE\":\"KILEPES_VEVOI_RENDELES_TERMEK\","
                + "\"DATA\":{\"BF_id\":\"" + BF_id + "\"}"
            + "}";

            // The reply is discarded, so leaving the order succeeds or fails without any feedback.
            string result = createAndSendRequest(requestData);

            Logger.komissioLog("sendKilepesVevoiRendelesTermek() end");
            Program.removeLoadWindow();
        }

        /// <summary>
        /// Visszaadja az elerheto rendelesek listajat ellenorzeshez
        /// </summary>
        /// <returns></returns>
        public VevoiRendelesEllenorzesListaModel getVevoiRendelesEllenorzesLista()
        {
            // This method neither sets logFilePath nor opens the load window. Logs therefore go
            // wherever the last komissio method pointed them.
            string requestData =
                "{"
                + "\"TYPE\":\"GET_VEVOI_RENDELES_ELLENORZES_LISTA\""
            + "}";

            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // The not-found reply shows a message and returns null. Any unrecognised type also
                // returns null.
                if (JSONHelper.getTYPE(result).Equals(GET_VEVOI_RENDELES_ELLENORZES_LISTA_NOT_FOUND))
                {
                    MessageBox.Show("Nincs jelenleg ellenőrizhető rendelés");
                    return null;
                }

                if (JSONHelper.getTYPE(result).Equals(GET_VEVOI_RENDELES_ELLENORZES_LISTA))
                {
                    VevoiRendelesEllenorzesListaModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<VevoiRendelesEllenorzesListaModel>(result);
                    return model;
                }
            }
            return null;
        }

        /// <summary>
        /// Visszaadja az elerheto rendelesek listajat ellenorzeshez
        /// </summary>
        /// <returns></returns>
        public VevoiRendelesEllenorzesCikkListaModel getVevoiRendelesEllenorzesCikkLista()
        {
            // The BF_id comes from Program.getCurrentBF_id(), so an order must already be selected
            // before this call.
            string requestData =
                "{"
                + "\"TYPE\":\"GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA\","
                + "\"DATA\":{\"BF_id\":\"" + Program.getCurrentBF_id() + "\"}"
            + "}";

            string result = createAndSendRequest(requestData);
            if (result == null || result.Length == 0) // nem jott mukodesre a program
            {
                Program.removeLoadWindow();
                return null;
            }
            else
            {
                Program.removeLoadWindow();
                // The not-found reply shows a message and returns null, and so does any other
                // unrecognised reply type.
                if (JSONHelper.getTYPE(result).Equals(GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA_NOT_FOUND))
                {
                    MessageBox.Show("Nincs jelenleg ellenőrizhető cikk");
                    return null;
                }

                if (JSONHelper.getTYPE(result).Equals(GET_VEVOI_RENDELES_ELLENORZES_CIKK_LISTA))
                {
                    VevoiRendelesEllenorzesCikkListaModel model = Newtonsoft.Json.JsonConvert.DeserializeObject<VevoiRendelesEllenorzesCikkListaModel>(result);
                    return model;
                }
            }
            return null;
        }



    }
}
