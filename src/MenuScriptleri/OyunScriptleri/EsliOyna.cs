using UnityEngine;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.OyunScriptleri
{ 
	public class EsliOyna : MonoBehaviour 
	{
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			string oyunModu = "esli";
			ScriptsObjesi.GetComponent<PunManager> ().HemenOyna (oyunModu);

		}

	}
}
