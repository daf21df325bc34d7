using System;
using System.Collections;
using UnityEngine;

namespace DD
{
    public static class DDExtension
    {
        /// <summary>
        /// Runs the action after the delay, on the behaviour's coroutines.
        /// </summary>
        public static void DelayCall(this MonoBehaviour behaviour, float seconds, Action action)
        {
            behaviour.StartCoroutine(Delay(seconds, action));
        }

        private static IEnumerator Delay(float seconds, Action action)
        {
            yield return new WaitForSeconds(seconds);
            action();
        }
    }
}
