using System;
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;
using KullaniciTanimliScriptler;

namespace MenuScriptleri.Scripts
{
    public class KullaniciBasarilari : MonoBehaviour
    {

        protected GameObject KullaniciBilgileri;
        internal Player Ben;
        protected BasarilarJson Basarilar;

        public GameObject UyariIsareti;

        // Baťakcý yýldýzlarý
        public GameObject Batakci;

        // Rekabetçi yýldýzlarý
        public GameObject Rekabetci;

        // Paylaţýmcý
        public GameObject Paylasimci;

        // Sýftah
        public GameObject Siftah;

        // Tekli Oyna
        public GameObject TekliOyna;

        // Tekli Çizme
        public GameObject TekliCizme;

        // Eţli Oyna
        public GameObject EsliOyna;

        // Eţli Çizme
        public GameObject EsliCizme;

        // Yýldýzlar
        public Sprite Yildiz0;
        public Sprite Yildiz1;
        public Sprite Yildiz2;
        public Sprite Yildiz3;

        void Start()
        {
            KullaniciBilgileri = GameObject.Find("KullaniciBilgileri");
            if (KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben != null)
            {
                Ben = KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben;
                if (KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Basarilar != null)
                {
                    Basarilar = KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Basarilar;
                    if (Ben.isMisafir == true)
                    {
                        BasarilariGuncelle(true);
                    }
                    else
                    {
                        BasarilariGuncelle(false);
                    }
                }
            }
        }

        public void BasarilariGuncelle(bool isMisafir)
        {

            if(isMisafir == true)
            {
                MisafirBasarilarGuncelle();
            }
            else
            {
                PlayerBasarilarGuncelle();

                // Paylaţýmcýyý güncelle
                PaylasimciYenile();
            }
            RekabetciYenile();
            BatakciYenile();
            SiftahYenile();
            TekliCizmeYenile();
            TekliOynaYenile();
            EsliOynaYenile();
            EsliCizmeYenile();
        }

        private void PlayerBasarilarGuncelle()
        {

            BasarilarJson tBasarilar = new BasarilarJson();
            tBasarilar.FacePaylas = Convert.ToBoolean(PlayerPrefs.GetString("PlayerFacePaylas"));
            tBasarilar.IlkOyunTekli = Convert.ToBoolean(PlayerPrefs.GetString("PlayerIlkOyunTekli"));
            tBasarilar.IlkOyunEsli = Convert.ToBoolean(PlayerPrefs.GetString("PlayerIlkOyunEsli"));
            tBasarilar.CizmeTekli = Convert.ToBoolean(PlayerPrefs.GetString("PlayerCizmeTekli"));
            tBasarilar.CizmeEsli = Convert.ToBoolean(PlayerPrefs.GetString("PlayerCizmeEsli"));
            tBasarilar.IlkAlisveris = Convert.ToBoolean(PlayerPrefs.GetString("PlayerIlkAlisveris"));

            tBasarilar.FaceDavet = false;
            tBasarilar.IlkOyunDortlu = false;
            tBasarilar.CizmeDortlu = false;

            Basarilar = tBasarilar;
            KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Basarilar = tBasarilar;
        }

        private void MisafirBasarilarGuncelle()
        {
            BasarilarJson tBasarilar = new BasarilarJson
            {
                IlkAlisveris = Convert.ToBoolean(PlayerPrefs.GetString("MHIlkAlisveris")),
                IlkOyunTekli = Convert.ToBoolean(PlayerPrefs.GetString("MHIlkOyunTekli")),
                CizmeTekli = Convert.ToBoolean(PlayerPrefs.GetString("MHCizmeTekli")),
                CizmeDortlu = false,
                CizmeEsli = Convert.ToBoolean(PlayerPrefs.GetString("MHCizmeEsli")),
                IlkOyunDortlu = false,
                IlkOyunEsli = Convert.ToBoolean(PlayerPrefs.GetString("MHIlkOyunEsli")),
                FaceDavet = false,
                FacePaylas = false
            };

            Basarilar = tBasarilar;
            KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Basarilar = Basarilar;

        }

        private void BatakciYenile()
        {

            if (Ben.B_OK_IlkOdul == false)
            {
                if (Ben.KazanilanOyun < 1)
                {

                    // Sarý yýldýz
                    Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz0;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Batakci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Batakci.transform.GetChild(2).gameObject.SetActive(true);
                    // Level'ý gösteren zýr bar
                    Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 1f;
                    Batakci.transform.GetChild(3).gameObject.SetActive(true);
                    // Baţarý adý
                    Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "1 oyun kazan";
                    // Ödül miktarý
                    Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                    // Progress text
                    Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 1;
                    Batakci.transform.GetChild(7).gameObject.SetActive(true);
                    // Baţarý üste panel animation
                    Batakci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Batakci.transform.GetChild(9).gameObject.SetActive(false);

                }
                else
                {
                    // Sarý yýldýz
                    Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz0;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Batakci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Batakci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 1f;
                    Batakci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "1 oyun kazan";
                    // Ödül miktarý
                    Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                    // Progress text
                    Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 1;
                    Batakci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Batakci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Batakci.transform.GetChild(9).gameObject.SetActive(true);

                    UyariIsareti.SetActive(true);
                }
            }
            else if (Ben.B_OK_IkinciOdul == false)
            {
                if (Ben.KazanilanOyun < 20)
                {
                    // Sarý yýldýz
                    Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz1;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Batakci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Batakci.transform.GetChild(2).gameObject.SetActive(true);
                    // Level'ý gösteren zýr bar
                    Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 20f;
                    Batakci.transform.GetChild(3).gameObject.SetActive(true);
                    // Baţarý adý
                    Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "20 oyun kazan";
                    // Ödül miktarý
                    Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "50";
                    // Progress text
                    Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 20;
                    Batakci.transform.GetChild(7).gameObject.SetActive(true);
                    // Baţarý üste panel animation
                    Batakci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Batakci.transform.GetChild(9).gameObject.SetActive(false);
                }
                else
                {
                    // Sarý yýldýz
                    Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz1;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Batakci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Batakci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 20f;
                    Batakci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "20 oyun kazan";
                    // Ödül miktarý
                    Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "50";
                    // Progress text
                    Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 20;
                    Batakci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Batakci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Batakci.transform.GetChild(9).gameObject.SetActive(true);

                    UyariIsareti.SetActive(true);
                }
            }
            else if (Ben.B_OK_UcuncuOdul == false)
            {
                if (Ben.KazanilanOyun < 50)
                {
                    // Sarý yýldýz
                    Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz2;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Batakci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Batakci.transform.GetChild(2).gameObject.SetActive(true);
                    // Level'ý gösteren zýr bar
                    Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 50f;
                    Batakci.transform.GetChild(3).gameObject.SetActive(true);
                    // Baţarý adý
                    Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "50 oyun kazan";
                    // Ödül miktarý
                    Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "100";
                    // Progress text
                    Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 50;
                    Batakci.transform.GetChild(7).gameObject.SetActive(true);
                    // Baţarý üste panel animation
                    Batakci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Batakci.transform.GetChild(9).gameObject.SetActive(false);
                }
                else
                {
                    // Sarý yýldýz
                    Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz2;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Batakci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Batakci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 50f;
                    Batakci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "50 oyun kazan";
                    // Ödül miktarý
                    Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "100";
                    // Progress text
                    Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 50;
                    Batakci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Batakci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Batakci.transform.GetChild(9).gameObject.SetActive(true);

                    UyariIsareti.SetActive(true);

                }
            }
            else if (Ben.B_OK_UcuncuOdul == true)
            {
                // Sarý yýldýz
                Batakci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                Batakci.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                Batakci.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                Batakci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.KazanilanOyun / 50f;
                Batakci.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                Batakci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "50 oyun kazan";
                // Ödül miktarý
                Batakci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "100";
                Batakci.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                Batakci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.KazanilanOyun + " / " + 50;
                Batakci.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                Batakci.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                Batakci.transform.GetChild(9).gameObject.SetActive(false);
            }
        }

        private void RekabetciYenile()
        {

            if (Ben.B_CK_IlkOdul == false)
            {
                if (Ben.Cip < 5000)
                {
                    // Sarý yýldýz
                    Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz0;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Rekabetci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Rekabetci.transform.GetChild(2).gameObject.SetActive(true);
                    // Level'ý gösteren zýr bar
                    Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 5000f;
                    Rekabetci.transform.GetChild(3).gameObject.SetActive(true);
                    // Baţarý adý
                    Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "5000 çip kazan";
                    // Ödül miktarý
                    Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                    // Progress text
                    Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip + " / " + 5000;
                    Rekabetci.transform.GetChild(7).gameObject.SetActive(true);
                    // Baţarý üste panel animation
                    Rekabetci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Rekabetci.transform.GetChild(9).gameObject.SetActive(false);

                }
                else
                {
                    // Sarý yýldýz
                    Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz0;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Rekabetci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Rekabetci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 5000f;
                    Rekabetci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "5000 çip kazan";
                    // Ödül miktarý
                    Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                    // Progress text
                    Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip + " / " + 5000;
                    Rekabetci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Rekabetci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Rekabetci.transform.GetChild(9).gameObject.SetActive(true);

                    UyariIsareti.SetActive(true);
                }
            }
            else if (Ben.B_CK_IkinciOdul == false)
            {
                if (Ben.Cip < 20000)
                {
                    // Sarý yýldýz
                    Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz1;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Rekabetci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Rekabetci.transform.GetChild(2).gameObject.SetActive(true);
                    // Level'ý gösteren zýr bar
                    Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 20000f;
                    Rekabetci.transform.GetChild(3).gameObject.SetActive(true);
                    // Baţarý adý
                    Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "20.000 çip kazan";
                    // Ödül miktarý
                    Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "50";
                    // Progress text
                    Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip.ToString("N0", new CultureInfo("is-IS")) + " / 20.000";
                    Rekabetci.transform.GetChild(7).gameObject.SetActive(true);
                    // Baţarý üste panel animation
                    Rekabetci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Rekabetci.transform.GetChild(9).gameObject.SetActive(false);
                }

                else
                {
                    // Sarý yýldýz
                    Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz1;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Rekabetci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Rekabetci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 20000f;
                    Rekabetci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "20.000 çip kazan";
                    // Ödül miktarý
                    Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "50";
                    // Progress text
                    Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip + " / " + 20000;
                    Rekabetci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Rekabetci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Rekabetci.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
            else if (Ben.B_CK_UcuncuOdul == false)
            {
                if (Ben.Cip < 100000)
                {
                    // Sarý yýldýz
                    Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz2;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Rekabetci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Rekabetci.transform.GetChild(2).gameObject.SetActive(true);
                    // Level'ý gösteren zýr bar
                    Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 100000f;
                    Rekabetci.transform.GetChild(3).gameObject.SetActive(true);
                    // Baţarý adý
                    Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "100.000 çip kazan";
                    // Ödül miktarý
                    Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "100";
                    // Progress text
                    Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip.ToString("N0", new CultureInfo("is-IS")) + " / 100.000";
                    Rekabetci.transform.GetChild(7).gameObject.SetActive(true);
                    // Baţarý üste panel animation
                    Rekabetci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Rekabetci.transform.GetChild(9).gameObject.SetActive(false);
                }
                else
                {
                    // Sarý yýldýz
                    Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz2;
                    // 1 yýldýzý gart Banner Sarý Yýldýz
                    Rekabetci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Rekabetci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 100000f;
                    Rekabetci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "100.000 çip kazan";
                    // Ödül miktarý
                    Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "100";
                    // Progress text
                    Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip + " / " + 100000;
                    Rekabetci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Rekabetci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Rekabetci.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
            else if (Ben.B_CK_UcuncuOdul == true)
            {
                // Sarý yýldýz
                Rekabetci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                Rekabetci.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                Rekabetci.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                Rekabetci.transform.GetChild(3).gameObject.GetComponent<Image>().fillAmount = Ben.Cip / 100000f;
                Rekabetci.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                Rekabetci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "100.000 çip kazan";
                // Ödül miktarý
                Rekabetci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "100";
                Rekabetci.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                Rekabetci.transform.GetChild(7).gameObject.GetComponent<Text>().text = Ben.Cip + " / " + 100000;
                Rekabetci.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                Rekabetci.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                Rekabetci.transform.GetChild(9).gameObject.SetActive(false);
            }
        }

        private void PaylasimciYenile()
        {

            // Player'da facePaylas > true ise direk '3 coin totemi gart' ilk bolumu gösterilecek
            // getirdigimiz basarilar objesinde facePaylas > true ise (getirdigimiz basarilar objesi varsa) ilk bolum (paylasýlmýs totem, gri banner)      
            if (Ben.B_FacePaylas == true)
            {
                // Sarý yýldýz
                Paylasimci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                Paylasimci.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                Paylasimci.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                Paylasimci.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                Paylasimci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Facebook'ta paylaş";
                // Ödül miktarý
                Paylasimci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                Paylasimci.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                Paylasimci.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                Paylasimci.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                Paylasimci.transform.GetChild(9).gameObject.SetActive(false);
            }
            else
            {
                if (Basarilar.FacePaylas == true)
                {
                    Paylasimci.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Paylasimci.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Paylasimci.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Paylasimci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Facebook'ta paylaş";
                    // Ödül miktarý
                    Paylasimci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                    Paylasimci.transform.GetChild(6).gameObject.SetActive(true);
                    // Progress text
                    Paylasimci.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Paylasimci.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Paylasimci.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
        }

        // Sýftah
        private void SiftahYenile()
        {

            if (Ben.B_IlkAlisveris == true)
            {
                // Sarý yýldýz
                Siftah.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                Siftah.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                Siftah.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                Siftah.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                Siftah.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Marketten ilk alışveriş";
                // Ödül miktarý
                Siftah.transform.GetChild(6).gameObject.GetComponent<Text>().text = "30";
                Siftah.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                Siftah.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                Siftah.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                Siftah.transform.GetChild(9).gameObject.SetActive(false);
            }
            else
            {
                if (Basarilar.IlkAlisveris == true)
                {
                    Siftah.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    Siftah.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    Siftah.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    Siftah.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Marketten ilk alışveriş";
                    // Ödül miktarý
                    Siftah.transform.GetChild(6).gameObject.GetComponent<Text>().text = "30";
                    Siftah.transform.GetChild(6).gameObject.SetActive(true);
                    // Progress text
                    Siftah.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    Siftah.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    Siftah.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
        }

        // Cizme ust
        private void TekliCizmeYenile()
        {
            if (Ben.B_CizmeTekli == true)
            {
                // Sarý yýldýz
                TekliCizme.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                TekliCizme.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                TekliCizme.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                TekliCizme.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                TekliCizme.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Tekli oyunda çiz";
                // Ödül miktarý
                TekliCizme.transform.GetChild(6).gameObject.GetComponent<Text>().text = "500";
                TekliCizme.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                TekliCizme.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                TekliCizme.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                TekliCizme.transform.GetChild(9).gameObject.SetActive(false);
            }
            else
            {
                if (Basarilar.CizmeTekli == true)
                {
                    TekliCizme.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    TekliCizme.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    TekliCizme.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    TekliCizme.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Tekli oyunda çiz";
                    // Ödül miktarý
                    TekliCizme.transform.GetChild(6).gameObject.GetComponent<Text>().text = "500";
                    TekliCizme.transform.GetChild(6).gameObject.SetActive(true);
                    // Progress text
                    TekliCizme.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    TekliCizme.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    TekliCizme.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
        }

        // Tekli Oyna
        private void TekliOynaYenile()
        {
            if (Ben.B_IlkOyunTekli == true)
            {
                // Sarý yýldýz
                TekliOyna.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                TekliOyna.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                TekliOyna.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                TekliOyna.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                TekliOyna.transform.GetChild(5).gameObject.GetComponent<Text>().text = "İlk tekli oyununu oyna";
                // Ödül miktarý
                TekliOyna.transform.GetChild(6).gameObject.GetComponent<Text>().text = "10";
                TekliOyna.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                TekliOyna.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                TekliOyna.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                TekliOyna.transform.GetChild(9).gameObject.SetActive(false);
            }
            else
            {
                if (Basarilar.IlkOyunTekli == true)
                {
                    TekliOyna.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    TekliOyna.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    TekliOyna.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    TekliOyna.transform.GetChild(5).gameObject.GetComponent<Text>().text = "İlk tekli oyununu oyna";
                    // Ödül miktarý
                    TekliOyna.transform.GetChild(6).gameObject.GetComponent<Text>().text = "10";
                    TekliOyna.transform.GetChild(6).gameObject.SetActive(true);
                    // Progress text
                    TekliOyna.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    TekliOyna.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    TekliOyna.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
        }

        // Eţli Cizme
        private void EsliCizmeYenile()
        {
            if (Ben.B_CizmeEsli == true)
            {
                // Sarý yýldýz
                EsliCizme.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                EsliCizme.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                EsliCizme.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                EsliCizme.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                EsliCizme.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Eşli oyunda çiz";
                // Ödül miktarý
                EsliCizme.transform.GetChild(6).gameObject.GetComponent<Text>().text = "250";
                EsliCizme.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                EsliCizme.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                EsliCizme.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                EsliCizme.transform.GetChild(9).gameObject.SetActive(false);
            }
            else
            {
                if (Basarilar.CizmeEsli == true)
                {
                    EsliCizme.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    EsliCizme.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    EsliCizme.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    EsliCizme.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Eşli oyunda çiz";
                    // Ödül miktarý
                    EsliCizme.transform.GetChild(6).gameObject.GetComponent<Text>().text = "250";
                    EsliCizme.transform.GetChild(6).gameObject.SetActive(true);
                    // Progress text
                    EsliCizme.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    EsliCizme.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    EsliCizme.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }

        }

        // Eţli Oyna
        private void EsliOynaYenile()
        {
            if (Ben.B_IlkOyunEsli == true)
            {
                // Sarý yýldýz
                EsliOyna.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
                // 1 yýldýzý gart Banner Sarý Yýldýz
                EsliOyna.transform.GetChild(1).gameObject.SetActive(false);
                // 1 yýldýzý gri Banner Beyaz Yýldýz
                EsliOyna.transform.GetChild(2).gameObject.SetActive(false);
                // Level'ý gösteren zýr bar
                EsliOyna.transform.GetChild(3).gameObject.SetActive(false);
                // Baţarý adý
                EsliOyna.transform.GetChild(5).gameObject.GetComponent<Text>().text = "İlk eşli oyununu oyna";
                // Ödül miktarý
                EsliOyna.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                EsliOyna.transform.GetChild(6).gameObject.SetActive(false);
                // Progress text
                EsliOyna.transform.GetChild(7).gameObject.SetActive(false);
                // Baţarý üste panel animation
                EsliOyna.transform.GetChild(8).gameObject.SetActive(true);
                // Yok yergi seni lýk panel
                EsliOyna.transform.GetChild(9).gameObject.SetActive(false);
            }
            else
            {
                if (Basarilar.IlkOyunEsli == true)
                {
                    EsliOyna.transform.GetChild(1).gameObject.SetActive(true);
                    // 1 yýldýzý gri Banner Beyaz Yýldýz
                    EsliOyna.transform.GetChild(2).gameObject.SetActive(false);
                    // Level'ý gösteren zýr bar
                    EsliOyna.transform.GetChild(3).gameObject.SetActive(false);
                    // Baţarý adý
                    EsliOyna.transform.GetChild(5).gameObject.GetComponent<Text>().text = "İlk eşli oyununu oyna";
                    // Ödül miktarý
                    EsliOyna.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
                    EsliOyna.transform.GetChild(6).gameObject.SetActive(true);
                    // Progress text
                    EsliOyna.transform.GetChild(7).gameObject.SetActive(false);
                    // Baţarý üste panel animation
                    EsliOyna.transform.GetChild(8).gameObject.SetActive(false);
                    // Yok yergi seni lýk panel
                    EsliOyna.transform.GetChild(9).gameObject.SetActive(true);
                    UyariIsareti.SetActive(true);
                }
            }
        }

        // Baţarý Enüsüne girince Anindaki olarak gerceklesen Facebook paylasma islemi icin optimize edilmis metod yanýlým buton dan cagrýlacaktr

        public void PaylasimciAnindaYenile()
        {
            // Sarý yýldýz
            Paylasimci.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
            // 1 yýldýzý gart Banner Sarý Yýldýz
            Paylasimci.transform.GetChild(1).gameObject.SetActive(false);
            // 1 yýldýzý gri Banner Beyaz Yýldýz
            Paylasimci.transform.GetChild(2).gameObject.SetActive(false);
            // Level'ý gösteren zýr bar
            Paylasimci.transform.GetChild(3).gameObject.SetActive(false);
            // Baţarý adý
            Paylasimci.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Facebook'ta paylaş";
            // Ödül miktarý
            Paylasimci.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
            Paylasimci.transform.GetChild(6).gameObject.SetActive(false);
            // Progress text
            Paylasimci.transform.GetChild(7).gameObject.SetActive(false);
            // Baţarý üste panel animation
            Paylasimci.transform.GetChild(8).gameObject.SetActive(true);
            // Yok yergi sinai lýk panel
            Paylasimci.transform.GetChild(9).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }

        // Siftah icin Anindaki yenile optimizasyonu - buton down da
        public void SiftahAnindaYenile()
        {
            // Sarý yýldýz
            Siftah.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
            // 1 yýldýzý gart Banner Sarý Yýldýz
            Siftah.transform.GetChild(1).gameObject.SetActive(false);
            // 1 yýldýzý gri Banner Beyaz Yýldýz
            Siftah.transform.GetChild(2).gameObject.SetActive(false);
            // Level'ý gösteren zýr bar
            Siftah.transform.GetChild(3).gameObject.SetActive(false);
            // Baţarý adý
            Siftah.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Marketten ilk alışveriş";
            // Ödül miktarý
            Siftah.transform.GetChild(6).gameObject.GetComponent<Text>().text = "30";
            Siftah.transform.GetChild(6).gameObject.SetActive(false);
            // Progress text
            Siftah.transform.GetChild(7).gameObject.SetActive(false);
            // Baţarý üste panel animation
            Siftah.transform.GetChild(8).gameObject.SetActive(true);
            // Yerginin içindeki
            Siftah.transform.GetChild(9).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }

        // Tekli Cizme icin Anindaki yenile - buton down da
        public void TekliCizmeAnindaYenile()
        {
            // Sarý yýldýz
            TekliCizme.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
            // 1 yýldýzý gart Banner Sarý Yýldýz
            TekliCizme.transform.GetChild(1).gameObject.SetActive(false);
            // 1 yýldýzý gri Banner Beyaz Yýldýz
            TekliCizme.transform.GetChild(2).gameObject.SetActive(false);
            // Level'ý gösteren zýr bar
            TekliCizme.transform.GetChild(3).gameObject.SetActive(false);
            // Baţarý adý
            TekliCizme.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Tekli oyunda çiz";
            // Ödül miktarý
            TekliCizme.transform.GetChild(6).gameObject.GetComponent<Text>().text = "50";
            TekliCizme.transform.GetChild(6).gameObject.SetActive(false);
            // Progress text
            TekliCizme.transform.GetChild(7).gameObject.SetActive(false);
            // Baţarý üste panel animation
            TekliCizme.transform.GetChild(8).gameObject.SetActive(true);
            // Yok yergi seni lýk panel
            TekliCizme.transform.GetChild(9).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }

        // Tekli Oyna icin Anindaki yenile - buton down da
        public void TekliOynaAnindaYenile()
        {
            // Sarý yýldýz
            TekliOyna.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
            // 1 yýldýzý gart Banner Sarý Yýldýz
            TekliOyna.transform.GetChild(1).gameObject.SetActive(false);
            // 1 yýldýzý gri Banner Beyaz Yýldýz
            TekliOyna.transform.GetChild(2).gameObject.SetActive(false);
            // Level'ý gösteren zýr bar
            TekliOyna.transform.GetChild(3).gameObject.SetActive(false);
            // Baţarý adý
            TekliOyna.transform.GetChild(5).gameObject.GetComponent<Text>().text = "İlk tekli oyununu oyna";
            // Ödül miktarý
            TekliOyna.transform.GetChild(6).gameObject.GetComponent<Text>().text = "10";
            TekliOyna.transform.GetChild(6).gameObject.SetActive(false);
            // Progress text
            TekliOyna.transform.GetChild(7).gameObject.SetActive(false);
            // Baţarý üste panel animation
            TekliOyna.transform.GetChild(8).gameObject.SetActive(true);
            // Yok yergi seni lýk panel
            TekliOyna.transform.GetChild(9).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }

        // Eţli Cizme icin Anindaki yenile - buton down da
        public void EsliCizmeAnindaYenile()
        {
            // Sarý yýldýz
            EsliCizme.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
            // 1 yýldýzý gart Banner Sarý Yýldýz
            EsliCizme.transform.GetChild(1).gameObject.SetActive(false);
            // 1 yýldýzý gri Banner Beyaz Yýldýz
            EsliCizme.transform.GetChild(2).gameObject.SetActive(false);
            // Level'ý gösteren zýr bar
            EsliCizme.transform.GetChild(3).gameObject.SetActive(false);
            // Baţarý adý
            EsliCizme.transform.GetChild(5).gameObject.GetComponent<Text>().text = "Eşli oyunda çiz";
            // Ödül miktarý
            EsliCizme.transform.GetChild(6).gameObject.GetComponent<Text>().text = "70";
            EsliCizme.transform.GetChild(6).gameObject.SetActive(false);
            // Progress text
            EsliCizme.transform.GetChild(7).gameObject.SetActive(false);
            // Baţarý üste panel animation
            EsliCizme.transform.GetChild(8).gameObject.SetActive(true);
            // Yok yergi seni lýk panel
            EsliCizme.transform.GetChild(9).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }

        // Eţli Oyna icin Anindaki yenile - buton down da
        public void EsliOynaAnindaYenile()
        {
            // Sarý yýldýz
            EsliOyna.transform.GetChild(0).gameObject.GetComponent<Image>().sprite = Yildiz3;
            // 1 yýldýzý gart Banner Sarý Yýldýz
            EsliOyna.transform.GetChild(1).gameObject.SetActive(false);
            // 1 yýldýzý gri Banner Beyaz Yýldýz
            EsliOyna.transform.GetChild(2).gameObject.SetActive(false);
            // Level'ý gösteren zýr bar
            EsliOyna.transform.GetChild(3).gameObject.SetActive(false);
            // Baţarý adý
            EsliOyna.transform.GetChild(5).gameObject.GetComponent<Text>().text = "İlk eşli oyununu oyna";
            // Ödül miktarý
            EsliOyna.transform.GetChild(6).gameObject.GetComponent<Text>().text = "20";
            EsliOyna.transform.GetChild(6).gameObject.SetActive(false);
            // Progress text
            EsliOyna.transform.GetChild(7).gameObject.SetActive(false);
            // Baţarý üste panel animation
            EsliOyna.transform.GetChild(8).gameObject.SetActive(true);
            // Yok yergi seni lýk panel
            EsliOyna.transform.GetChild(9).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
        }
    }
}
