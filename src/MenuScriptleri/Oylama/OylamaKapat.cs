/*
 * Hides the parent panel without touching OySorma, so the prompt can return.
 */
using UnityEngine;

namespace MenuScriptleri.Oylama
{
	public class OylamaKapat : MonoBehaviour {

		void OnMouseUpAsButton()
		{
			transform.parent.gameObject.SetActive (false);

		}
	}
}
