/*
 * Loads the named scene through Unity's SceneManager.
 */
using UnityEngine.SceneManagement;

namespace DD
{
    public class DDLoadLevel
    {
        public static void LoadRoot(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
        }
    }
}
