/*
 * Opens or closes a profile popup when the left-hand seat is clicked. ProfilResimleri assigns
 * Oyuncu. A click closes any open popup, shows a warning for computer players, or builds a popup
 * under CanvasArkadaslik and fills in its picture, chips, game counts, win rate and level icon
 * from the GamePlayer.
 */
using KullaniciTanimliScriptler;
using OyunEkraniScriptleri.Arkadaslik;
using System.Globalization;
using LoadingScreenScriptleri;
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri
{
    public class SolOyuncuProfil : MonoBehaviour
    {
        public GameObject ProfilPrefab;
        public KullaniciTanimliScriptler.GamePlayer Oyuncu;
        /// <summary>
        /// Found by name in Start, so an object named CanvasArkadaslik must exist in the scene.
        /// </summary>
        protected GameObject CanvasArkadaslik;
        public Sprite BuyukMisafirResmi, L1, L2, L3, L4, L5, L6, L7, L8, L9, L10;
        public GameObject BilgiMesaji;

        void Start()
        {
            CanvasArkadaslik = GameObject.Find("CanvasArkadaslik");
        }

        void OnMouseUpAsButton()
        {
            // Any open popup, whichever seat opened it, is closed instead, so a second click acts
            // as a close.
            if (GameObject.Find("ProfilEkrani(Clone)"))
            {
                Destroy(GameObject.Find("ProfilEkrani(Clone)"));
                return;
            }

            if (Oyuncu != null && Oyuncu.IsYapayZeka)
            {
                // The first child of BilgiMesaji is the text shown in red; BilgiMesajiKapat hides
                // it later.
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Bilgisayarların profili yok";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
                return;
            }

            // Empty seats and players with an empty name open nothing.
            if (Oyuncu == null || Oyuncu.AdSoyad == string.Empty)
            {
                return;
            }
            // With no parent at creation the world position doubles as the local one, and
            // SetParent with false keeps it, so the popup lands at (150, 75) in the canvas;
            // SetAsLastSibling puts it on top of its siblings.
            GameObject ProfilEkrani = Instantiate(ProfilPrefab, new Vector3(150, 75, 0), Quaternion.identity);
            ProfilEkrani.SetActive(true);
            ProfilEkrani.transform.SetParent(CanvasArkadaslik.transform, false);
            ProfilEkrani.transform.SetAsLastSibling();
            // Players with fuid "0" got no downloaded picture in ProfilResimleri, so the large
            // guest image is used.
            if (Oyuncu.Fuid != "0")
            {
                ProfilEkrani.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = Oyuncu.ProfilResmi;
            }
            else
            {
                ProfilEkrani.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = BuyukMisafirResmi;
            }
            ProfilEkrani.GetComponent<OyuncuFuid>().Fuid = Oyuncu.Fuid;
            ProfilEkrani.GetComponent<OyuncuFuid>().Id = Oyuncu.OyuncuId;
            ProfilEkrani.transform.GetChild(4).GetComponent<Text>().text = Oyuncu.AdSoyad;
            // N0 with is-IS uses dots between thousands, so 2500000 shows as 2.500.000.
            ProfilEkrani.transform.GetChild(5).GetComponent<Text>().text = Oyuncu.Cip.ToString("N0", new CultureInfo("is-IS"));
            ProfilEkrani.transform.GetChild(6).GetComponent<Text>().text = Oyuncu.ToplamOyun.ToString();
            ProfilEkrani.transform.GetChild(10).GetComponent<Text>().text = Oyuncu.KazanilanOyun.ToString();
            // Percentage of games won: 7 wins of 20 games gives 35. When both counts are zero the
            // 0/0 gives NaN, so it is set to 0, and N0 below shows it as a whole number.
            float Yuzde = (float)Oyuncu.KazanilanOyun / (float)Oyuncu.ToplamOyun * 100;
            if (Oyuncu.KazanilanOyun == 0 && Oyuncu.ToplamOyun == 0)
            {
                Yuzde = 0;
            }
            ProfilEkrani.transform.GetChild(7).GetComponent<Text>().text = string.Format("{0:N0}", Yuzde);
            ProfilEkrani.transform.GetChild(9).GetComponent<Text>().text = Oyuncu.BatilanOyun.ToString();
            // If PuaniCevir returns anything but "1" to "10", the prefab's level icon stays as it
            // is.
            switch (SeviyeHesapla.PuaniCevir(Oyuncu.Tecrube))
            {
                case "1":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L1;
                    break;
                case "2":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L2;
                    break;
                case "3":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L3;
                    break;
                case "4":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L4;
                    break;
                case "5":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L5;
                    break;
                case "6":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L6;
                    break;
                case "7":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L7;
                    break;
                case "8":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L8;
                    break;
                case "9":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L9;
                    break;
                case "10":
                    ProfilEkrani.transform.GetChild(12).GetComponent<Image>().sprite = L10;
                    break;

            }
        }
    }
}
