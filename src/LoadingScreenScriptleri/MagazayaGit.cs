/*
 * When this object's collider is clicked, opens the store page for the running mobile platform and
 * then closes the application; on any other platform it only logs a message.
 */
using UnityEngine;

namespace LoadingScreenScriptleri
{
    public class MagazayaGit : MonoBehaviour
    {
        private void OnMouseUpAsButton()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID");
                    Application.Quit();
                    break;
                case RuntimePlatform.IPhonePlayer:
                    Application.OpenURL("https://itunes.apple.com/us/app/YOUR_APP_SLUG/idYOUR_APP_STORE_ID?l=tr&ls=1&mt=8");
                    Application.Quit();
                    break;
                // Every platform other than Android and iPhone falls here, so the app stays open.
                default:
                    Debug.Log("Unity Editor'de bu fonksiyon mevcut değil.");
                    break;
            }
        }
    }
}
