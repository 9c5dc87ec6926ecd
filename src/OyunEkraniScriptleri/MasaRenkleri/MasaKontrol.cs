using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.MasaRenkleri
{
    /// <summary>
    /// Oyun içinde masaya tıkladığımızda masanın rengini değiştirmemizi sağlayan scriptler
    /// </summary>
    #region Masa renk butonu metotları

    public class YesilYap : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<MasaKontrol>().MasaninRenginiDegistir("yesil");
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    public class KirmiziYap : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<MasaKontrol>().MasaninRenginiDegistir("kirmizi");
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    public class MaviYap : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<MasaKontrol>().MasaninRenginiDegistir("mavi");
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    public class GriYap : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<MasaKontrol>().MasaninRenginiDegistir("gri");
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }

    public class MorYap : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<MasaKontrol>().MasaninRenginiDegistir("mor");
            gameObject.transform.parent.gameObject.SetActive(false);
        }
    }
    #endregion

    public class MasaKontrol : MonoBehaviour
    {
        #region Değişkenler
        //Masa, seçilen renge göre boyanacak
        public GameObject Masa;
        //Geniş ekranlar için text alanlarını kontrol edecek serit
        public GameObject Serit_16_9;
        public GameObject Serit_16_10;
        public GameObject Serit_4_3;
        public GameObject Serit_3_2;
        public GameObject Serit_5_3;
        //Hangi serit aktif
        protected byte AktifSerit;

        //Masanın alabileceği renk değerlerini barındırır.
        protected Color32 YesilMasaRengi = new Color32(0, 150, 66, 255);
        protected Color32 KirmiziMasaRengi = new Color32(150, 51, 51, 255);
        protected Color32 MaviMasaRengi = new Color32(0, 111, 171, 255);
        protected Color32 GriMasaRengi = new Color32(90, 90, 90, 255);
        protected Color32 MorMasaRengi = new Color32(113, 49, 141, 255);

        /// <summary>
        /// Renk butonlarının gönderdiği renk adlarıdır.
        /// </summary>
        protected const string Yesil = "yesil";
        protected const string Kirmizi = "kirmizi";
        protected const string Mavi = "mavi";
        protected const string Gri = "gri";
        protected const string Mor = "mor";
        #endregion

        void Awake()
        {
            //Oyun objeleri aktif olduğunda çalışacak
            SeridiBelirle();

            //Eğer daha önce masa rengi kaydedilmişse
            if (PlayerPrefs.HasKey("MasaRengi"))
            {
                //Kaydedilen masanın renk değerini al
                switch (PlayerPrefs.GetInt("MasaRengi"))
                {
                    #region Masa renkleri
                    case 1:
                        MasaninRenginiDegistir(Yesil);
                        break;

                    case 2:
                        MasaninRenginiDegistir(Kirmizi);
                        break;

                    case 3:
                        MasaninRenginiDegistir(Mavi);
                        break;

                    case 4:
                        MasaninRenginiDegistir(Gri);
                        break;

                    case 5:
                        MasaninRenginiDegistir(Mor);
                        break;
                    #endregion
                }
            }
            else
            {
                //eğer kaydedilmemiş ise yeşil yap
                MasaninRenginiDegistir(Yesil);
            }
        }

        private void SeridiBelirle()
        {
            //Ekranın boyutunu oranlayacak oran
            float oran = Camera.main.aspect;

            //Eğer ekranın oranı 1.7 den büyükse, yani 16/9
            if (Camera.main.aspect > 1.7f)
            {
                //16/9 serit aktif olsun.
                Serit_16_9.SetActive(true);

                //Kalan diğer şeritler destroy edilsin.
                Destroy(Serit_16_10);
                Destroy(Serit_4_3);
                Destroy(Serit_3_2);
                Destroy(Serit_5_3);

                //Aktif ekran şeridi kontrolünde kullanmak için kaydet
                AktifSerit = 1;
            }
            //Eğer ekranın oranı 1.7 den az ve 1.65'ten büyükse, yani 5/3
            else if (oran > 1.65f)
            {
                //5/3 serit aktif olsun.
                Serit_5_3.SetActive(true);

                //Kalan diğer şeritler destroy edilsin.
                Destroy(Serit_16_10);
                Destroy(Serit_4_3);
                Destroy(Serit_3_2);
                Destroy(Serit_16_9);

                //Aktif ekran şeridi kontrolünde kullanmak için kaydet
                AktifSerit = 2;
            }
            //Eğer ekranın boyutu daha küçükse ve 16/10'dan büyükse 16/10 şerit aktif olsun...
            else if (oran > 1.5f)
            {
                Serit_16_10.SetActive(true);

                //Kalan diğer şeritler destroy edilsin.
                Destroy(Serit_16_9);
                Destroy(Serit_4_3);
                Destroy(Serit_3_2);
                Destroy(Serit_5_3);

                //Aktif ekran şeridi kontrolünde kullanmak için kaydet
                AktifSerit = 3;
            }
            //Eğer ekranın boyutu daha küçükse ve 3/2'den büyükse 3/2 şerit aktif olsun...
            else if (oran > 1.4f)
            {
                Serit_3_2.SetActive(true);

                //Kalan diğer şeritler destroy edilsin.
                Destroy(Serit_16_10);
                Destroy(Serit_4_3);
                Destroy(Serit_16_9);
                Destroy(Serit_5_3);

                //Aktif ekran şeridi kontrolünde kullanmak için kaydet
                AktifSerit = 4;
            }
            //Eğer ekranın boyutu daha küçükse ve 4/3'ten büyükse 4/3 şerit aktif olsun...
            else if (oran > 1.3f)
            {
                Serit_4_3.SetActive(true);

                //Kalan diğer şeritler destroy edilsin.
                Destroy(Serit_16_10);
                Destroy(Serit_16_9);
                Destroy(Serit_3_2);
                Destroy(Serit_5_3);

                //Aktif ekran şeridi kontrolünde kullanmak için kaydet
                AktifSerit = 5;
            }
            else
            {
                Destroy(Serit_16_10);
                Destroy(Serit_16_9);
                Destroy(Serit_3_2);
                Destroy(Serit_5_3);
                Destroy(Serit_4_3);

                //Aktif ekran şeridi kontrolünde kullanmak için kaydet
                AktifSerit = 0;
            }
        }
        /// <summary>
        /// Belirlenen renk değerlerine göre masanın rengini değiştirir
        /// </summary>
        /// <param name="renk">Butonlar tarafından tetiklendiğinde, beliritlen renk değerini SpriteRenderer'a aktarır, yeni masa rengi kaydeder</param>
        public void MasaninRenginiDegistir(string renk)
        {
            switch (renk)
            {
                #region Masa renkleri
                case Yesil:

                    //Masa rengini PlayerPrefs'e kaydet
                    PlayerPrefs.SetInt("MasaRengi", 1);

                    //Masanın rengini değiştir.
                    Masa.GetComponent<SpriteRenderer>().color = YesilMasaRengi;
                    break;

                case Kirmizi:

                    //Masa rengini PlayerPrefs'e kaydet
                    PlayerPrefs.SetInt("MasaRengi", 2);

                    //Masanın rengini değiştir.
                    Masa.GetComponent<SpriteRenderer>().color = KirmiziMasaRengi;
                    break;

                case Mavi:

                    //Masa rengini PlayerPrefs'e kaydet
                    PlayerPrefs.SetInt("MasaRengi", 3);

                    //Masanın rengini değiştir.
                    Masa.GetComponent<SpriteRenderer>().color = MaviMasaRengi;
                    break;

                case Gri:

                    //Masa rengini PlayerPrefs'e kaydet
                    PlayerPrefs.SetInt("MasaRengi", 4);

                    //Masanın rengini değiştir.
                    Masa.GetComponent<SpriteRenderer>().color = GriMasaRengi;
                    break;

                case Mor:

                    //Masa rengini PlayerPrefs'e kaydet
                    PlayerPrefs.SetInt("MasaRengi", 5);

                    //Masanın rengini değiştir.
                    Masa.GetComponent<SpriteRenderer>().color = MorMasaRengi;
                    break;
                #endregion
            }

            //Eğer şerit aktif ise şeridin rengini değiştir...
            SeridinRenginiDegistir(renk);
        }
        /// <summary>
        /// Belirlenen renk değerlerine göre aktif şeridin rengini değiştirir
        /// </summary>
        private void SeridinRenginiDegistir(string renk)
        {
            Color32 renkDegeri = new Color32();
            switch (renk)
            {
                case Yesil:
                    renkDegeri = new Color32(2, 85, 41, 255);
                    break;

                case Kirmizi:
                    renkDegeri = new Color32(113, 22, 22, 255);
                    break;

                case Mavi:
                    renkDegeri = new Color32(1, 67, 126, 255);
                    break;

                case Gri:
                    renkDegeri = new Color32(72, 72, 72, 255);
                    break;

                case Mor:
                    renkDegeri = new Color32(90, 33, 103, 255);
                    break;
            }

            //Aktif şeridin rengini değiştir.
            switch (AktifSerit)
            {
                case 1:
                    Serit_16_9.GetComponent<Image>().color = renkDegeri;
                    break;

                case 2:
                    Serit_5_3.GetComponent<Image>().color = renkDegeri;
                    break;

                case 3:
                    Serit_16_10.GetComponent<Image>().color = renkDegeri;
                    break;

                case 4:
                    Serit_3_2.GetComponent<Image>().color = renkDegeri;
                    break;

                case 5:
                    Serit_4_3.GetComponent<Image>().color = renkDegeri;
                    break;
            }
        }
    }
}
