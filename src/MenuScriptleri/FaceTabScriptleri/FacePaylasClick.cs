/*
 * Forwards a click to FacePaylas on the FacebookMenu component found on the assigned scripts
 * object.
 */
using UnityEngine;
using MenuScriptleri.Scripts;
namespace MenuScriptleri.FaceTabScriptleri
{
	public class FacePaylasClick : MonoBehaviour
	{
		public GameObject ScriptsObjesi;
		
		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<MenuScriptleri.Scripts.FacebookMenu>().FacePaylas();
		}
	}
}
