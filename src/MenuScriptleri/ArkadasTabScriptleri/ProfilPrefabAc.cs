/*
 * Holds one friend's stats and picture, set from outside through its properties, and on click
 * swaps the friends tab for a new profile window filled from them. Start finds the tab and the
 * window canvas by name, and the click handler needs both to have been found.
 */
using UnityEngine;
using UnityEngine.UI;
using KullaniciTanimliScriptler;
using UnityEngine.Analytics;
using System.Globalization;

namespace MenuScriptleri.ArkadasTabScriptleri
{
    public class ProfilPrefabAc : MonoBehaviour
    {
        public GameObject ProfilPrefab;
        /// <summary>
        /// Found by name in Start; GameObject.Find returns null when no active object has that
        /// name.
        /// </summary>
        protected GameObject CanvasPencereler;
        protected GameObject ArkadaslarTab;
        public int Id { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public int Cip { get; set; }
        public int Tecrube { get; set; }
        public int ToplamOyun { get; set; }
        public int KazanilanOyun { get; set; }
        public int BatilanOyun { get; set; }
        public Sprite ProfilResmi { get; set; }
        // Start is called before the first frame update
        void Start()
        {
            ArkadaslarTab = GameObject.Find("ArkadaslarEkrani");
            CanvasPencereler = GameObject.Find("Canvas_Pencereler");
        }
        private void OnMouseUpAsButton()
        {
            ArkadaslarTab.SetActive(false);
            GameObject profilEkrani = Instantiate(ProfilPrefab, new Vector3(0, 0, 0), Quaternion.identity);
            profilEkrani.SetActive(true);
            // Passing false keeps the prefab's local layout under the canvas instead of its world
            // position.
            profilEkrani.transform.SetParent(CanvasPencereler.transform, false);
            // Destroy takes effect at the end of the frame, so this method keeps running and can
            // still read its own properties below.
            Destroy(transform.parent.gameObject);
            profilEkrani.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = ProfilResmi;
            profilEkrani.transform.GetChild(4).GetComponent<Text>().text = AdSoyad;
            // Group separators follow the is-IS culture, so 1234567 shows as "1.234.567".
            profilEkrani.transform.GetChild(5).GetComponent<Text>().text = Cip.ToString("N0", new CultureInfo("is-IS"));
            profilEkrani.transform.GetChild(6).GetComponent<Text>().text = ToplamOyun.ToString();
            profilEkrani.transform.GetChild(10).GetComponent<Text>().text = KazanilanOyun.ToString();
            // For 7 wins in 9 games this gives 77.77..., shown as "78"; with 0 of 0 the division
            // yields NaN, which the next check replaces with 0.
            float oran = (float)KazanilanOyun / ToplamOyun * 100;
            if (KazanilanOyun == 0 && ToplamOyun == 0)
            {
                oran = 0;
            }
            profilEkrani.transform.GetChild(7).GetComponent<Text>().text = string.Format("{0:N0}", (oran));
            profilEkrani.transform.GetChild(9).GetComponent<Text>().text = BatilanOyun.ToString();
            profilEkrani.transform.GetChild(11).GetComponent<Text>().text = SeviyeHesapla.PuaniCevir(Tecrube);
            // Child 12 is made unclickable and greyed out on this window.
            profilEkrani.transform.GetChild(12).GetComponent<BoxCollider2D>().enabled = false;
            profilEkrani.transform.GetChild(12).gameObject.GetComponent<Image>().color = new Color32(219, 223, 223, 176);
        }
    }
}
