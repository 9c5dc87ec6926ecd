/*
 * Plays a click sound if one is available, then shows CikisOnayEkrani.
 */
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class CikisOnayAc : MonoBehaviour {

		public GameObject CikisOnayEkrani;

		void OnMouseUpAsButton()
		{
			// The sound is optional: when there is no Ses_Click object or no AudioSource on it,
			// playback is skipped.
			if (GameObject.Find ("Ses_Click") != null)
				if (GameObject.Find ("Ses_Click").GetComponent<AudioSource> () != null) {
					GameObject.Find ("Ses_Click").GetComponent<AudioSource> ().Play ();
				}

			CikisOnayEkrani.SetActive (true);
		}
	}
}
