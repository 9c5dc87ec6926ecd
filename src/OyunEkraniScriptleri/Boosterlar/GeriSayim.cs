/*
 * Runs a countdown each time the object is enabled. Child 3's Text shows 29 down to 0, one second
 * per number. After 0 has been shown for a second, the booster confirm screen and this object are
 * hidden.
 */
using UnityEngine;
using System.Collections;

namespace OyunEkraniScriptleri.Boosterlar
{
    public class GeriSayim : MonoBehaviour
    {
        public GameObject BoosterOnayEkrani;
        void OnEnable()
        {
            // OnEnable starts a new coroutine on every activation, so the count restarts from 29.
            // Deactivating the object stops the running coroutine.
            StartCoroutine(GeriSayimBaslat(transform.GetChild(3).GetComponent<UnityEngine.UI.Text>()));
        }

        IEnumerator GeriSayimBaslat(UnityEngine.UI.Text geriSayim)
        {
            int i = 29;
            // The break at 0 ends the loop before i goes below zero. The last second is spent
            // showing "0" before everything is hidden.
            while (i >= 0)
            {
                geriSayim.text = i.ToString();
                yield return new WaitForSeconds(1);
                if (i == 0)
                {
                    BoosterOnayEkrani.SetActive(false);
                    this.gameObject.SetActive(false);
                    break;
                }
                i--;
            }
        }
    }
}
