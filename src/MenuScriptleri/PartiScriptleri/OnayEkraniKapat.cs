/*
 * On click, hides the parent panel.
 */
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class OnayEkraniKapat : MonoBehaviour {

		void OnMouseUpAsButton()
		{
			transform.parent.gameObject.SetActive (false);
		}
	}
}
