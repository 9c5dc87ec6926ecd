/*
 * On click, passes the mode string "tekli" to PunManager.HemenOyna on ScriptsObjesi.
 */
using UnityEngine;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.OyunScriptleri
{ 
	public class TekliOyna : MonoBehaviour 
	{
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<PunManager> ().HemenOyna ("tekli");
		}

	}
}
