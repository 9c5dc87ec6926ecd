/*
 * Confirms a store purchase whose Cip, Tas, UrunTuru and KartGorseli were set by a pack button
 * before the screen opened. If the player's Tas covers the price it spends it through
 * CipTasHandler and closes two parent levels; otherwise it switches the screen to a not-enough
 * message.
 */
using KullaniciTanimliScriptler;
using MenuScriptleri.Cip_Tas;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class IslemiOnayla : MonoBehaviour {
        public GameObject ScriptsObjesi;
        public GameObject TamamButton;
        public GameObject HayirButton;
        public Text BilgiText;
        public int Tas;
        public int Cip;
        public string UrunTuru;
        public string KartGorseli;

        private void OnMouseUpAsButton() {
            // The player object is found by name on every click.
            var benPlayer = GameObject.Find("KullaniciBilgileri").GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben;
            if (benPlayer.Tas >= Tas) {
                var cipTasHandler = ScriptsObjesi.GetComponent<CipTasHandler>();
                // An UrunTuru other than cip or kart changes nothing but still closes the screens.
                switch (UrunTuru) {
                    case "cip":
                        // Tas is negated so the handler subtracts the price.
                        cipTasHandler.CipVeTasGuncelle(Cip, Tas * -1);
                        break;
                    case "kart":
                        cipTasHandler.KartGorseliGuncelle(KartGorseli, Tas * -1);
                        break;
                }

                transform.parent.gameObject.SetActive(false);
                transform.parent.parent.gameObject.SetActive(false);
            }
            else {
                BilgiText.text = "Malesef yeterli taşın yok!";
                TamamButton.SetActive(true);
                HayirButton.SetActive(false);
                gameObject.SetActive(false);
            }
        }
    }
}
