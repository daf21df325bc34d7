using UnityEngine;

namespace DD
{
    public class DDLog
    {
        /// <summary>
        /// Logs the values joined by spaces.
        /// </summary>
        public static void Log(params object[] values)
        {
            Debug.Log(string.Join(" ", values));
        }
    }
}
