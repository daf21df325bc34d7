// Stand-in for the Unity engine's UI (UnityEngine.UI): images and texts hold their values; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Graphic
    {
        public Sprite sprite;

        /// <summary>
        /// No art exists, so there is no size to take.
        /// </summary>
        public void SetNativeSize()
        {
        }
    }

    public class Text : Graphic
    {
        public string text;
    }
}
