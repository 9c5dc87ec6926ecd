/*
 * On start, asks the KullaniciBilgileri object to refresh its user data, but only when a
 * MenuyeGuncelleme object exists and its BilgiGuncelleme component's GuncellenecekMi flag is true.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using OyunEkraniScriptleri.Tekli;

namespace MenuScriptleri.Scripts
{
    public class OyundanGelen : MonoBehaviour {

        void Start()
        {            
            if (GameObject.Find("MenuyeGuncelleme") != null)
            {
                GameObject guncellenecekler = GameObject.Find("MenuyeGuncelleme");
                BilgiGuncelleme bilgiGuncelleme = guncellenecekler.GetComponent<BilgiGuncelleme>();
                // If the flag is false, nothing is refreshed; if no MenuyeGuncelleme object
                // exists, the outer check already skips everything.
                if (!bilgiGuncelleme.GuncellenecekMi)
                {
                    return;
                }
                Debug.Log("Bilgiler güncelleniyor..");
                BilgileriTazele();
            }
        }

        void BilgileriTazele()
        {
            GameObject.Find("KullaniciBilgileri").GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().KullaniciBilgileriniTazele();
        }
    }
}
