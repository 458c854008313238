/*
 * Starts the application on the login form and keeps the state every screen shares. This includes
 * one lazily created ProgramCommunication, currentBF_id and currentVevoiRendelesSzam, the JOGOK
 * from login, a single wait window and references to the open dispatch screens. The settings are
 * read from the app config by the static field initializers, which run before Main, so a config
 * change only takes effect after a restart. Code elsewhere can close or reload the registered
 * screens through this class.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace GalbeTro
{
    /// <summary>
    /// A program indulasa es a kozos allapot: a beallitasok, az egyetlen ProgramCommunication, a
    /// betoltes ablak, a betuk es a nyitott diszpo kepernyok.
    /// </summary>
    static class Program
    {
        private static ProgramCommunication pc;
        private static JOGOK jogok;
        /// <summary>
        /// Starts as an empty string rather than null, so callers get "" until setCurrentBF_id is
        /// called.
        /// </summary>
        private static string currentBF_id = "";
        private static string currentVevoiRendelesSzam = "";
        private static Form loadWindow;
        private static View.TermekView termekView;
        private static View.DiszpoLista diszpoLista;

        // A beallitasok (Raktar.exe.config), egyszer beolvasva.
        private static bool wmElmevexMode = beallitas("WMElmevexMode");
        private static bool alternativVakbevet = beallitas("alternativVakbevet");
        private static bool turaKommissio = beallitas("turaKommissio");
        private static bool autoRekeszTobbEseten = beallitas("autoRekeszTobbEseten");
        private static bool autoRekeszCsakTortUzenet = beallitas("autoRekeszCsakTortUzenet");
        private static bool szavatossagiNapErrorMessageBox = beallitas("szavatossagiNapErrorMessageBox");
        private static bool alternativVakbevetCikklistaRMColumnVisible = beallitas("alternativVakbevetCikklistaRMColumnVisible");
        private static bool wmAtvetRakatVkCheck = beallitas("WMatvetRakatVkCheck");
        private static bool debug = beallitas("debug");
        /// <summary>
        /// Unlike the flags, this keeps the raw setting text, which is null when the key is
        /// missing.
        /// </summary>
        private static string szavnapNelkuliekDefaultNap = ConfigurationManager.AppSettings["szavnapNelkuliekDefaultNap"];

        /// <summary>
        /// Windows Forms needs a single-threaded apartment. Application.Run returns, and Main ends,
        /// when the login form closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new View.Beleptetes());
        }

        private static bool beallitas(string kulcs)
        {
            // Only the exact text "true" counts: a missing key gives null, and "True" or "1" also
            // give false, because the comparison is ordinal and case-sensitive.
            return "true".Equals(ConfigurationManager.AppSettings[kulcs]);
        }

        public static ProgramCommunication getPC()
        {
            // Created on the first call and returned on every later one, so all screens share one
            // instance.
            if (pc == null)
                pc = new ProgramCommunication();
            return pc;
        }

        /// <summary>
        /// A "Kérem várjon..." ablak egy keres idejere; ha mar nyitva van, az marad.
        /// </summary>
        public static void createLoadWindow()
        {
            // A call while the window is already open does nothing, so overlapping calls keep a
            // single window.
            if (loadWindow != null)
                return;
            loadWindow = new Form();
            loadWindow.FormBorderStyle = FormBorderStyle.None;
            loadWindow.StartPosition = FormStartPosition.CenterScreen;
            loadWindow.Size = new Size(300, 60);
            loadWindow.ShowInTaskbar = false;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = getCurrentButtonFont();
            label.Text = "Kérem várjon...";
            loadWindow.Controls.Add(label);
            // Show does not block, and Refresh paints the label at once, so the text is visible
            // before the caller goes on with work on the UI thread.
            loadWindow.Show();
            loadWindow.Refresh();
        }

        /// <summary>
        /// Bezarja a betoltes ablakot; ha nincs nyitva, nem csinal semmit.
        /// </summary>
        public static void removeLoadWindow()
        {
            if (loadWindow == null)
                return;
            loadWindow.Close();
            loadWindow.Dispose();
            // Clearing the field lets the next createLoadWindow build a new window instead of
            // returning early on a disposed one.
            loadWindow = null;
        }

        public static Font getCurrentButtonFont()
        {
            // Each call returns a new Font, which the caller owns; nothing here disposes it.
            return new Font("Arial", 16F, FontStyle.Bold);
        }

        public static Font getCurrentSmallButtonFont()
        {
            return new Font("Arial", 12F, FontStyle.Bold);
        }

        public static Font getCurrentExtraSmallButtonFont()
        {
            return new Font("Arial", 10F, FontStyle.Bold);
        }

        public static string getCurrentBF_id()
        {
            return currentBF_id;
        }

        public static void setCurrentBF_id(string BF_id)
        {
            currentBF_id = BF_id;
        }

        public static string getCurrentVevoiRendelesSzam()
        {
            return currentVevoiRendelesSzam;
        }

        public static void setCurrentVevoiRendelesSzam(string vevoiRendelesSzam)
        {
            currentVevoiRendelesSzam = vevoiRendelesSzam;
        }

        public static void setJOGOK(JOGOK jogok)
        {
            Program.jogok = jogok;
        }

        /// <summary>
        /// Csak a debug beallitas eseten jelenik meg.
        /// </summary>
        public static void debugMessageBox(string message)
        {
            if (debug)
                MessageBox.Show(message);
        }

        /// <summary>
        /// A cim mogé a bejelentkezett felhasznalo rovid neve kerul, pl. "RaktarMenu - KovacsA".
        /// </summary>
        public static string formTitlePlusUser(string title)
        {
            // The user name comes from MemoryStore under USER_ROVID_NEV, and whatever it holds is
            // appended unchanged.
            return title + " - " + MemoryStore.get("USER_ROVID_NEV");
        }

        public static bool WMElmevexMode() { return wmElmevexMode; }
        public static bool WMatvetRakatVkCheck() { return wmAtvetRakatVkCheck; }
        public static bool hasAlternativVakbevet() { return alternativVakbevet; }
        public static bool hasAlternativVakbevetCikklistaRMColumnVisible() { return alternativVakbevetCikklistaRMColumnVisible; }
        public static bool hasAutoRekeszCsakTortUzenet() { return autoRekeszCsakTortUzenet; }
        public static bool hasAutoRekeszTobbEseten() { return autoRekeszTobbEseten; }
        public static bool hasSzavatossagiNapErrorMessageBox() { return szavatossagiNapErrorMessageBox; }
        public static bool hasTuraKommissio() { return turaKommissio; }
        public static string getSzavnapNelkuliekDefaultNap() { return szavnapNelkuliekDefaultNap; }

        /// <summary>
        /// A DiszpoLista es a TermekView itt jelentkezik be, amig nyitva vannak, hogy a szerver
        /// REDIRECT valasza bezarhassa vagy ujratolthesse oket.
        /// </summary>
        public static void setTermekView(View.TermekView view) { termekView = view; }
        /// <summary>
        /// Like setTermekView, this only stores the reference, and the last form passed replaces
        /// any earlier one.
        /// </summary>
        public static void setDiszpoLista(View.DiszpoLista lista) { diszpoLista = lista; }

        public static View.TermekView getTermekView()
        {
            return termekView;
        }

        public static void closeingTermekView()
        {
            // Calls Close on the last registered form and does nothing when none was registered;
            // this method does not clear the field.
            if (termekView != null)
                termekView.Close();
        }

        public static void closeingDiszpoLista()
        {
            if (diszpoLista != null)
                diszpoLista.Close();
        }

        public static void reloadDiszpoLista()
        {
            // Asks the registered list to run its own loadList again; with no list registered it
            // does nothing.
            if (diszpoLista != null)
                diszpoLista.loadList();
        }
    }
}
