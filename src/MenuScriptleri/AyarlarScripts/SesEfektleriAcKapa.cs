/*
 * Toggles sound effects by enabling or disabling the AudioSource components of the stone, chip and
 * opponent-found sounds plus the scene's click sound, and records the choice in the shared
 * settings object and in PlayerPrefs as the string true or false.
 */
using UnityEngine;
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;
using UnityEngine.UI;
namespace MenuScriptleri.AyarlarScripts
{
	public class SesEfektleriAcKapa : MonoBehaviour
	{
		public Sprite Acik;
		public Sprite Kapali;
		protected AyarlarJson Ayarlar;
		public GameObject TasSesi, CipSesi, RakipBulunduSesi;
		void Start()
		{
			// The sprite shown at start mirrors the shared setting, so the first click flips from
			// that state.
			Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ayarlar;
			if (!Ayarlar.SesEfektleri)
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
			if (!Ayarlar.SesEfektleri)
			{
				this.GetComponent<Image>().sprite = Acik;
				PlayerPrefs.SetString("SesEfektleri", "true");
				Ayarlar.SesEfektleri = true;
				TasSesi.GetComponent<AudioSource>().enabled = true;
				CipSesi.GetComponent<AudioSource>().enabled = true;
				RakipBulunduSesi.GetComponent<AudioSource>().enabled = true;

				// The click sound is looked up by name on every toggle; only the component's
				// enabled flag changes, and the GameObjects stay active.
				AudioSource tiklamaSesi = GameObject.Find("Ses_Click").GetComponent<AudioSource>();
				tiklamaSesi.enabled=true;


			}
			else
			{
				this.GetComponent<Image>().sprite = Kapali;
				PlayerPrefs.SetString("SesEfektleri", "false");
				Ayarlar.SesEfektleri = false;
				TasSesi.GetComponent<AudioSource>().enabled = false;
				CipSesi.GetComponent<AudioSource>().enabled = false;
				RakipBulunduSesi.GetComponent<AudioSource>().enabled = false;

				AudioSource tiklamaSesi = GameObject.Find("Ses_Click").GetComponent<AudioSource>();
				tiklamaSesi.enabled = false;
			}
		}
	}
}
