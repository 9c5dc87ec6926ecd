/*
 * On click, passes the sender's Fuid to ChatManager.DavetiReddet on ScriptsObjesi and hides the
 * parent panel.
 */
using UnityEngine;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.PartiScriptleri
{
	public class DavetiReddet : MonoBehaviour {

		public string BanaDavetGonderenFuid;
		public GameObject ScriptsObjesi;

		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<ChatManager>().DavetiReddet(BanaDavetGonderenFuid);
			transform.parent.gameObject.SetActive (false);
		}
	}
}
