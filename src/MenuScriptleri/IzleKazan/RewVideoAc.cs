/*
 * Drives the main-menu rewarded video button through Chartboost. Start subscribes to the cache,
 * load-failure, completion and confirmation events, turns on auto caching, and either shows the
 * button as ready or requests a video; the handlers then switch the button tint and Beyazlik as
 * videos load or fail. A finished video adds 250 Cip plus the reported reward and requests
 * another. A click closes the other menu panels and either toggles IzleKazanEkrani or shows a
 * message.
 */
using ChartboostSDK;
using MenuScriptleri.Cip_Tas;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.IzleKazan {
    public class RewVideoAc : MonoBehaviour {
        public GameObject IzleKazanEkrani;
        public GameObject BilgiMesaji;
        public GameObject Beyazlik;

        public GameObject ScriptsObjesi;
        public GameObject RakipAraniyorEkrani;
        public GameObject PartiEkrani;
        public GameObject ProfilEkrani;
        public GameObject BasarilarEkrani;
        public GameObject OynaEkrani;
        public GameObject MarketEkrani;
        public GameObject SiralamaEkrani;
        public GameObject AyarlarEkrani;
        public GameObject ArkadaslarEkrani;
        public GameObject FaceEkrani;
        public GameObject SeviyeBaloncuk;
        public GameObject TasBaloncuk;
        public GameObject CipBaloncuk;
        public GameObject ArkadaslarButton;
        public GameObject FaceButton;

        private void Start() {
            //addlenen eventler
            Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
            Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
            Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
            Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;

            //cache
            Chartboost.setAutoCacheAds(true);

            // White tint with Beyazlik shown is the ready look; didFailToLoadRewardedVideo sets
            // the grey counterpart.
            if (Chartboost.hasRewardedVideo(CBLocation.MainMenu)) {
                gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Beyazlik.SetActive(true);

                Debug.Log("Cache edilmiş video bulundu.");
                return;
            }

            Debug.Log("Cache edilmiş video bulunamadı, şimdi cache ediliyor.");
            Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
        }

        private void didCacheRewardedVideo(CBLocation location) {
            Debug.Log("Bir rewarded video cache edildi.");
            gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            Beyazlik.SetActive(true);
        }

        private void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error) {
            Debug.Log("Video yüklenemedi. FAIL.");
            gameObject.GetComponent<Image>().color = new Color32(181, 178, 178, 255);
            Beyazlik.SetActive(false);
        }

        /// <summary>
        /// reward is the amount Chartboost reports; it becomes the Tas change next to a fixed 250
        /// Cip.
        /// </summary>
        private void didCompleteRewardedVideo(CBLocation location, int reward) {
            Debug.Log("Video izlendi ve ödül veriliyor.. RewVideoAc");

            // Falls back to the object named Scripts when the serialized reference is empty; if
            // none exists the next line throws.
            if (ScriptsObjesi == null) {
                Debug.Log("Scripts objesi null gözüküyor..");
                ScriptsObjesi = GameObject.Find("Scripts");
            }

            ScriptsObjesi.GetComponent<CipTasHandler>().CipVeTasGuncelle(250, reward);

            // Requests the next video so the button can become ready again.
            if (!Chartboost.hasRewardedVideo(CBLocation.MainMenu)) {
                Chartboost.cacheRewardedVideo(CBLocation.MainMenu);
            }
        }

        void didPauseClickForConfirmation() {
            Debug.Log("pause click information has been called.");
        }

        /// <summary>
        /// Other panels and bubbles close first, whatever message follows.
        /// </summary>
        private void OnMouseUpAsButton() {
            ProfilEkrani.SetActive(false);
            BasarilarEkrani.SetActive(false);
            OynaEkrani.SetActive(false);
            MarketEkrani.SetActive(false);
            SiralamaEkrani.SetActive(false);
            AyarlarEkrani.SetActive(false);
            ArkadaslarEkrani.SetActive(false);
            FaceEkrani.SetActive(false);

            SeviyeBaloncuk.SetActive(false);
            TasBaloncuk.SetActive(false);
            CipBaloncuk.SetActive(false);

            ArkadaslarButton.SetActive(true);
            FaceButton.SetActive(true);

            // Checked in order: rival search, then party, then video availability; the first match
            // wins.
            if (RakipAraniyorEkrani.activeInHierarchy) {
                // Turning BilgiMesaji off first makes the later SetActive(true) enable it again
                // even if it was showing, since activating an active object does nothing.
                BilgiMesaji.SetActive(false);
                BilgiMesaji.transform.GetChild(1).GetComponent<Text>().text = "Rakip ararken video izleyemezsin!";
                BilgiMesaji.SetActive(true);
            }
            else if (PartiEkrani.activeInHierarchy) {
                BilgiMesaji.SetActive(false);
                BilgiMesaji.transform.GetChild(1).GetComponent<Text>().text = "Partideyken video izleyemezsin!";
                BilgiMesaji.SetActive(true);
            }
            else if (Chartboost.hasRewardedVideo(CBLocation.MainMenu)) {
                // Toggles, so a second click closes the watch screen.
                IzleKazanEkrani.SetActive(!IzleKazanEkrani.activeInHierarchy);
            }
            else {
                BilgiMesaji.SetActive(false);
                BilgiMesaji.transform.GetChild(1).GetComponent<Text>().text = "Şimdilik izleyebileceğin video yok!";
                BilgiMesaji.SetActive(true);
            }
        }

        private void OnDisable() {
            Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
            Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
            Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
            Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
        }
    }
}
