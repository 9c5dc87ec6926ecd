/*
 * On click, plays the main-menu rewarded video if Chartboost has one ready, otherwise asks
 * Chartboost to cache one; either way its parent panel closes.
 */
using ChartboostSDK;
using UnityEngine;

namespace MenuScriptleri.IzleKazan {
    public class Izle : MonoBehaviour {
        private void OnMouseUpAsButton() {
            if (Chartboost.hasRewardedVideo(CBLocation.MainMenu)) {
                Chartboost.showRewardedVideo(CBLocation.MainMenu);
                transform.parent.gameObject.SetActive(false);
            }
            else {
                Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
                transform.parent.gameObject.SetActive(false);
            }
        }
    }
}
