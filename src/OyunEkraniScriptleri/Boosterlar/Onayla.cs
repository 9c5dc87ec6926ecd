/*
 * Buys the pending booster when the confirm button is clicked. It charges 10 stones for the first
 * booster and 20 for the second. Guest players pay from a PlayerPrefs count and get the booster at
 * once. Other players send the new stone count, encrypted, to a server, and the booster is granted
 * only when the reply decrypts to "başarılı". Granting sets a flag on the scene's OyunBitti, shows
 * an icon in the left or right slot and hides the buy button. Resetle restores the buttons and
 * flags so boosters can be bought again.
 */
using UnityEngine;
using KullaniciTanimliScriptler;
using OyunEkraniScriptleri.Esli;
using OyunEkraniScriptleri.Tekli;
using LoadingScreenScriptleri;
using System.Collections;
using System.Globalization;

namespace OyunEkraniScriptleri.Boosterlar
{
    public class Onayla : MonoBehaviour
    {
        /// <summary>
        /// Set once in Start from the KullaniciBilgileri object, so it refers to that player
        /// object.
        /// </summary>
        protected Player Ben;

        public GameObject IkiKatiSol;
        public GameObject KalkanSol;

        public GameObject IkiKatiSag;
        public GameObject KalkanSag;

        public GameObject IkiKatiButton;
        public GameObject KalkanButton;
        public GameObject BilgiMesaji;
        public GameObject ScriptsObjesi;
        public GameObject BoosterButonEkrani;
        public GameObject MenuEkrani;

        /// <summary>
        /// Written by IkiKatiAl and KalkanAl before the confirm screen opens. Only "ikikati" and
        /// "kalkan" grant anything.
        /// </summary>
        public string AlinacakBooster;
        /// <summary>
        /// These two flags set the price and choose which icon slot a new booster takes. Both are
        /// cleared by Resetle.
        /// </summary>
        public bool IkiKatiAlindi;
        public bool KalkanAlindi;

        const string Kontrol = "tas";
        const string Url = "https://api.game.example/GuncelleTas.aspx";

        void Start()
        {
           Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;           
        }

        private void OnMouseUpAsButton()
        {
            byte bedel;
            // For example, with neither booster bought the cost is 10. After either one is bought
            // it is 20.
            if (!IkiKatiAlindi && !KalkanAlindi)
                bedel = 10;
            else
                bedel = 20;
            IslemiYap(bedel);

        }
        private void IslemiYap(byte bedel)
        {
            // A cost that would take Tas below zero is refused. For example, with 15 stones a
            // 20-stone purchase shows the not-enough message and closes the screen.
            if (Ben.Tas - bedel < 0)
            {
                YeterliTasYok();
                return;
            }
            // For non-guests the stones are lowered locally before the request is sent, and the
            // booster is only granted later in WaitForRequest.
            if (!Ben.isMisafir)
            {
                Ben.Tas -= bedel;
                var Data = new WWWForm();
                //0: kontrol metni, 1: id, 2: fuid, 3: Tas
                string bilgiDizisi = Kontrol + "*" + Ben.Id + "*" + Ben.Fuid + "*" + Ben.Tas;

                //Şifreleme ve servera gönderme
                string sifrelenmisText = Sifreleme.EncryptRijndael(bilgiDizisi);
                // The encrypted string is posted as the single form field "a".
                Data.AddField("a", sifrelenmisText);

                WWW www = new WWW(Url, Data);

                StartCoroutine(WaitForRequest(www));
            }
            else
            {
                // Guest accounts keep their stones under the PlayerPrefs key "MTas" and get the
                // booster without any server call.
                Ben.Tas -= bedel;
                PlayerPrefs.SetInt("MTas", Ben.Tas);
                Debug.Log("Kalan taş sayısı: " + Ben.Tas);
                switch (AlinacakBooster)
                {
                    case "ikikati":
                        {
                            IkiKatiAl();
                        }
                        break;
                    case "kalkan":
                        {
                            KalkanAl();
                        }
                        break;
                }
            }
            // Runs right after the deduction on both paths, before any server reply. "N0" with the
            // is-IS culture uses a period as the group separator, so 12345 is shown as "12.345".
            MenuEkrani.transform.GetChild(7).GetComponent<UnityEngine.UI.Text>().text = Ben.Tas.ToString("N0", new CultureInfo("is-IS"));
        }

        /// <summary>
        /// Waits for the WWW request to finish. The booster is granted only when there is no
        /// network error and the decrypted reply is exactly "başarılı". Any other reply, or an
        /// error, shows "Bir hata meydana geldi", hides both buy buttons and closes the confirm
        /// screen.
        /// </summary>
        private IEnumerator WaitForRequest(WWW www)
        {
            yield return www;
            // check for errors
            if (www.error == null)
            {
                string cozulmusData = Sifreleme.DecryptRijndael(www.text);
                if (cozulmusData == "başarılı")
                {
                    switch (AlinacakBooster)
                    {
                        case "ikikati":
                            {
                                IkiKatiAl();
                            }
                            break;
                        case "kalkan":
                            {
                                KalkanAl();
                            }
                            break;
                    }
                }
                else
                {
                    BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Bir hata meydana geldi";
                    BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
                    KalkanButton.SetActive(false);
                    IkiKatiButton.SetActive(false);
                    transform.parent.gameObject.SetActive(false);
                }
            }
            else
            {
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Bir hata meydana geldi";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
                KalkanButton.SetActive(false);
                IkiKatiButton.SetActive(false);
                transform.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shows the not-enough-stones message and closes the confirm screen without changing Tas.
        /// </summary>
        private void YeterliTasYok()
        {
            BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Yeterli taşın yok";
            BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }

        /// <summary>
        /// Sets the flag on Tekli.OyunBitti in the "GSingle" scene and on Esli.OyunBitti in every
        /// other scene, so ScriptsObjesi must carry the matching component.
        /// </summary>
        private void IkiKatiAl()
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "GSingle")
            {
                ScriptsObjesi.GetComponent<Tekli.OyunBitti>().IkiKatiBooster = true;
            }
            else
            {
                ScriptsObjesi.GetComponent<Esli.OyunBitti>().IkiKatiBooster = true;
            }
            IkiKatiAlindi = true;
            IkiKatiButton.SetActive(false);
            // The first booster bought takes the left slot. If the shield is already there, the
            // double-chips icon goes to the right slot.
            if (!KalkanAlindi)
                IkiKatiSol.SetActive(true);
            else
                IkiKatiSag.SetActive(true);
            // Once both boosters are owned, the whole booster button panel is hidden.
            if (IkiKatiAlindi && KalkanAlindi)
                BoosterButonEkrani.SetActive(false);
            // Turns the message text green. YeterliTasYok and the error path set no color, so they
            // keep whatever color the text last had.
            BilgiMesaji.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().color = new Color32(0, 255, 44, 255);
            BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = "İki katı çip aktif!";
            BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }
        /// <summary>
        /// Mirrors IkiKatiAl for the shield: it sets KalkanBooster on the scene's OyunBitti, uses
        /// the left slot if no double-chips booster is owned yet, and hides the panel when both are
        /// owned.
        /// </summary>
        private void KalkanAl()
        {
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "GSingle")
            {
                ScriptsObjesi.GetComponent<Tekli.OyunBitti>().KalkanBooster = true;
            }
            else
            {
                ScriptsObjesi.GetComponent<Esli.OyunBitti>().KalkanBooster = true;
            }
            KalkanAlindi = true;
            KalkanButton.SetActive(false);
            if (!IkiKatiAlindi)
                KalkanSol.SetActive(true);
            else
                KalkanSag.SetActive(true);
            if (IkiKatiAlindi && KalkanAlindi)
                BoosterButonEkrani.SetActive(false);
            BilgiMesaji.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().color = new Color32(0, 255, 44, 255);
            BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Kalkan aktif!";
            BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            transform.parent.gameObject.SetActive(false);
        }

        /// <summary>
        /// Shows both buy buttons again, hides all four icons and clears the flags and the pending
        /// booster. The next purchase then costs 10 again.
        /// </summary>
        public void Resetle()
        {
            IkiKatiButton.SetActive(true);
            KalkanButton.SetActive(true);
            IkiKatiSag.SetActive(false);
            IkiKatiSol.SetActive(false);
            KalkanSag.SetActive(false);
            KalkanSol.SetActive(false);
            IkiKatiAlindi = false;
            KalkanAlindi = false;
            AlinacakBooster = string.Empty;
        }
    }
}
