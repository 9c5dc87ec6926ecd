/*
 * Loads a game scene in the background. SahneYukle picks build index 3 or 4 from its flag and
 * starts the coroutine, which keeps the load in the public Async handle and shows the
 * OyunBasliyorKarartma overlay once progress passes 0.6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Collections;

using LoadingScreenScriptleri;

namespace MenuScriptleri.Scripts
{
   
    public class OyunSahnesiYukle : MonoBehaviour {

        public GameObject OyunBasliyorKarartma;
        public AsyncOperation Async = null;

        public void SahneYukle(bool esli)
        {
            if (esli == false)
            {
                 StartCoroutine(SahneyiYuklemeyeBasla(3));

            }
            else
            {
                StartCoroutine(SahneyiYuklemeyeBasla(4));

            }
        }
		
		#region İmece Load Scene
		
        public IEnumerator SahneyiYuklemeyeBasla(byte sahne)
        {
			yield return new WaitForSeconds(0.1f);
			
            Async = SceneManager.LoadSceneAsync(sahne);
            // Activation is held back, so Unity stops progress at 0.9 and isDone stays false until
            // other code sets allowSceneActivation on Async.
            Async.allowSceneActivation = false;

            while (!Async.isDone)
            {
                if (Async.progress > 0.6f)
                {
                    OyunBasliyorKarartma.SetActive(true);                   
                }                
                yield return null;
            }
			Debug.Log("arkaplanda sahne yükleniyor...........");
		}
		#endregion
    }
}
