/*
 * Sets OySorma to 1 and opens the app's store page on Android or iPhone. On any other platform it
 * only logs, and it hides the parent panel either way.
 */
using UnityEngine;

namespace MenuScriptleri.Oylama
{
	public class OyVer : MonoBehaviour {
		
		void OnMouseUpAsButton()
		{
			// Set before the platform switch, so the prompt stops in the editor too.
			PlayerPrefs.SetInt ("OySorma", 1);
			switch (Application.platform) //google/iOS için kullanılacak
			{
				case RuntimePlatform.Android:
					Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_ANDROID_PACKAGE_ID");
				break;

				case RuntimePlatform.IPhonePlayer:
					Application.OpenURL("https://itunes.apple.com/us/app/YOUR_APP_NAME/idYOUR_APP_STORE_ID?l=tr&ls=1&mt=8");
					break;

				default:
					Debug.Log ("Unity Editor'de mağazaya gidilmez!!!!");
					break;

			}
			transform.parent.gameObject.SetActive (false);
		}
	}
}
