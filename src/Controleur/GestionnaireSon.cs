using System;
using System.Media;

namespace MonitoringCameras.Controleur
{
    /// <summary>
    /// Singleton that plays the alarm sound. The flags have the values of the Windows PlaySound
    /// flags; as with PlaySound, a file that cannot be played raises nothing.
    /// </summary>
    public sealed class GestionnaireSon
    {
        public const int SND_ASYNC = 0x0001;
        public const int SND_LOOP = 0x0008;
        public const int SND_FILENAME = 0x00020000;

        private static GestionnaireSon m_Instance = null;
        private static readonly object padlock = new object();

        private SoundPlayer m_Player = null;

        public static GestionnaireSon Instance
        {
            get
            {
                lock (padlock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new GestionnaireSon();
                    }
                    return m_Instance;
                }
            }
        }

        private GestionnaireSon()
        {
        }

        /// <summary>
        /// Stops what is playing, then plays a_szFile: in a loop with SND_LOOP, in the background
        /// with SND_ASYNC, otherwise before returning.
        /// </summary>
        public void Play(string a_szFile, int a_nFlags)
        {
            StopPlay();
            try
            {
                SoundPlayer player = new SoundPlayer(a_szFile);
                player.Load();
                m_Player = player;
                if ((a_nFlags & SND_LOOP) != 0)
                {
                    player.PlayLooping();
                }
                else if ((a_nFlags & SND_ASYNC) != 0)
                {
                    player.Play();
                }
                else
                {
                    player.PlaySync();
                }
            }
            catch (Exception a_Ex)
            {
                Console.WriteLine("Sound: " + a_Ex.Message);
            }
        }

        public void StopPlay()
        {
            if (m_Player != null)
            {
                m_Player.Stop();
                m_Player = null;
            }
        }
    }
}
