/*
 * Forwards a click to FaceDavet on the FacebookMenu component of the assigned scripts object.
 */
using UnityEngine;
using MenuScriptleri.Scripts;
namespace MenuScriptleri.FaceTabScriptleri
{
	public class FaceDavetClick : MonoBehaviour
	{
		public GameObject ScriptsObjesi;
		
		void OnMouseUpAsButton()
		{
			ScriptsObjesi.GetComponent<FacebookMenu>().FaceDavet();
		}
	}
}
