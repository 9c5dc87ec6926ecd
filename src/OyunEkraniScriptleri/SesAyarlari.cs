/*
 * Applies the saved sound-effects setting as the scene loads by enabling or disabling the
 * AudioSource on the first 11 children of SeslerObjesi.
 */
using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using UnityEngine;

namespace OyunEkraniScriptleri
{
    public class SesAyarlari : MonoBehaviour
    {
        protected AyarlarJson Ayarlar;
        public GameObject SeslerObjesi;

        void Awake()
        {
            Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ayarlar;

            if (Ayarlar.SesEfektleri)
            {
                // SeslerObjesi needs at least 11 children, each with an AudioSource; a disabled
                // source stays silent when other scripts call Play on it.
                for (int i = 0; i < 11; i++)
                {
                    SeslerObjesi.transform.GetChild(i).GetComponent<AudioSource>().enabled = true;
                }
            }
            else
            {
                for (int i = 0; i < 11; i++)
                {
                    SeslerObjesi.transform.GetChild(i).GetComponent<AudioSource>().enabled = false;
                }
            }
        }

    }
}
