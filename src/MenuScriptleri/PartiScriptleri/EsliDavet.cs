using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class EsliDavet : MonoBehaviour { 

		public string ArkadasinFuid;

		void OnMouseDown()
		{
			Debug.Log ("Davet Edilen Oyuncu : " + ArkadasinFuid);
			Debug.Log ("Oyun Modu : Eşli");

			ChatManager davetObjesi = GameObject.Find ("Scripts").GetComponent<ChatManager>();
			davetObjesi.ArkadasiDavetEt (ArkadasinFuid, "esli");
			Destroy (transform.parent.gameObject);
		}
	}
}
