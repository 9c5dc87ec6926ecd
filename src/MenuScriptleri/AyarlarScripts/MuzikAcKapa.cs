/*
 * Turns background music on or off from a settings button, keeping three things in step: the
 * shared settings object taken from KullaniciBilgileri, the saved preference and the music
 * AudioSource.
 */
using UnityEngine;
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;
using UnityEngine.UI;
namespace MenuScriptleri.AyarlarScripts
{
	public class MuzikAcKapa : MonoBehaviour
	{
		public Sprite Acik;
		public Sprite Kapali;
		protected AyarlarJson Ayarlar;
		public GameObject Muzik;
		void Start()
		{
			Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ayarlar;
			if (!Ayarlar.Muzik)
			{
				this.GetComponent<Image>().sprite = Kapali;
			}
			else
			{
				this.GetComponent<Image>().sprite = Acik;
			}

		}
		void OnMouseUpAsButton()
		{
			if (!Ayarlar.Muzik)
			{
				this.GetComponent<Image>().sprite = Acik;
				PlayerPrefs.SetString("Muzik", "true");
				Ayarlar.Muzik = true;
				// The object is activated before Play, since Unity does not play an AudioSource on
				// an inactive GameObject; turning music off stops it first and then deactivates
				// it.
				Muzik.SetActive(true);
				Muzik.GetComponent<AudioSource>().Play();
			}
			else
			{
				this.GetComponent<Image>().sprite = Kapali;
				PlayerPrefs.SetString("Muzik", "false");
				Ayarlar.Muzik = false;
				Muzik.GetComponent<AudioSource>().Stop();
				Muzik.SetActive(false);
			}
		}

	}
}
