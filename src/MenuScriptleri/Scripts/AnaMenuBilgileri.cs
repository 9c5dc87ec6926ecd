/*
 * Fills the main menu toolbar with data from the player record Ben. Start finds the persistent
 * KullaniciBilgileri object and takes its Ben. Only if that record exists does it write the photo,
 * name, chip and gem balances and experience level into the assigned UI elements, all in one pass.
 * The level comes from SeviyeHesapla.PuaniCevir applied to the experience points. It picks both
 * the badge sprite and the label showing points against that level's cap.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;

namespace MenuScriptleri.Scripts
{
    public class AnaMenuBilgileri : MonoBehaviour 
    {
        protected GameObject KullaniciBilgileri;
        protected KullaniciTanimliScriptler.Player Ben;
        public Text AdSoyadText; 
        public GameObject TecrubePuanDurumu;        //Üst toolbar tecrube puanına ait text
        public GameObject CipText;
        public GameObject TasText;
        public Image Fotograf;            //Üst toolbardaki fotoğrafın kodla değiştirilmesi amaçlı
        public Image TecrubeResmi;        //Seviye sistemi
        /// <summary>
        /// Level badge sprites, one for each level string from "1" to "10" handled in Tecrube.
        /// </summary>
        public Sprite L1, L2, L3, L4, L5, L6, L7, L8, L9, L10;

        void Start()
        {
            KullaniciBilgileri = GameObject.Find("KullaniciBilgileri");
            // An object named KullaniciBilgileri carrying that component must be in the scene.
            // When its Ben is null, nothing is written and the toolbar keeps what the scene shows.
            if (KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben != null)
            {
                Ben = KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben;
                AnaMenuBilgileriniYerlestir();
            }
        }
        
        
        /// <summary>
        /// Writes every toolbar field from Ben, so Ben must be set first, as Start does. Each call
        /// overwrites the values shown before.
        /// </summary>
        internal void AnaMenuBilgileriniYerlestir()
        {
            ProfilResmi();
            AdSoyad();
            Cip();
            Tas();
            Tecrube();
        }

        //Üst toolbar profil resmini düzenle
        private void ProfilResmi()
        {
            // Guest players, and players without a photo sprite, keep the toolbar's default image.
            if (Ben.isMisafir ==false && Ben.ProfilResmi != null)
            {                
                Fotograf.sprite = Ben.ProfilResmi;
            }  
        }

        //İsmi yerleştir
        private void AdSoyad()
        {
            // A null or empty name shows the placeholder text "Oyuncu".
            AdSoyadText.text = String.IsNullOrEmpty(Ben.AdSoyad) ? "Oyuncu" : Ben.AdSoyad;
        }

        //Çipi yerleştir
        private void Cip()
        {
            // N0 drops decimals, and the is-IS culture groups thousands with a period, so 1234567
            // chips show as 1.234.567.
            CipText.GetComponent<Text>().text = Ben.Cip.ToString("N0",new System.Globalization.CultureInfo("is-IS"));
        }
        //Taşı yerleştir
        private void Tas()
        {
            // Uses the same format as the chip balance, so a balance of 25000 gems shows as
            // 25.000.
            TasText.GetComponent<Text>().text = Ben.Tas.ToString("N0", new System.Globalization.CultureInfo("is-IS"));
        }

        //Tecrube puanını düzenle (Seviye Sistemi)
        private void Tecrube()
        {
            // The level comes back as a string, and each case shows the points against that
            // level's cap. For example, 350 points at level "2" shows "350 / 600". A value outside
            // "1" to "10" matches no case and leaves both the badge and the label unchanged.
            switch (SeviyeHesapla.PuaniCevir(Ben.Tecrube))
            {
                case "1":
                    TecrubeResmi.sprite = L1;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 200;
                    break;
                case "2":
                    TecrubeResmi.sprite = L2;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 600;
                    break;
                case "3":
                    TecrubeResmi.sprite = L3;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 1600;
                    break;
                case "4":
                    TecrubeResmi.sprite = L4;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 4000;
                    break;
                case "5":
                    TecrubeResmi.sprite = L5;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 8000;
                    break;
                case "6":
                    TecrubeResmi.sprite = L6;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 16000;
                    break;
                case "7":
                    TecrubeResmi.sprite = L7;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 32000;
                    break;
                case "8":
                    TecrubeResmi.sprite = L8;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 64000;
                    break;
                case "9":
                    TecrubeResmi.sprite = L9;
                    TecrubePuanDurumu.GetComponent<Text>().text = Ben.Tecrube + " / " + 128000;
                    break;
                // The top level has no cap, so a fixed label replaces the points count.
                case "10":
                    TecrubeResmi.sprite = L10;
                    TecrubePuanDurumu.GetComponent<Text>().text = "Maksimum Seviye";
                    break;
            }
        }
    }
}
