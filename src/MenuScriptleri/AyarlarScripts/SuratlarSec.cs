/*
 * Selects skin 2 in the shared settings and saves it to PlayerPrefs, fetching the settings lazily.
 */
using UnityEngine;
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;
namespace MenuScriptleri.AyarlarScripts
{
	public class SuratlarSec : MonoBehaviour
	{
		protected AyarlarJson Ayarlar;



		void Start()
		{
			if (Ayarlar == null)
			{
				Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ayarlar;
			}
		}		

		public void SuratlarSkinSec()
		{
			// Repeats Start's lookup so that a call arriving before Start has run still finds the
			// settings.
			if (Ayarlar == null)
			{
				Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ayarlar;
			}
			if (Ayarlar.Skin!=2)
			{
				Ayarlar.Skin = 2;
				PlayerPrefs.SetInt("Skin", 2);
			}
			
		}


	}
}
