/*
 * Lets the scene load held by OyunSahnesiYukle finish by setting its Async.allowSceneActivation;
 * the load must already have started.
 */
using LoadingScreenScriptleri;
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.OyunScriptleri
{
	public class OyunEkraninaGecis : MonoBehaviour {
		public GameObject ScriptsObjesi;
		
		public void SahneyiYukle()
		{
			ScriptsObjesi.GetComponent<OyunSahnesiYukle>().Async.allowSceneActivation = true;
		}
	}
}
