/*
 * While this object is active, the friends list stays closed and the friends button's
 * BoxCollider2D is disabled so it ignores clicks. Enabling also destroys one open invite bubble
 * clone, and disabling turns the collider back on.
 */
using UnityEngine;

namespace MenuScriptleri.OyunScriptleri
{
	public class RakipAranirkenArkadaslarIptal : MonoBehaviour {

		public GameObject ArkadaslarEkrani;
		public GameObject ArkadaslarButton;

		void OnEnable()
		{
			if (GameObject.Find ("DavetBaloncuguPrefab(Clone)") != null) 
			{
				Destroy (GameObject.Find ("DavetBaloncuguPrefab(Clone)"));
			}

			ArkadaslarEkrani.SetActive(false);
			ArkadaslarButton.GetComponent<BoxCollider2D> ().enabled = false;
		}

		void OnDisable()
		{
			// Skips the collider when the button reference is unset or already destroyed.
			if (ArkadaslarButton != null) 
			{
				ArkadaslarButton.GetComponent<BoxCollider2D> ().enabled = true;
			}
		}
	}
}
