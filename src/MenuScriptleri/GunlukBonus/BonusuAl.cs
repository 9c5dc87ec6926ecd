/*
 * Claims the daily bonus on click: adds Cip and Tas through CipTasHandler, advances or clears the
 * streak flags, stores the claim time, schedules a reminder and hides its parent screen.
 */
using System;
using System.Globalization;
using Assets.SimpleAndroidNotifications;
using MenuScriptleri.Cip_Tas;
using UnityEngine;

namespace MenuScriptleri.GunlukBonus {
    public class BonusuAl : MonoBehaviour {
        public GameObject ScriptsObjesi;
        public int Cip;
        public int Tas;
        public string PlayerPrefKeyi;

        private void OnMouseUpAsButton() {
            var cipTasHandler = ScriptsObjesi.GetComponent<CipTasHandler>();
            cipTasHandler.CipVeTasGuncelle(Cip, Tas);

            // Claiming day 5 clears every flag, so the next qualifying start offers day 1.
            if (PlayerPrefKeyi == "BonusGun5") {
                PlayerPrefs.SetInt("BonusGun1", 0);
                PlayerPrefs.SetInt("BonusGun2", 0);
                PlayerPrefs.SetInt("BonusGun3", 0);
                PlayerPrefs.SetInt("BonusGun4", 0);
                PlayerPrefs.SetInt("BonusGun5", 0);
            }
            else {
                PlayerPrefs.SetInt(PlayerPrefKeyi, 1);
            }

            // Invariant culture so BonusKontrol can parse it back.
            PlayerPrefs.SetString("SonBonusTarihi", DateTime.Now.ToString(CultureInfo.InvariantCulture));
            BildirimYazdir();
            transform.parent.gameObject.SetActive(false);
        }

        private void BildirimYazdir() {
            // One day and one minute, just past the 23-hour threshold BonusKontrol checks.
            var time = new TimeSpan(1, 0, 1, 0);
            NotificationManager.SendWithAppIcon(time, "Drarilor Batak", "Günlük bonus hazır!", Color.red, NotificationIcon.Coin, false);
        }
    }
}
