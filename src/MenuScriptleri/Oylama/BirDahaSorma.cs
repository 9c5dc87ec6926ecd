/*
 * Sets OySorma to 1, which stops OylamaKontrol from showing the prompt again, then hides the
 * parent panel.
 */
using UnityEngine;

namespace MenuScriptleri.Oylama
{
	public class BirDahaSorma : MonoBehaviour {

		void OnMouseUpAsButton()
		{
			PlayerPrefs.SetInt ("OySorma", 1);
			transform.parent.gameObject.SetActive (false);
		}
	}
}
