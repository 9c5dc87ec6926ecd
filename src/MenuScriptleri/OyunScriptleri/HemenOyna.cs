/*
 * Toggles the game-mode panel (first child) and closes the profile, achievements, market, ranking,
 * settings, watch-and-earn, Face and friends screens and the three balloons. It then shows the
 * Face and friends buttons again and destroys one ProfilEkrani clone if it finds one.
 */
using KullaniciTanimliScriptler;
using MenuScriptleri.Scripts;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.OyunScriptleri
{
	public class HemenOyna : MonoBehaviour {
		public GameObject ScriptsObjesi;
		public GameObject ProfilEkrani;
		public GameObject BasarilarEkrani;
		public GameObject MarketEkrani;
		public GameObject SiralamaEkrani;
		public GameObject AyarlarEkrani;
		public GameObject IzleKazanEkrani;
		public GameObject FaceEkrani;
		public GameObject ArkadaslarEkrani;

		public GameObject CipBaloncuk;
		public GameObject TasBaloncuk;
		public GameObject SeviyeBaloncuk;

		public GameObject FaceButton;
		public GameObject ArkadaslarButton;


		void OnMouseUpAsButton()
		{
			GameObject oyunModuEkrani=transform.GetChild(0).gameObject;
			// The toggle reads activeInHierarchy, so the panel is switched on whenever it or any
			// parent is inactive.
			oyunModuEkrani.SetActive (!oyunModuEkrani.activeInHierarchy);

			ProfilEkrani.SetActive( false);
			BasarilarEkrani.SetActive( false);
			MarketEkrani.SetActive( false);
			SiralamaEkrani.SetActive( false);
			AyarlarEkrani.SetActive(false);
			IzleKazanEkrani.SetActive (false);
			FaceEkrani.SetActive (false);
			ArkadaslarEkrani.SetActive (false);

			CipBaloncuk.SetActive (false);
			TasBaloncuk.SetActive (false);
			SeviyeBaloncuk.SetActive (false);

			FaceButton.SetActive (true);
			ArkadaslarButton.SetActive (true);

			// GameObject.Find returns a single match, so at most one clone is destroyed per click.
			if (GameObject.Find ("ProfilEkrani(Clone)") != null) 
			{
				Destroy (GameObject.Find ("ProfilEkrani(Clone)"));
			}


		}
	}

}
