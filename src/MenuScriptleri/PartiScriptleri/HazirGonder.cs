/*
 * On click, calls PunManager.HazirGonder on ScriptsObjesi.
 */
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class HazirGonder : MonoBehaviour {
		
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<PunManager>().HazirGonder();
		}
	}
}
