/*
 * Selecting the classic skin sets Skin to 0 on the settings object read from KullaniciBilgileri
 * and saves it under the "Skin" preference key.
 */
using UnityEngine;
using UnityEngine.UI;
using KullaniciTanimliScriptler;

namespace MenuScriptleri.AyarlarScripts
{
    public class KlasikSec : MonoBehaviour
    {
        protected AyarlarJson Ayarlar;
        void Start()
        {
            if (Ayarlar == null)
            {
                Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ayarlar;
            }
        }
        public void KlasikSkinSec()
        {
            // Looked up again here in case this handler runs before Start has filled the field.
            if (Ayarlar == null)
            {
                Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ayarlar;
            }
            // Nothing is written when Skin is already 0.
            if (Ayarlar.Skin != 0)
            {
                Ayarlar.Skin = 0;
                PlayerPrefs.SetInt("Skin", 0);
            }
        }
    }
}
