/*
 * Holds one friend's profile and stats, and when the friend object is clicked it builds a profile
 * window from ProfilPrefab under Canvas_Pencereler. Start has to run before any click, because the
 * click handler uses the two objects Start finds by name. Chips, game counts, win percentage and a
 * level badge picked through SeviyeHesapla.PuaniCevir go into prefab children found by fixed
 * index. The friends list screen is then hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;
using UnityEngine.UI;

namespace KullaniciTanimliScriptler
{
    public class Arkadas : MonoBehaviour
    {
        public GameObject ProfilPrefab;

        /// <summary>
        /// Both are found by name in Start, so objects with those names must exist in the scene at
        /// that moment.
        /// </summary>
        protected GameObject ArkadaslarEkrani;
        protected GameObject CanvasPencereler;

        public int Id { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public int Cip { get; set; }
        public int Tecrube { get; set; }
        public int ToplamOyun { get; set; }
        public int KazanilanOyun { get; set; }
        public int BatilanOyun { get; set; }
        public Sprite ProfilResmi { get; set; }

        /// <summary>
        /// Badge sprites for levels 1 to 10, matched to the strings "1" to "10" that
        /// SeviyeHesapla.PuaniCevir returns.
        /// </summary>
        public Sprite L1;
        public Sprite L2;
        public Sprite L3;
        public Sprite L4;
        public Sprite L5;
        public Sprite L6;
        public Sprite L7;
        public Sprite L8;
        public Sprite L9;
        public Sprite L10;

        // Use this for initialization
        void Start()
        {
            CanvasPencereler = GameObject.Find("Canvas_Pencereler");
            ArkadaslarEkrani = GameObject.Find("ArkadaslarEkrani");
        }
        /// <summary>
        /// Unity calls this when a mouse press and its release both land on this object's collider.
        /// </summary>
        void OnMouseUpAsButton()
        {
            GameObject go = Instantiate(ProfilPrefab, new Vector3(0, 0, 0), Quaternion.identity);
            // Passing false keeps the prefab's local layout inside the canvas rather than its
            // world position.
            go.transform.SetParent(CanvasPencereler.transform, false);

            // The child indices follow the prefab's hierarchy order, so reordering its children
            // changes which element each value lands in.
            go.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = ProfilResmi;
            go.transform.GetChild(4).GetComponent<Text>().text = AdSoyad;
            // The is-IS culture groups digits with dots, e.g. 1234567 is shown as 1.234.567.
            go.transform.GetChild(5).GetComponent<Text>().text = Cip.ToString("N0", new CultureInfo("is-IS"));
            go.transform.GetChild(6).GetComponent<Text>().text = ToplamOyun.ToString();
            go.transform.GetChild(10).GetComponent<Text>().text = KazanilanOyun.ToString();

            // Gives a percentage, e.g. 7 wins out of 20 games is 35.
            float toplamKazanmaOrani = ((float)KazanilanOyun / (float)ToplamOyun) * 100;
            // In float arithmetic 0/0 gives NaN, so the case with no games at all is shown as 0.
            if (KazanilanOyun == 0 && ToplamOyun == 0)
                toplamKazanmaOrani = 0;

            // N0 rounds to a whole number, e.g. 66.67 is shown as 67.
            go.transform.GetChild(7).GetComponent<Text>().text = string.Format("{0:N0}", toplamKazanmaOrani);
            go.transform.GetChild(9).GetComponent<Text>().text = BatilanOyun.ToString();

            var secilenSeviye = SeviyeHesapla.PuaniCevir(Tecrube);

            // Any value outside "1" to "10" leaves the prefab's own badge sprite in place.
            switch (secilenSeviye)
            {
                case "1":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L1;
                    break;
                case "2":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L2;
                    break;
                case "3":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L3;
                    break;
                case "4":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L4;
                    break;
                case "5":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L5;
                    break;
                case "6":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L6;
                    break;
                case "7":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L7;
                    break;
                case "8":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L8;
                    break;
                case "9":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L9;
                    break;
                case "10":
                    go.transform.GetChild(12).GetComponent<Image>().sprite = L10;
                    break;
                default:
                    break;
            }

            // In this friend view, child 11 stops taking clicks and is tinted a translucent grey.
            go.transform.GetChild(11).GetComponent<BoxCollider2D>().enabled = false;
            go.transform.GetChild(11).GetComponent<Image>().color = new Color32(219, 223, 223, 176);

            go.SetActive(true);

            // Hides the friends list while the profile window is open.
            ArkadaslarEkrani.SetActive(false);
        }
    }
}
