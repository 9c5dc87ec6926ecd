/*
 * On click, passes the stored room name to ChatManager.DavetiKabulEt on ScriptsObjesi and hides
 * the parent invite panel.
 */
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class DavetiKabulEt : MonoBehaviour {

		public string GirilecekPartiOdasininAdi;
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<ChatManager>().DavetiKabulEt(GirilecekPartiOdasininAdi);
			transform.parent.gameObject.SetActive (false);
		}
	}
}
