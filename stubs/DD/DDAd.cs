// Stand-in for the DD framework's ad service: no ad is ever shown or rewarded unless a test sets
// rewardReady.
using System;
using UnityEngine;

namespace DD
{
    public class DDAd
    {
        public static DDAd sInstance = new DDAd();

        /// <summary>
        /// False in every run; only a test's own call sets it.
        /// </summary>
        public bool rewardReady;

        public void BannerAdShow(bool show)
        {
            Debug.Log("banner ad: " + show);
        }

        public bool RewardAdIsReady()
        {
            return rewardReady;
        }

        public void RewardAdShow(Action<bool> onClose)
        {
            onClose(rewardReady);
        }
    }
}
