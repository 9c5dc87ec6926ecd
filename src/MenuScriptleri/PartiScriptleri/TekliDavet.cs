/*
 * Reacts on mouse down. It asks the ChatManager on the object named "Scripts" to invite
 * ArkadasinFuid in "tekli" mode, then destroys the parent bubble.
 */
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class TekliDavet : MonoBehaviour { 

		/// <summary>
		/// Set by DavetClick when the bubble is created.
		/// </summary>
		public string ArkadasinFuid;

		void OnMouseDown()
		{
			Debug.Log ("Davet Edilen Oyuncu : " + ArkadasinFuid);
			Debug.Log ("Oyun Modu : Tekli");


			ChatManager chatManager = GameObject.Find ("Scripts").GetComponent<ChatManager>();
			chatManager.ArkadasiDavetEt (ArkadasinFuid, "tekli");
			Destroy (transform.parent.gameObject);
		}
	}
}
