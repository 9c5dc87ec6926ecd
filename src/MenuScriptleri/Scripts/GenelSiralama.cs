/*
 * Fetches the overall leaderboard and fills a scroll list with one row per player. Start reads the
 * local player from the KullaniciBilgileri object and posts an encrypted request. The coroutine
 * decrypts the reply and parses its Oyuncular array into Oyuncu objects. It then creates one row
 * per entry in the order received, so a player's rank is their position plus one. Each row gets
 * chips, a medal for the top three, a level badge, a name and the rank, and the local player's row
 * is highlighted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using UnityEngine.UI;
using LitJson;
using System.Globalization;

namespace MenuScriptleri.Scripts
{
    /// <summary>
    /// One leaderboard entry; LitJson maps each element of Oyuncular onto these properties by name.
    /// </summary>
    public class Oyuncu
    {
        public int Id { get; set; }
        public string AdSoyad { get; set; }
        public int Tecrube { get; set; }
        public int Cip { get; set; }
    }

    public class GenelSiralama : MonoBehaviour
    {
        /// <summary>
        /// Holds players in server order; each row's rank comes from its index here.
        /// </summary>
        protected List<Oyuncu> OyuncularListesi = new List<Oyuncu>();
        protected Oyuncu GeciciOyuncu;
        public GameObject SiralamaPrefab;
        public GameObject ContentPanel;
        public GameObject HataEkrani;
        protected Player Ben;

        public Sprite KoyuSari;
        public Sprite Altin;
        public Sprite Gumus;
        public Sprite Bronz;
        public Sprite Yesil;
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

        const string UrlOe = "https://www.gameserver.example/GenelSiralama.aspx";

        void Start()
        {
            Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;
            GenelSiralamayiAl();
        }

        void GenelSiralamayiAl()
        {
            // The request carries only a fixed command word, encrypted and posted as form field a.
            string haber = "genelsiralama";
            string sifreliVeri = Sifreleme.EncryptRijndael(haber);

            WWWForm form = new WWWForm();
            form.AddField("a", sifreliVeri);
            WWW istek = new WWW(UrlOe, form);
            StartCoroutine(SonucuBekle(istek));
        }

        IEnumerator SonucuBekle(WWW www)
        {
            yield return www;
            if (www.error == null)
            {
                string cevap = Sifreleme.DecryptRijndael(www.text);
                switch (cevap)
                {
                    // This literal reply and transport errors both just show the error screen,
                    // without a message.
                    case "desifre hatasi":
                        HataEkrani.SetActive(true);
                        break;
                    default://değilse
                        JsonData Siralamalar = JsonMapper.ToObject(cevap);

                        for (int i = 0; i < Siralamalar["Oyuncular"].Count; i++)
                        {
                            // Each element is turned back into JSON text so the typed ToObject
                            // call can map it into an Oyuncu.
                            GeciciOyuncu = JsonMapper.ToObject<Oyuncu>(Siralamalar["Oyuncular"][i].ToJson());
                            OyuncularListesi.Add(GeciciOyuncu);
                        }

                        // Starts at 1 and advances once per row, so ranks follow list order.
                        int OyuncuSira = 1;
                        for (int i = 0; i < OyuncularListesi.Count; i++)
                        {
                            Oyuncu GuncelOyuncu = OyuncularListesi[i];
                            GameObject Siralama;
                            Siralama = Instantiate(SiralamaPrefab, new Vector2(0, 0), Quaternion.identity);
                            // Chips are formatted with no decimals and Icelandic grouping, which
                            // uses dots: 1234567 becomes 1.234.567.
                            Siralama.transform.GetChild(4).GetComponent<Text>().text = (GuncelOyuncu.Cip).ToString("N0", new CultureInfo("is-IS"));
                            // Ranks 1 to 3 get gold, silver and bronze icons on child 1; from rank
                            // 4 on, that icon is disabled.
                            if (OyuncuSira == 1)
                            {
                                Siralama.transform.GetChild(1).GetComponent<Image>().sprite = Altin;
                            }
                            else if (OyuncuSira == 2)
                            {
                                Siralama.transform.GetChild(1).GetComponent<Image>().sprite = Gumus;
                            }
                            else if (OyuncuSira == 3)
                            {
                                Siralama.transform.GetChild(1).GetComponent<Image>().sprite = Bronz;
                            }
                            else
                            {
                                Siralama.transform.GetChild(1).GetComponent<Image>().enabled = false;
                            }
                            // Odd ranks get the dark yellow background and even ranks keep the
                            // prefab's background, giving stripes; for example, ranks 1, 3 and 5
                            // are dark yellow.
                            if ((OyuncuSira % 2) == 1)
                            {
                                Siralama.transform.GetChild(0).GetComponent<Image>().sprite = KoyuSari;
                            }
                            // This check comes after the stripe, so the local player's row is
                            // green whatever its rank.
                            if (GuncelOyuncu.Id == Ben.Id)
                            {
                                Siralama.transform.GetChild(0).GetComponent<Image>().sprite = Yesil;
                            }
                            // Only the strings "1" through "10" pick a badge; any other level
                            // string leaves the prefab's sprite on child 3.
                            switch (SeviyeHesapla.PuaniCevir(GuncelOyuncu.Tecrube))
                            {
                                case "1":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L1;
                                    break;
                                case "2":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L2;
                                    break;
                                case "3":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L3;
                                    break;
                                case "4":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L4;
                                    break;
                                case "5":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L5;
                                    break;
                                case "6":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L6;
                                    break;
                                case "7":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L7;
                                    break;
                                case "8":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L8;
                                    break;
                                case "9":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L9;
                                    break;
                                case "10":
                                    Siralama.transform.GetChild(3).GetComponent<Image>().sprite = L10;
                                    break;

                            }
                            Siralama.transform.GetChild(5).GetComponent<Text>().text = IsimKisaltma.ToKisalt(GuncelOyuncu.AdSoyad, 15);
                            Siralama.transform.GetChild(6).GetComponent<Text>().text = OyuncuSira + ".";
                            OyuncuSira++;
                            // Passing false as worldPositionStays keeps the prefab's local layout
                            // inside the panel rather than the origin it was created at.
                            Siralama.transform.SetParent(ContentPanel.transform, false);
                            // The collider is set to fixed values after parenting, replacing the
                            // prefab's own offset and size.
                            Siralama.GetComponent<BoxCollider2D>().offset = new Vector2(-0.06728363f, -0.08966064f);
                            Siralama.GetComponent<BoxCollider2D>().size = new Vector2(464.6467f, 36.67906f);
                        }
                        break;
                }
            }
            else
            {
                HataEkrani.SetActive(true);
            }

        }
    }
}
