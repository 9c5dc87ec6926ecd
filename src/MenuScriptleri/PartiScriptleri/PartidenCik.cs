/*
 * Plays the Ses_Click sound if that object has an AudioSource, then calls
 * PunManager.PartiOdasindanCik on ScriptsObjesi and hides the parent confirmation panel.
 */
using UnityEngine;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.PartiScriptleri
{
    public class PartidenCik : MonoBehaviour 
	{
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			if (GameObject.Find ("Ses_Click") != null)
				if (GameObject.Find ("Ses_Click").GetComponent<AudioSource> () != null) {
					GameObject.Find ("Ses_Click").GetComponent<AudioSource> ().Play ();
				}
					
			ScriptsObjesi.GetComponent<PunManager> ().PartiOdasindanCik ();
			transform.parent.gameObject.SetActive (false);

		}

	}
}
