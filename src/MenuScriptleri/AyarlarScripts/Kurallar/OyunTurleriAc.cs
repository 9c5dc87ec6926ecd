/*
 * Switches the rules screen to the game-types tab on click: this button takes the active sprite,
 * the seven other tab buttons take the inactive one, and only the game-types panel stays active
 * among the eight panels it holds.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MenuScriptleri.AyarlarScripts.Kurallar
{
	public class OyunTurleriAc : MonoBehaviour
	{
		public Sprite InaktifButton, AktifButton;
		public GameObject DrarilorBatakSekmesi, KartlarSekmesi, IhaleElSekmesi, BatmakSekmesi, KozSekmesi, OynanisSekmesi, CipHesaplamaSekmesi, OyunTurleriSekmesi;
		public GameObject KartlarButton, IhaleElButton, BatmakButton, KozButton, OynanisButton, CipHesaplamaButton, DrarilorBatakButton;

		private void OnMouseUpAsButton()
		{
			// GetChild(0) assumes the button's label Text is its first child; a button without
			// children throws here before any panel is switched.
			gameObject.GetComponent<Image>().sprite = AktifButton;
			gameObject.transform.GetChild(0).GetComponent<Text>().color = Color.white;

			KartlarButton.GetComponent<Image>().sprite = InaktifButton;
			IhaleElButton.GetComponent<Image>().sprite = InaktifButton;
			BatmakButton.GetComponent<Image>().sprite = InaktifButton;
			KozButton.GetComponent<Image>().sprite = InaktifButton;
			OynanisButton.GetComponent<Image>().sprite = InaktifButton;
			CipHesaplamaButton.GetComponent<Image>().sprite = InaktifButton;
			DrarilorBatakButton.GetComponent<Image>().sprite = InaktifButton;

			OyunTurleriSekmesi.SetActive(true);
			DrarilorBatakSekmesi.SetActive(false);
			KartlarSekmesi.SetActive(false);
			IhaleElSekmesi.SetActive(false);
			BatmakSekmesi.SetActive(false);
			KozSekmesi.SetActive(false);
			OynanisSekmesi.SetActive(false);
			CipHesaplamaSekmesi.SetActive(false);
		}
	}
}
