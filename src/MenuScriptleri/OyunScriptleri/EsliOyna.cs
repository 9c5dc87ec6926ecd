/*
 * On click, passes the mode string "esli" to PunManager.HemenOyna on ScriptsObjesi.
 */
using UnityEngine;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.OyunScriptleri
{ 
	public class EsliOyna : MonoBehaviour 
	{
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<PunManager> ().HemenOyna ("esli");

		}

	}
}
