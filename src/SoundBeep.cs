/*
 * Plays the device's warning, question and OK sounds by calling MessageBeep from coredll, with a
 * different icon flag for each. Callers share one instance from getInstance, created on first use.
 */
using System.Runtime.InteropServices;

namespace GalbeTro
{
    /// <summary>
    /// A keszulek hangjelzesei: figyelmeztetes, kerdes, rendben (a coredll MessageBeep hivasaval).
    /// </summary>
    class SoundBeep
    {
        private const uint MB_ICONASTERISK = 0x40;
        private const uint MB_ICONEXCLAMATION = 0x30;
        private const uint MB_ICONQUESTION = 0x20;

        [DllImport("coredll.dll")]
        private static extern bool MessageBeep(uint uType);

        private static SoundBeep instance;

        public static SoundBeep getInstance()
        {
            // Created once and reused after that; the class keeps no other state.
            if (instance == null)
                instance = new SoundBeep();
            return instance;
        }

        public void beepWarning()
        {
            MessageBeep(MB_ICONEXCLAMATION);
        }

        public void beepQuestion()
        {
            MessageBeep(MB_ICONQUESTION);
        }

        public void beepOK()
        {
            MessageBeep(MB_ICONASTERISK);
        }
    }
}
