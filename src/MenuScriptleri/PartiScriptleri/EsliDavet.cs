/*
 * Reacts on mouse down, not release. It asks the ChatManager on the object named "Scripts" to
 * invite ArkadasinFuid in "esli" mode, then destroys the whole parent bubble.
 */
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class EsliDavet : MonoBehaviour { 

		/// <summary>
		/// Filled by DavetClick when the bubble is created.
		/// </summary>
		public string ArkadasinFuid;

		void OnMouseDown()
		{
			Debug.Log ("Davet Edilen Oyuncu : " + ArkadasinFuid);
			Debug.Log ("Oyun Modu : Eşli");

			ChatManager chatManager = GameObject.Find ("Scripts").GetComponent<ChatManager>();
			chatManager.ArkadasiDavetEt (ArkadasinFuid, "esli");
			Destroy (transform.parent.gameObject);
		}
	}
}
