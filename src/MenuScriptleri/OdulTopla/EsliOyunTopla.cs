/*
 * Collects a 20-stone reward when clicked. The click refreshes the achievement display through
 * KullaniciBasarilari before anything else. A guest gets a PlayerPrefs flag and the stones
 * immediately. A registered player's tagged, encrypted Id and Fuid are posted to the server, and a
 * coroutine waits for the answer. The stones are added and the button hidden only when the
 * decrypted answer is the success string; errors show the error screen and close the achievements
 * screen.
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
    public class EsliOyunTopla : MonoBehaviour
    {
        private const string UrlOe = "https://www.game-server.example/GuncelleBasari.aspx";
        private const string Kontrol = "eslioyna";
        public GameObject BasarilarEkrani;
        public GameObject HataEkrani;
        protected Player Ben;
        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;
            ScriptsObjesi.GetComponent<KullaniciBasarilari>().EsliOynaAnindaYenile();
            if (!Ben.isMisafir)
            {
                // The tag, Id and Fuid are joined with '*', encrypted, and sent as form field "a".
                string kriptolu = "eslioyna*" + Ben.Id + "*" + Ben.Fuid;
                string kriptolanmis = Sifreleme.EncryptRijndael(kriptolu);
                WWWForm veriFormu = new WWWForm();
                veriFormu.AddField("a", kriptolanmis);
                WWW www = new WWW(UrlOe, veriFormu);
                StartCoroutine(WaitForRequest(www));
            }
            else
            {
                // No request is made for guests: the flag is saved locally and 20 stones are
                // credited right away.
                PlayerPrefs.SetString("MBIlkOyunEsli", "true");
                ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(20);
            }
        }

        /// <summary>
        /// The coroutine pauses on the WWW object until the request completes.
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
                // The decrypted body is compared with three fixed replies. Any other reply does
                // nothing at all.
                switch (Sifreleme.DecryptRijndael(www.text))
                {
                    case "hata":
                        HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
                        break;
                    case "desifre hatasi":
                        HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
                        break;
                    case "başarılı":
                        // Registered players are credited only on this reply. Hiding the button
                        // blocks a second claim from this object.
                        ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(20);
                        gameObject.SetActive(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Puts the message in the Text on the error screen's fifth child, which must exist and
        /// carry a Text. It then swaps the error screen in for the achievements screen.
        /// </summary>
        void HataOlustu(string mesaj)
        {
            HataEkrani.transform.GetChild(4).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
            BasarilarEkrani.SetActive(false);
        }
    }
}
