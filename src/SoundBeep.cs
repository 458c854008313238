using System.Media;

namespace GalbeTro
{
    /// <summary>
    /// A keszulek hangjelzesei: figyelmeztetes, kerdes, rendben.
    /// </summary>
    class SoundBeep
    {
        private static SoundBeep instance;

        public static SoundBeep getInstance()
        {
            if (instance == null)
                instance = new SoundBeep();
            return instance;
        }

        public void beepWarning()
        {
            SystemSounds.Exclamation.Play();
        }

        public void beepQuestion()
        {
            SystemSounds.Question.Play();
        }

        public void beepOK()
        {
            SystemSounds.Asterisk.Play();
        }
    }
}
