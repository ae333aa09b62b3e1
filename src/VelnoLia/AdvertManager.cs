/*
 * Exposes advert calls with ads switched off: AdvertsEnabled always returns false, and both show
 * methods only log an error. ShowRewardedAd never invokes its callback, so a caller waiting on it
 * receives no result.
 */
using UnityEngine;

namespace VelnoLia
{
    public class AdvertManager : MonoBehaviour
    {
        public delegate void RewardedAdCompleted(bool success);

        static public bool AdvertsEnabled
        {
            get {  return false; }
        }

        static public void ShowAd()
        {
            Debug.LogError("Attempt to play advert but UnityAds is not enabled. See docs for how to enable ads");
        }
	
        static public void ShowRewardedAd(RewardedAdCompleted callback)
        {
            Debug.LogError("Attempt to play advert but UnityAds is not enabled. See docs for how to enable ads");
        }
    }
}
