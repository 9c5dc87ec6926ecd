/*
 * Selecting the Kraliyet skin sets Skin to 1 on the settings object read from KullaniciBilgileri
 * and saves it under the "Skin" preference key.
 */
using UnityEngine;
using UnityEngine.UI;
using KullaniciTanimliScriptler;

namespace MenuScriptleri.AyarlarScripts
{
    public class KraliyetSec : MonoBehaviour
    {
        protected AyarlarJson Ayarlar;
        void Start()
        {
            if (Ayarlar == null)
            {
                Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ayarlar;
            }
        }
        public void KraliyetSkinSec()
        {
            // Looked up again here in case this handler runs before Start has filled the field.
            if (Ayarlar == null)
            {
                Ayarlar = GameObject.Find("KullaniciBilgileri").GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ayarlar;
            }
            // Nothing is written when Skin is already 1.
            if (Ayarlar.Skin != 1)
            {
                Ayarlar.Skin = 1;
                PlayerPrefs.SetInt("Skin", 1);
            }
        }
    }
}
