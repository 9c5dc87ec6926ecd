/*
 * Opens the market screen on its chips page and hides every other main screen, the level, stone
 * and chip bubbles, and the Facebook and friends buttons.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MenuScriptleri.Cip_Tas
{
	public class CipSatinAlClick : MonoBehaviour
	{
		public GameObject MarketEkrani, ProfilEkrani ,BasarilarEkrani,OynaEkrani,SiralamaEkrani,AyarlarEkrani,IzleKazanEkrani,ArkadaslarEkrani,FaceEkrani,SeviyeBaloncuk,TasBaloncuk,CipBaloncuk,FaceButton,ArkadaslarButton;
		public Sprite CiplerAktif, CiplerInaktif, TaslarAktif, TaslarInaktif, KartlarAktif, KartlarInaktif;
		void OnMouseUpAsButton()
		{
			// Relies on the market's child order: children 5, 6 and 7 are the page panels and 1, 2
			// and 3 their tab buttons, so child 6 with tab 2 is the chips pair. Reordering the
			// hierarchy changes which page opens.
			MarketEkrani.transform.GetChild(5).gameObject.SetActive(false);
			MarketEkrani.transform.GetChild(6).gameObject.SetActive(true);
			MarketEkrani.transform.GetChild(7).gameObject.SetActive(false);

			MarketEkrani.transform.GetChild(1).gameObject.GetComponent<Image>().sprite = TaslarInaktif;
			MarketEkrani.transform.GetChild(2).gameObject.GetComponent<Image>().sprite = CiplerAktif;
			MarketEkrani.transform.GetChild(3).gameObject.GetComponent<Image>().sprite = KartlarInaktif;

			MarketEkrani.SetActive(true);
			ProfilEkrani.SetActive(false);
			BasarilarEkrani.SetActive(false);
			OynaEkrani.SetActive(false);
			SiralamaEkrani.SetActive(false);
			AyarlarEkrani.SetActive(false);
			IzleKazanEkrani.SetActive(false);
			ArkadaslarEkrani.SetActive(false);
			FaceEkrani.SetActive(false);
			SeviyeBaloncuk.SetActive(false);
			TasBaloncuk.SetActive(false);
			CipBaloncuk.SetActive(false);
			FaceButton.SetActive(false);
			ArkadaslarButton.SetActive(false);
		}
	}
}
