/*
 * Fills a profile panel from the Player held by the KullaniciBilgileri object. Start copies that
 * Player into Ben and calls ProfilBilgileriniYerlestir, which runs the name, photo, level badge,
 * Cip and game statistics steps in turn. Every step reads Ben, so Ben must be set before any of
 * them runs.
 */
using UnityEngine;
using UnityEngine.UI;

using System.Globalization;


using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;

namespace MenuScriptleri.Scripts
{
    public class ProfilBilgileri : MonoBehaviour {

        /// <summary>
        /// This field has the same name as the component type, so the code writes the type with its
        /// full namespace to tell them apart.
        /// </summary>
        protected GameObject KullaniciBilgileri;
        public Player Ben;
        public Image Fotograf;
        public Image TecrubeResmi;
        public Sprite L1, L2, L3, L4, L5, L6, L7, L8, L9, L10;
        public Text AdSoyadText, CipText, ToplamOyunText, KazanilanOyunText, GalibiyetYuzdesiText, KaybedilenOyunText;

        void Start()
        {
            // Stops the device screen from sleeping from this point on.
            Screen.sleepTimeout = SleepTimeout.NeverSleep;


            KullaniciBilgileri = GameObject.Find("KullaniciBilgileri");
            // With no Player loaded, the panel keeps whatever its texts and images already show.
            if (KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben == null)
            {
                return;
            }

            Ben = KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben;

            ProfilBilgileriniYerlestir();

        }

        internal void ProfilBilgileriniYerlestir()
        {
            AdSoyad();
            ProfilResmi();
            Seviye();
            Cip();
            Oyunlar();
        }

        void AdSoyad()
        {
            AdSoyadText.text = (!string.IsNullOrEmpty(Ben.AdSoyad)) ? Ben.AdSoyad : "Misafir";
        }

        void ProfilResmi()
        {
            // Guests, and players without a picture, keep the sprite already set on Fotograf.
            if (!Ben.isMisafir)
            {
                if (Ben.ProfilResmi != null)
                {
                    Fotograf.sprite = Ben.ProfilResmi;
                }
            }
        }

        void Seviye()
        {
            // PuaniCevir turns Tecrube into a level string. Only "1" to "10" pick a badge sprite;
            // any other value leaves TecrubeResmi unchanged.
            switch (SeviyeHesapla.PuaniCevir(Ben.Tecrube))
            {
                case "1":
                    TecrubeResmi.sprite = L1;
                    break;
                case "2":
                    TecrubeResmi.sprite = L2;
                    break;
                case "3":
                    TecrubeResmi.sprite = L3;
                    break;
                case "4":
                    TecrubeResmi.sprite = L4;
                    break;
                case "5":
                    TecrubeResmi.sprite = L5;
                    break;
                case "6":
                    TecrubeResmi.sprite = L6;
                    break;
                case "7":
                    TecrubeResmi.sprite = L7;
                    break;
                case "8":
                    TecrubeResmi.sprite = L8;
                    break;
                case "9":
                    TecrubeResmi.sprite = L9;
                    break;
                case "10":
                    TecrubeResmi.sprite = L10;
                    break;
                default:
                    break;
            }
        }

        void Cip()
        {         
            // The Icelandic culture groups thousands with periods and N0 drops decimals, so
            // 1234567 shows as 1.234.567.
            CipText.text = Ben.Cip.ToString("N0", new CultureInfo("is-IS"));
        }

        void Oyunlar()
        {           
            ToplamOyunText.text = Ben.ToplamOyun.ToString();
            KazanilanOyunText.text = Ben.KazanilanOyun.ToString();
            KaybedilenOyunText.text = Ben.BatilanOyun.ToString();

            // Avoids dividing by zero for a player with no games.
            if (Ben.KazanilanOyun == 0 && Ben.ToplamOyun == 0)
            {
                GalibiyetYuzdesiText.text = "0";
            }
            else
            {
                // The cast makes the division fractional: 2 wins out of 3 games gives 66.67, which
                // N0 formats as 67.
                float galibiyetYuzdesi = (float)Ben.KazanilanOyun / Ben.ToplamOyun * 100;
                GalibiyetYuzdesiText.text = string.Format("{0:N0}", galibiyetYuzdesi);
            }
        }
    }
}
