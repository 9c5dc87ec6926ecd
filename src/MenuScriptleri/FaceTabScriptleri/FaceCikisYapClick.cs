/*
 * Logs out of Facebook, resets the saved player id, achievement flags and settings to defaults in
 * PlayerPrefs, then reloads build scene 0.
 */
using UnityEngine;
using Facebook.Unity;
using UnityEngine.SceneManagement;
namespace MenuScriptleri.FaceTabScriptleri
{
	public class FaceCikisYapClick : MonoBehaviour
	{
		void OnMouseUpAsButton()
		{
			// Nothing happens unless the SDK is initialised and logged in; the preferences are
			// written before LoadScene so the reloaded scene reads the reset values.
			if (FB.IsInitialized && FB.IsLoggedIn)
			{
				FB.LogOut();
				OyuncuKaydiniSil();
				BasarilariSil();
				AyarlariSil();
				SceneManager.LoadScene(0);
			}
		}


		private void OyuncuKaydiniSil()
		{
			PlayerPrefs.SetInt("OyuncuId", 0);
			PlayerPrefs.SetString("Fuid", "0");

		}

		private void BasarilariSil()
		{
			PlayerPrefs.SetString("PlayerFacePaylas", "false");
			PlayerPrefs.SetString("PlayerIlkOyunTekli", "false");
			PlayerPrefs.SetString("PlayerIlkOyunEsli", "false");
			PlayerPrefs.SetString("PlayerCizmeTekli", "false");
			PlayerPrefs.SetString("PlayerCizmeEsli", "false");
			PlayerPrefs.SetString("PlayerIlkAlisveris", "false");
		}

		private void AyarlariSil()
		{
			PlayerPrefs.SetString("Muzik", "true");
			PlayerPrefs.SetString("SesEfektleri", "true");
			PlayerPrefs.SetInt("Skin", 0);
		}
	}
}
