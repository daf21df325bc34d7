// Stand-in for the DD framework's audio output: keeps the music and sound switches and the music
// playing, and logs what would play.
using UnityEngine;

namespace DD
{
    public static class DDPool
    {
        /// <summary>
        /// The music playing, null when stopped.
        /// </summary>
        public static string music;
        private static bool musicEnabled = true;
        private static bool audioEnabled = true;
        private static GameObject main;

        /// <summary>
        /// Makes the audio object, kept across scene loads, that GameInit looks up.
        /// </summary>
        private static void Init()
        {
            if (!main)
            {
                main = new GameObject("DDpool_main");
                Object.DontDestroyOnLoad(main);
            }
        }

        public static bool GetMusicEnabled()
        {
            Init();
            return musicEnabled;
        }

        public static void SetMusicEnabled(bool enabled)
        {
            Init();
            musicEnabled = enabled;
        }

        public static void SetAudioEnabled(bool enabled)
        {
            Init();
            audioEnabled = enabled;
        }

        public static void PlayMusic(string name, bool loop, bool restart)
        {
            Init();
            if (musicEnabled)
            {
                music = name;
                Debug.Log("music: " + name);
            }
        }

        public static void StopMusic()
        {
            Init();
            music = null;
        }

        public static void PlayAudio(string name)
        {
            Init();
            if (audioEnabled)
            {
                Debug.Log("audio: " + name);
            }
        }
    }
}
