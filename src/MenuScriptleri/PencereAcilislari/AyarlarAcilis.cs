/*
 * Toggles the settings screen. Opening it hides every other listed screen, the Face and friends
 * buttons and the balloons, and destroys one ProfilEkrani clone. Closing hides settings and the
 * main screens and shows the two buttons again.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
	public class AyarlarAcilis : MonoBehaviour 
	{

		public GameObject SiralamaEkrani;
		public GameObject BasarilarEkrani;
		public GameObject ProfilEkrani;
		public GameObject AyarlarEkrani;
		public GameObject MarketEkrani;
		public GameObject FaceEkrani;
		public GameObject FaceButton;
		public GameObject ArkadaslarButton;
		public GameObject ArkadaslarEkrani;
		public GameObject BalonCip;
		public GameObject BalonTas;
		public GameObject BalonTecrube;
		public GameObject ProfilClone;
		public GameObject KurallarEkrani;
		public GameObject OynaEkrani;

		void OnMouseUpAsButton () 
		{
			// The check reads activeInHierarchy, so settings under an inactive parent count as
			// closed and take the opening branch.
			if (!AyarlarEkrani.activeInHierarchy)
			{
				AyarlarEkrani.SetActive (true);
				KurallarEkrani.SetActive (false);
				ArkadaslarEkrani.SetActive (false);
				SiralamaEkrani.SetActive (false);
				BasarilarEkrani.SetActive (false);
				ProfilEkrani.SetActive (false);
				MarketEkrani.SetActive (false);
				FaceEkrani.SetActive ( false);
				FaceButton.SetActive (false);
				ArkadaslarButton.SetActive( false);
				BalonCip.SetActive (false);
				BalonTas.SetActive (false);
				BalonTecrube.SetActive (false);
				OynaEkrani.SetActive (false);

				if (GameObject.Find ("ProfilEkrani(Clone)") != null) 
				{
					ProfilClone = GameObject.Find ("ProfilEkrani(Clone)");
					Destroy (ProfilClone);
				}
			} 
			else 
			{
				// The closing branch leaves KurallarEkrani, ArkadaslarEkrani and the balloons as
				// they are.
				OynaEkrani.SetActive (false);
				SiralamaEkrani.SetActive (false);
				BasarilarEkrani.SetActive (false);
				ProfilEkrani.SetActive (false);
				AyarlarEkrani.SetActive (false);
				MarketEkrani.SetActive (false);
				FaceEkrani.SetActive (false);
				FaceButton.SetActive (true);
				ArkadaslarButton.SetActive (true);
			}
		}
	}
}
