/*
 * Shows the gameplay-rules tab when this button is clicked and hides the other rule tabs; sibling
 * scripts on the other tab buttons do the same for their own tab, so the panels are swapped by
 * whichever button was clicked last.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MenuScriptleri.AyarlarScripts.Kurallar
{
	public class OynanisAc : MonoBehaviour
	{
		public Sprite InaktifButton, AktifButton;
		public GameObject DrarilorBatakSekmesi, KartlarSekmesi,IhaleElSekmesi,BatmakSekmesi,KozSekmesi,OynanisSekmesi,CipHesaplamaSekmesi,OyunTurleriSekmesi;
		public GameObject KartlarButton,IhaleElButton,BatmakButton,KozButton,DrarilorBatakButton,CipHesaplamaButton,OyunTurleriButton;

		private void OnMouseUpAsButton()
		{
			// Highlights this button and whitens the label in its first child; the seven other tab
			// buttons get the inactive sprite, but their label colours are left as they are.
			gameObject.GetComponent<Image>().sprite = AktifButton;
			gameObject.transform.GetChild(0).GetComponent<Text>().color = Color.white;

			KartlarButton.GetComponent<Image>().sprite = InaktifButton;
			IhaleElButton.GetComponent<Image>().sprite = InaktifButton;
			BatmakButton.GetComponent<Image>().sprite = InaktifButton;
			KozButton.GetComponent<Image>().sprite = InaktifButton;
			DrarilorBatakButton.GetComponent<Image>().sprite = InaktifButton;
			CipHesaplamaButton.GetComponent<Image>().sprite = InaktifButton;
			OyunTurleriButton.GetComponent<Image>().sprite = InaktifButton;

			OynanisSekmesi.SetActive(true);
			DrarilorBatakSekmesi.SetActive(false);
			KartlarSekmesi.SetActive(false);
			IhaleElSekmesi.SetActive(false);
			BatmakSekmesi.SetActive(false);
			KozSekmesi.SetActive(false);
			CipHesaplamaSekmesi.SetActive(false);
			OyunTurleriSekmesi.SetActive(false);
		}
	}
}
