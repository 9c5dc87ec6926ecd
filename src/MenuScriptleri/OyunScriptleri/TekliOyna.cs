using UnityEngine;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.OyunScriptleri
{ 
	public class TekliOyna : MonoBehaviour 
	{
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			string oyunModu = "tekli";
			ScriptsObjesi.GetComponent<PunManager> ().HemenOyna (oyunModu);
		}

	}
}
