/*
 * Collects a 20-stone reward for registered players only. A click refreshes the achievement
 * display through KullaniciBasarilari. For guests it stops there. For other players it posts the
 * tagged, encrypted Id and Fuid to the server and waits in a coroutine. A decrypted success reply
 * credits the stones and hides the button; a network failure or an error reply opens the error
 * screen and closes the achievements screen.
 */
using System.Collections;
using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using MenuScriptleri.Cip_Tas;
using MenuScriptleri.Scripts;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.OdulTopla
{
    public class PaylasimciTopla : MonoBehaviour
    {
        public GameObject BasarilarEkrani;
        public GameObject HataEkrani;
        public GameObject ScriptsObjesi;

        protected Player Ben;
        private const string UrlOe = "https://www.game-server.example/GuncelleBasari.aspx";
        private const string Kontrol = "paylasimci";

        private void OnMouseUpAsButton()
        {
            Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;
            ScriptsObjesi.GetComponent<KullaniciBasarilari>().PaylasimciAnindaYenile();
            // Guests leave here with no PlayerPrefs flag, no stones and no request; only the
            // display refresh above has run.
            if (Ben.isMisafir) return;

            // The tag, Id and Fuid are joined with '*', then encrypted and sent as form field "a".
            string kriptolu = "paylasimci*" + Ben.Id + "*" + Ben.Fuid;
            string kriptolanmis = Sifreleme.EncryptRijndael(kriptolu);
            WWWForm veriFormu = new WWWForm();
            veriFormu.AddField("a", kriptolanmis);
            WWW www = new WWW(UrlOe, veriFormu);
            StartCoroutine(WaitForRequest(www));
        }

        /// <summary>
        /// The coroutine resumes only once the WWW request has finished.
        /// </summary>
        IEnumerator WaitForRequest(WWW www)
        {
            yield return www;

            // check for errors
            if (www.error != null)
            {
                HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
            }
            else
            {
                // The reply is decrypted and matched against three strings. A reply that matches
                // none of them credits nothing and changes no screen.
                switch (Sifreleme.DecryptRijndael(www.text))
                {
                    case "hata":
                        HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
                        break;
                    case "desifre hatasi":
                        HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
                        break;
                    case "başarılı":
                        // The stones come only from this branch. Deactivating the button prevents
                        // repeat claims from it.
                        ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(20);
                        gameObject.SetActive(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Expects the error screen's fifth child to exist and carry a Text for the message. It
        /// then shows the error screen and closes the achievements screen.
        /// </summary>
        void HataOlustu(string mesaj)
        {
            HataEkrani.transform.GetChild(4).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
            BasarilarEkrani.SetActive(false);
        }
    }
}
