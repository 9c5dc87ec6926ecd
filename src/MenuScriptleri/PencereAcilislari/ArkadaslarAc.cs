/*
 * Toggles the friends screen. Opening it hides the play, Face and balloon objects and destroys one
 * ProfilEkrani clone; closing only hides the friends screen.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
	public class ArkadaslarAc : MonoBehaviour {

		public GameObject ArkadaslarEkrani;
		public GameObject FaceEkrani;
		public GameObject BalonCip;
		public GameObject BalonTas;
		public GameObject BalonTecrube;
		public GameObject ProfilClone;
		public GameObject OynaEkrani;

		void OnMouseUpAsButton()
		{
			if (ArkadaslarEkrani.activeInHierarchy) 
			{
				ArkadaslarEkrani.SetActive (false);
			}

			else 
			{

				ArkadaslarEkrani.SetActive (true);
				OynaEkrani.SetActive (false);
				FaceEkrani.SetActive (false);
				BalonTecrube.SetActive (false);
				BalonCip.SetActive (false);
				BalonTas.SetActive (false);

				if (GameObject.Find ("ProfilEkrani(Clone)") != null) 
				{
					// Overwrites the inspector-set ProfilClone with the clone that was found.
					ProfilClone = GameObject.Find ("ProfilEkrani(Clone)");
					Destroy (ProfilClone);
				}
			}
		}
	}
}
