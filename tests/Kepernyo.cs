using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace GalbeTro.Tests
{
    /// <summary>
    /// Drives the program's screens as a user would. Futtat runs an action that opens modal screens;
    /// while they are open, a timer does the steps in order, each on the screen on top once it is of
    /// the step's type, and closes each message box, keeping its text in Uzenetek.
    /// </summary>
    static class Kepernyo
    {
        public static List<string> Uzenetek = new List<string>();

        public class Lepes
        {
            public Type Tipus;
            public Action<Form> Tenni;
        }

        /// <summary>A step done on the screen on top once it is a T.</summary>
        public static Lepes Ha<T>(Action<T> tenni) where T : Form
        {
            return new Lepes { Tipus = typeof(T), Tenni = f => tenni((T)f) };
        }

        public static void Futtat(Action inditas, params Lepes[] lepesek)
        {
            Uzenetek.Clear();
            naploEleje = File.Exists(naplo) ? new FileInfo(naplo).Length : 0;
            Queue<Lepes> sor = new Queue<Lepes>(lepesek);
            DateTime hatarido = DateTime.Now.AddSeconds(30);
            string hiba = null;
            bool varakozik = false;
            Form elozo = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form felul = Felul();
                // A step waits until the same screen is on top for a second tick, so that what
                // follows a closed dialog in its caller (e.g. reloading a list) runs first.
                bool uj = felul != elozo;
                elozo = felul;
                if (felul == null)
                    return;
                if (felul.GetType().Name == "MessageBoxForm")
                {
                    Uzenetek.Add(Uzenet(felul));
                    felul.Close();
                }
                else if (hiba != null || DateTime.Now > hatarido)
                {
                    // A failed or stuck run closes every screen, top first.
                    if (hiba == null)
                        hiba = "timed out on " + felul.GetType().Name + " with " + sor.Count + " steps left";
                    felul.Close();
                }
                else if (!uj && !varakozik && sor.Count > 0 && sor.Peek().Tipus.IsInstanceOfType(felul))
                {
                    // The step runs from the message queue, not inside Tick, so a dialog it opens
                    // still gets ticks.
                    Lepes lepes = sor.Dequeue();
                    varakozik = true;
                    felul.BeginInvoke(new MethodInvoker(delegate
                    {
                        varakozik = false;
                        try
                        {
                            lepes.Tenni(felul);
                        }
                        catch (Exception e)
                        {
                            hiba = e.ToString();
                            sor.Clear();
                        }
                    }));
                }
            };
            timer.Start();
            try
            {
                inditas();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            Assert.Null(hiba);
            Assert.Empty(sor);
        }

        /// <summary>The visible screen opened last (the load window, a bare Form, aside).</summary>
        private static Form Felul()
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form f = Application.OpenForms[i];
                if (f.Visible && f.GetType() != typeof(Form))
                    return f;
            }
            return null;
        }

        private static string Uzenet(Form messageBox)
        {
            foreach (FieldInfo mezo in messageBox.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (mezo.FieldType == typeof(string) && mezo.Name.Contains("text"))
                    return (string)mezo.GetValue(messageBox);
            }
            return messageBox.Text;
        }

        /// <summary>The screen's control held in the field of that name.</summary>
        public static T Mezo<T>(Form f, string nev)
        {
            return (T)f.GetType().GetField(nev, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
        }

        /// <summary>A key pressed on the control (or on the screen, for its KeyPreview handler).</summary>
        public static void Billentyu(Control c, Keys billentyu)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(billentyu) });
        }

        /// <summary>A key let go on the control (its KeyUp handler).</summary>
        public static void Felenged(Control c, Keys billentyu)
        {
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyEventArgs(billentyu) });
        }

        /// <summary>Text typed into the screen's text box, then Enter.</summary>
        public static void Gepel(Form f, string mezo, string szoveg)
        {
            TextBox box = Mezo<TextBox>(f, mezo);
            box.Text = szoveg;
            Billentyu(box, Keys.Enter);
        }

        /// <summary>The menu button whose text ends with the entry's name, clicked.</summary>
        public static void Menupont(Form f, string nev)
        {
            foreach (Control c in f.Controls)
            {
                if (c is Button && c.Text.EndsWith(nev))
                {
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
                    return;
                }
            }
            throw new InvalidOperationException("no menu item " + nev);
        }

        private static readonly string naplo = Path.Combine(Path.GetDirectoryName(typeof(Kepernyo).Assembly.Location), "../../../../stubs/backend/keresek.log");
        private static long naploEleje;

        /// <summary>
        /// The DATA of the last request of that TYPE that the server stand-in got since Futtat began,
        /// from the log that stubs/prepare.sh writes (stubs/backend/keresek.log).
        /// </summary>
        public static JObject Keres(string tipus)
        {
            string utolso = null;
            using (StreamReader r = new StreamReader(new FileStream(naplo, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                r.BaseStream.Position = naploEleje;
                for (string sor = r.ReadLine(); sor != null; sor = r.ReadLine())
                    if (sor.StartsWith(tipus + " "))
                        utolso = sor;
            }
            Assert.NotNull(utolso);
            return JObject.Parse(utolso.Substring(tipus.Length + 1));
        }

        /// <summary>Whether the load window ("Kérem várjon...", a bare Form) is open.</summary>
        public static bool Betoltoablak()
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType() == typeof(Form))
                    return true;
            return false;
        }

        /// <summary>Runs the action under the handheld's comma culture (hu-HU), then restores the culture.</summary>
        public static void Magyarul(Action tenni)
        {
            CultureInfo regi = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
            try
            {
                tenni();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = regi;
            }
        }

        public static void Kattint(Form f, string gomb)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Mezo<Button>(f, gomb), new object[] { EventArgs.Empty });
        }
    }
}
