// Stand-in for the Unity engine's scene loading (UnityEngine.SceneManagement): scenes are built in code by the host.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Loads at the end of the running frame, or at once between frames.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            if (EngineLoop.inFrame)
            {
                EngineLoop.pendingScene = sceneName;
            }
            else
            {
                EngineLoop.Load(sceneName);
            }
        }
    }
}
