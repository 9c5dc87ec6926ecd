/*
 * On click, calls PunManager.RakipAraniyorKapat on ScriptsObjesi.
 */
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.OyunScriptleri
{
	public class RakipAramaIptal : MonoBehaviour {
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<PunManager> ().RakipAraniyorKapat ();
		}


	}
}
