/*
 * Controls what the player sees at start-up. Start first asks LoginManager to set up the Facebook
 * connection, then posts a platform key to the server and waits for the reply in a coroutine. A
 * reply of the form flag*version is split; a true flag opens the maintenance screen, otherwise the
 * server version is compared with the built-in Version to open either the login screen or the
 * update screen. A network error, an empty reply, a hata reply or a parse failure each opens the
 * error screen with its own code.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace LoadingScreenScriptleri
{
    public class BakimSurumKontrol : MonoBehaviour
    {
        public GameObject BakimEkrani;
        public GameObject HataEkrani;
        public GameObject LoginEkrani;
        public GameObject GuncellemeEkrani;

        // Surum Kontrol için
        protected const float Version = 1.12f;

        void Start()
        {
            GetComponent<LoginManager>().FacebookBaglantisiKur();
            BakimKontrolEt();
        }
        void BakimKontrolEt()
        {
            string kontrol;
            // Any platform other than Android or iPhone, the editor included, sends the editor
            // key.
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    kontrol = "ANDROID_CONTROL_KEY";
                    break;
                case RuntimePlatform.IPhonePlayer:
                    kontrol = "IOS_CONTROL_KEY";
                    break;
                default: // Eğer editöre de gönderecek olursak
                    Debug.Log("Editordeyiz.");
                    kontrol = "EDITOR_CONTROL_KEY";
                    break;
            }

            // Oluşturulacak mesaj
            WWWForm mesaj = new WWWForm();
            mesaj.AddField("kontrol", kontrol);

            // Mesajı gönderiyoruz
            WWW www = new WWW("http://www.gameserver.example/Bakim/BakimSurum.aspx", mesaj);
            // The WWW request starts when it is constructed; the coroutine only waits for it to
            // finish.
            StartCoroutine(WaitForRequest(www));
        }
        IEnumerator WaitForRequest(WWW www)
        {
            // Yielding a WWW suspends the coroutine until the download completes, so error and
            // text are final below.
            yield return www;

            // check for errors
            if (www.error == null)
            {
                string cevap = www.text;

                if (cevap == "hata")
                {
                    HataOlustu("Karşılaşmaman gereken bir hata ile karşılaştın. Lütfen durumu bize bildir!\n Hata Kodu : 253");
                    www.Dispose();
                    yield break;
                }

                if (!string.IsNullOrEmpty(cevap))
                {
                    try
                    {
                        // Expects a reply like "False*1.12". A missing second part or an
                        // unparseable flag throws, and so does a bad version string, because the
                        // version check also runs inside this try; all of these show code 678.
                        string[] cozumle = cevap.Split('*');
                        bool bakimDurumu = Convert.ToBoolean(cozumle[0]);
                        string guncelSurum = cozumle[1];
                        Debug.Log(bakimDurumu + " " + guncelSurum);
                        BakimKontrolEt(bakimDurumu, guncelSurum);
                    }
                    catch (Exception)
                    {
                        HataOlustu("Karşılaşmaman gereken bir hata ile karşılaştın. Lütfen durumu bize bildir!\n Hata Kodu : 678");
                    }
                }
                else
                    HataOlustu("Karşılaşmaman gereken bir hata ile karşılaştın. Lütfen durumu bize bildir!\n Hata Kodu : 132");
            }
            else
                HataOlustu("Sunucuya erişim sağlanamadı. Lütfen sonra tekrar dene!\n Hata Kodu : 957");
            www.Dispose();
        }
        void BakimKontrolEt(bool bakimDurumu, string guncelSurum)
        {
            // Only a false flag goes on to the version check; a true flag shows the maintenance
            // screen.
            if (!bakimDurumu)
            {
                SurumKontrolEt(guncelSurum);
            }
            else if (bakimDurumu)
            {
                BakimVar();
            }
        }
        void SurumKontrolEt(string guncelSurum)
        {
            float surum = Convert.ToSingle(guncelSurum, System.Globalization.CultureInfo.InvariantCulture);

            // A server version equal to or below the build's opens login, e.g. 1.12 or 1.1 against
            // a build of 1.12; 1.13 opens the update screen.
            if (Version >= surum)
            {
                LoginEkraniAc();
            }
            else
            {
                GuncellemeEkraniAc();
            }
        }
        void HataOlustu(string mesaj)
        {
            // The message goes into child 1 of the error screen, the same slot Internet.Update
            // writes to.
            HataEkrani.transform.GetChild(1).gameObject.GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
        }
        void BakimVar()
        {
            BakimEkrani.SetActive(true);
        }
        void GuncellemeEkraniAc()
        {
            GuncellemeEkrani.SetActive(true);
        }
        void LoginEkraniAc()
        {
            LoginEkrani.SetActive(true);
        }
    }
}
