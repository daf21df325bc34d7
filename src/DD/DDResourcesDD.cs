/*
 * Passes the path straight to Unity's Resources.Load.
 */
using UnityEngine;

namespace DD
{
    public class DDResourcesDD
    {
        public static T Load<T>(string path) where T : Object
        {
            return Resources.Load<T>(path);
        }
    }
}
