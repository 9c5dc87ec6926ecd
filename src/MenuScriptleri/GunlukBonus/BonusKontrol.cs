/*
 * Decides at scene start which day of a five-day login bonus streak to offer, using the
 * SonBonusTarihi and BonusGun1 to BonusGun5 PlayerPrefs keys. Start makes sure the keys exist,
 * measures the time since the last claim and picks a day from the highest BonusGun flag set to 1.
 * GunlukBonusuBelirle loads that day's reward into the BonusuAl on child 6 of BonusEkrani,
 * rewrites the flags and opens the screen 1.5 seconds later, while BonusuAl does the claiming and
 * stores the claim time.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.GunlukBonus {
    public class BonusKontrol : MonoBehaviour {
        /// <summary>
        /// Children 1 to 5 must hold one Image per day and child 6 the BonusuAl component, because
        /// those indices are hard-coded below.
        /// </summary>
        public GameObject BonusEkrani;

        private void Start() {
            // Must run before the reads below; a missing SonBonusTarihi becomes an empty string,
            // which marks a first launch.
            PlayerPrefleriSifirla();

            // Stays empty until a bonus is claimed, so every start before the first claim offers
            // day 1 again.
            if (PlayerPrefs.GetString("SonBonusTarihi") == string.Empty) {
                GunlukBonusuBelirle(1);
                Debug.Log("Oyuna ilk kez girildi.");
            }
            else {
                Debug.Log("Oyun önceden girilmiş son ödül toplanan tarihe bakılıyor.");
                // Invariant culture matches how BonusuAl writes the value; another format would
                // make Convert.ToDateTime throw and end Start here.
                var sonBonusTarihi = Convert.ToDateTime(PlayerPrefs.GetString("SonBonusTarihi"), CultureInfo.InvariantCulture);

                var gecenZaman = DateTime.Now - sonBonusTarihi;
                // Strictly between 23 and 48 hours continues the streak; 23 hours or less offers
                // nothing and keeps the screen closed. Example: 30 hours, BonusGun1 and BonusGun2
                // at 1, the rest 0, reaches the BonusGun2 check and offers day 3.
                if (gecenZaman.TotalHours > 23 && gecenZaman.TotalHours < 48) {
                    // Checked from the highest day down, so the first flag at 1 decides; BonusGun4
                    // or BonusGun5 both lead to day 5.
                    if (PlayerPrefs.GetInt("BonusGun5") == 1) {
                        GunlukBonusuBelirle(5);
                    }
                    else if (PlayerPrefs.GetInt("BonusGun4") == 1) {
                        GunlukBonusuBelirle(5);
                    }
                    else if (PlayerPrefs.GetInt("BonusGun3") == 1) {
                        GunlukBonusuBelirle(4);
                    }
                    else if (PlayerPrefs.GetInt("BonusGun2") == 1) {
                        GunlukBonusuBelirle(3);
                    }
                    else if (PlayerPrefs.GetInt("BonusGun1") == 1) {
                        GunlukBonusuBelirle(2);
                    }
                    else {
                        GunlukBonusuBelirle(1);
                    }
                }
                else if (gecenZaman.TotalHours > 47) {
                    GunlukBonusuBelirle(1);
                }
            }
        }

        /// <summary>
        /// For day kacinciGun (1 to 5), earlier flags become 1 and this and later ones 0, so day 3
        /// sets BonusGun1 and BonusGun2. A value outside 1 to 5 matches no case but still opens the
        /// screen.
        /// </summary>
        private void GunlukBonusuBelirle(byte kacinciGun) {
            var bonusuAl = BonusEkrani.transform.GetChild(6).gameObject.GetComponent<BonusuAl>();

            switch (kacinciGun) {
                case 1:
                    bonusuAl.Cip = 1000;
                    bonusuAl.Tas = 0;
                    // BonusuAl sets this key to 1 on claim, moving the streak forward on the next
                    // qualifying start.
                    bonusuAl.PlayerPrefKeyi = "BonusGun1";
                    BonusEkrani.transform.GetChild(1).GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("BonusGun1", 0);
                    PlayerPrefs.SetInt("BonusGun2", 0);
                    PlayerPrefs.SetInt("BonusGun3", 0);
                    PlayerPrefs.SetInt("BonusGun4", 0);
                    PlayerPrefs.SetInt("BonusGun5", 0);
                    break;
                case 2:
                    bonusuAl.Cip = 2000;
                    bonusuAl.Tas = 0;
                    bonusuAl.PlayerPrefKeyi = "BonusGun2";
                    BonusEkrani.transform.GetChild(2).GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("BonusGun1", 1);
                    PlayerPrefs.SetInt("BonusGun2", 0);
                    PlayerPrefs.SetInt("BonusGun3", 0);
                    PlayerPrefs.SetInt("BonusGun4", 0);
                    PlayerPrefs.SetInt("BonusGun5", 0);
                    break;
                case 3:
                    bonusuAl.Cip = 3000;
                    bonusuAl.Tas = 0;
                    bonusuAl.PlayerPrefKeyi = "BonusGun3";
                    BonusEkrani.transform.GetChild(3).GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("BonusGun1", 1);
                    PlayerPrefs.SetInt("BonusGun2", 1);
                    PlayerPrefs.SetInt("BonusGun3", 0);
                    PlayerPrefs.SetInt("BonusGun4", 0);
                    PlayerPrefs.SetInt("BonusGun5", 0);
                    break;
                case 4:
                    bonusuAl.Cip = 4000;
                    bonusuAl.Tas = 5;
                    bonusuAl.PlayerPrefKeyi = "BonusGun4";
                    BonusEkrani.transform.GetChild(4).GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("BonusGun1", 1);
                    PlayerPrefs.SetInt("BonusGun2", 1);
                    PlayerPrefs.SetInt("BonusGun3", 1);
                    PlayerPrefs.SetInt("BonusGun4", 0);
                    PlayerPrefs.SetInt("BonusGun5", 0);
                    break;
                case 5:
                    bonusuAl.Cip = 5000;
                    bonusuAl.Tas = 10;
                    bonusuAl.PlayerPrefKeyi = "BonusGun5";
                    BonusEkrani.transform.GetChild(5).GetComponent<Image>().enabled = true;
                    PlayerPrefs.SetInt("BonusGun1", 1);
                    PlayerPrefs.SetInt("BonusGun2", 1);
                    PlayerPrefs.SetInt("BonusGun3", 1);
                    PlayerPrefs.SetInt("BonusGun4", 1);
                    PlayerPrefs.SetInt("BonusGun5", 0);
                    break;
            }

            // Invoke looks the method up by this string, so renaming BonusEkraniAc alone stops the
            // screen opening.
            Invoke("BonusEkraniAc", 1.5f);
        }

        /// <summary>
        /// Creates only missing keys with defaults; existing values are left unchanged.
        /// </summary>
        private void PlayerPrefleriSifirla() {
            if (!PlayerPrefs.HasKey("SonBonusTarihi")) {
                PlayerPrefs.SetString("SonBonusTarihi", string.Empty);
            }

            if (!PlayerPrefs.HasKey("BonusGun1")) {
                PlayerPrefs.SetInt("BonusGun1", 0);
            }

            if (!PlayerPrefs.HasKey("BonusGun2")) {
                PlayerPrefs.SetInt("BonusGun2", 0);
            }

            if (!PlayerPrefs.HasKey("BonusGun3")) {
                PlayerPrefs.SetInt("BonusGun3", 0);
            }

            if (!PlayerPrefs.HasKey("BonusGun4")) {
                PlayerPrefs.SetInt("BonusGun4", 0);
            }

            if (!PlayerPrefs.HasKey("BonusGun5")) {
                PlayerPrefs.SetInt("BonusGun5", 0);
            }
        }

        private void BonusEkraniAc() {
            BonusEkrani.SetActive(true);
        }
    }
}
