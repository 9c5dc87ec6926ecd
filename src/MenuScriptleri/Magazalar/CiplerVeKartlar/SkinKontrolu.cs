/*
 * Hides the buy buttons for card looks the player already owns, checking the Ben player from
 * KullaniciBasarilari each time this object is enabled.
 */
using KullaniciTanimliScriptler;
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class SkinKontrolu : MonoBehaviour {
        protected Player Ben;

        public GameObject ScriptsObjesi;
        public GameObject KraliyetSatinAlButton;
        public GameObject SuratlarSatinAlButton;

        private void OnEnable() {
            Ben = ScriptsObjesi.GetComponent<KullaniciBasarilari>().Ben;
            SkinleriKontrolEt(Ben.SkinKraliyet, Ben.SkinSuratlar);
        }

        /// <summary>
        /// Only hides; an unowned look leaves its button in whatever state it had.
        /// </summary>
        public void SkinleriKontrolEt(bool skinKraliyet, bool skinSuratlar) {
            if (skinKraliyet) {
                KraliyetSatinAlButton.SetActive(false);
            }

            if (skinSuratlar) {
                SuratlarSatinAlButton.SetActive(false);
            }
        }
    }
}
