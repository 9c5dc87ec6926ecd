/*
 * Runs the social menu. At start it shows only the connect controls for a guest player. For anyone
 * else it asks the Facebook Graph API for the player's friends, wraps that reply with the player's
 * Fuid, encrypts it and posts it to the game server, then hands the decrypted answer to the
 * ArkadasSiralama component on the same object. A successful feed share records the share
 * achievement in PlayerPrefs for non-guests, and server or network failures appear on HataEkrani.
 */
using UnityEngine;
using Facebook.Unity;
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;

namespace MenuScriptleri.Scripts
{
    public class FacebookMenu : MonoBehaviour
    {
        public GameObject FacePaylasButton;
        public GameObject FaceDavetButton;
        public GameObject FaceCikisYapButton;
        public GameObject FaceBaglanButton;
        /// <summary>
        /// Looked up by name in Start, so a scene object named KullaniciBilgileri must exist;
        /// otherwise the GetComponent call there throws.
        /// </summary>
        protected GameObject KullaniciBilgileri;
        public GameObject ScrollPanel;
        public GameObject AramaInput;
        public GameObject ArkadaslarFaceileBaglan;
        public GameObject TextFaceBaglantisiYok;
        protected Player Ben;
        const string ArkadasKontrolUrlOe = "https://www.gameserver.example/ArkadaslikKontrol.aspx";
        protected string AppLinkFbUrl = "http://fb.me/FACEBOOK_APP_LINK_ID";
        protected string AppLinkUrl;
        public GameObject HataEkrani;
        public Text HataText;

        void Start()
        {
            KullaniciBilgileri = GameObject.Find("KullaniciBilgileri");
            Ben = KullaniciBilgileri.GetComponent<KullaniciBilgileri>().Ben;

            // A guest gets no friend request: only the connect button and the no-connection
            // notices stay visible, and the search box and friend list are hidden.
            if (Ben.isMisafir)
            {
                FaceBaglanButton.SetActive(true);
                FacePaylasButton.SetActive(false);
                FaceDavetButton.SetActive(false);
                FaceCikisYapButton.SetActive(false);
                ArkadaslarFaceileBaglan.SetActive(true);
                TextFaceBaglantisiYok.SetActive(true);
                AramaInput.SetActive(false);
                ScrollPanel.SetActive(false);
            }
            else
            {
                // The reply arrives in ArkadasListesiTalebi.
                FB.API("/me?fields=friends", HttpMethod.GET, ArkadasListesiTalebi);
            }
        }

        void ArkadasListesiTalebi(IResult sonuc)
        {
            // Concatenating with string.Empty turns a null RawResult into an empty string, so the
            // message below is still built.
            string ArkadasListesi = string.Empty + sonuc.RawResult;
            // The message has three star-separated parts, a command word, the Fuid and the raw
            // friend JSON; for Fuid 42 it reads friendshipkontrol*42*{...}.
            string haber = "friendshipkontrol*" + Ben.Fuid + "*" + ArkadasListesi;
            string sifreliVeri = Sifreleme.EncryptRijndael(haber);

            WWWForm form = new WWWForm();
            form.AddField("a", sifreliVeri);
            WWW istek = new WWW(ArkadasKontrolUrlOe, form);
            StartCoroutine(SonucuBekle(istek));
        }

        IEnumerator SonucuBekle(WWW www)
        {
            yield return www;
            if (www.error == null)
            {
                string cevap = Sifreleme.DecryptRijndael(www.text);
                // The literal reply hata shows a friend-list error; any other decrypted text is
                // taken as friend data for ArkadasSiralama.
                switch (cevap)
                {
                    case "hata":
                        HataOlustu("Arkadaş listenizle ilgili bir hata oluştu! Lütfen tekrar deneyin. Devam ederse durumu bize bildirin.");
                        break;
                    default:
                        gameObject.GetComponent<ArkadasSiralama>().ArkadaslariAyarla(cevap);
                        break;
                }
            }
            else
            {
                HataOlustu("Bir hata meydana geldi, internet bağlatınızı kontrol edip tekrar deneyin!");
            }
        }

        public void FacePaylas()
        {
            FB.FeedShare(
               string.Empty,
               new Uri(AppLinkFbUrl),
               "Drarilor Batak",
               string.Empty,
               "Online ihaleli batak oyunu. App Store ve Google Play mağazalarından hemen indirin, oynamaya başlayın!",
               new Uri("http://www.gameserver.example/share.png"),
               string.Empty,
               PaylasGeriDonusu
           );
        }

        void PaylasGeriDonusu(IResult sonuc)
        {
            // Only a result that is not cancelled, has no error and has a non-empty raw result
            // counts as a successful share.
            if (sonuc.Cancelled)
            {

            }
            else if (!(string.IsNullOrEmpty(sonuc.Error)))
            {

            }
            else if (!(string.IsNullOrEmpty(sonuc.RawResult)))
            {

                PaylasimciBasarisiGuncelle();
            }
            else { }
        }//Paylaş İşlemisi Sonucu

        public void FaceDavet()
        {
            FB.Mobile.AppInvite(
            new Uri(AppLinkFbUrl),
            new Uri("http://www.gameserver.example/share.png"),
            DavetGeriDonusu
            );
        }

        void DavetGeriDonusu(IResult sonuc)
        {
            if (sonuc.Cancelled)
            {

            }
            else if (!(string.IsNullOrEmpty(sonuc.Error)))
            {
            }
            else if (!(string.IsNullOrEmpty(sonuc.RawResult)))
            {
            }
            else { }
        }//Davet Et İşlemi Sonucu

        void PaylasimciBasarisiGuncelle()
        {
            // The write happens once: if the share achievement is already set, or the player is a
            // guest, nothing changes.
            if (!GetComponent<KullaniciBasarilari>().Ben.B_FacePaylas)
            {
                if (!Ben.isMisafir)
                {
                    PlayerPrefs.SetString("PlayerFacePaylas", "true");
                    KullaniciBilgileri.GetComponent<KullaniciBilgileri>().KullaniciBilgileriniTazele();
                }
            }
        }

        void HataOlustu(string mesaj)
        {
            // The message goes into the Text on the error screen's child at index 4, so that child
            // order must stay fixed.
            HataEkrani.transform.GetChild(4).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
        }
    }
}
