/*
 * On click, calls ChatManager.MesajGonder on ScriptsObjesi.
 */
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class MesajGonder : MonoBehaviour {
		
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{

			ScriptsObjesi.GetComponent<ChatManager> ().MesajGonder ();

		}
	}
}
