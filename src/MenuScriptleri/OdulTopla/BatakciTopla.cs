using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using MenuScriptleri.Cip_Tas;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

namespace MenuScriptleri.OdulTopla
{
    public class BatakciTopla : MonoBehaviour
    {
        private const string UrlOe = "https://www.game-server.example/GuncelleBasari.aspx";
        //İnternet sayfamızın linki.
        protected Player Ben;
        //Kendimize tanımlı değişken.
        public GameObject BasarilarEkrani;
        //Açılacak menü objemiz
        public GameObject HataEkrani;
        //Hata ekranı objemiz
        public GameObject ScriptsObjesi;
        //Scriptlerimizin bulunduğu objemiz
        protected int EklenecekTas;

        private void OnMouseUpAsButton()
        {
            //Fare uygulamaya bastığı an
            Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;
            //Kullanıcı bilgileri scriptimizi getirme
            if (!Ben.B_OK_IlkOdul)
            //Eğer ilk ödülü almamışsak
            {
                if (!Ben.isMisafir)
                //Eğer ödülü alan kullanıcı misafir değilse
                {
                    string kriptolu = "okilk*" + Ben.Id + "*" + Ben.Fuid;
                    //Kriptolanacak değişkeni tanımladım
                    string kriptolanmis = Sifreleme.EncryptRijndael(kriptolu);
                    //Değişkeni kriptoladım
                    WWWForm veriFormu = new WWWForm();
                    //Internet üzerinden post ederken kullanacağım değişkeni oluşturdum
                    veriFormu.AddField("a", kriptolanmis);
                    //Kriptolanan ve HTTP Post ile göndereceğim değişkenimi Veri formuna "a" ile ekledim
                    WWW www = new WWW(UrlOe, veriFormu);
                    //Günceleme sayfamızın linki ve kriptolanmış veriformunu gönderdim
                    StartCoroutine(WaitForRequest(www));
                    //Beklemeye başla.
                }
                else
                //Eğer kullanıcı misafirse
                {
                    PlayerPrefs.SetString("MBOK_IlkOdul", "true");
                    //Playerprefs ile alması gereken ödülü yolluyoruz
                    ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(20);
                    //Scriptimiz üzerinden ödül güncelleme methodunu çağırarak ödülü alıyoruz
                }

                EklenecekTas = 20;
                //Eklenecek taş sayısı 20
            }
            else if (Ben.B_OK_IlkOdul)
            //Eğer ilk ödülü almışsak ve aynı operasyonlar
            {
                if (!Ben.B_OK_IkinciOdul)
                {
                    if (!Ben.isMisafir)
                    {
                        string kriptolu = "okikinci*" + Ben.Id + "*" + Ben.Fuid;
                        string kriptolanmis = Sifreleme.EncryptRijndael(kriptolu);
                        WWWForm veriFormu = new WWWForm();
                        veriFormu.AddField("a", kriptolanmis);
                        WWW www = new WWW(UrlOe, veriFormu);
                        StartCoroutine(WaitForRequest(www));
                    }
                    else
                    {
                        PlayerPrefs.SetString("MBOK_IkinciOdul", "true");
                        ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(50);
                    }

                    EklenecekTas = 50;
                }
                else if (!Ben.B_OK_UcuncuOdul)
                {
                    if (!Ben.isMisafir)
                    {
                        string kriptolu = "okucuncu*" + Ben.Id + "*" + Ben.Fuid;
                        string kriptolanmis = Sifreleme.EncryptRijndael(kriptolu);
                        WWWForm veriFormu = new WWWForm();
                        veriFormu.AddField("a", kriptolanmis);
                        WWW www = new WWW(UrlOe, veriFormu);
                        StartCoroutine(WaitForRequest(www));
                    }
                    else
                    {
                        PlayerPrefs.SetString("MBOK_UcuncuOdul", "true");
                        ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(100);
                    }

                    EklenecekTas = 100;
                }
                else
                {
                    Debug.Log("oyuncunun üç ödülüde almış gözüküyor, hata oluştu.");
                    //Eğer 3 ödülüde almışsa konsola mesaj yazıyoruz ve diğer menüyü açmıyoruz
                }
            }
        }

        IEnumerator WaitForRequest(WWW www)
        {
            yield return www;
            //İnternetten dönen sonuca göre
            // check for errors
            if (www.error != null)
            {
                //Eğer hata varsa hata mesajını ver
                HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
            }
            else
            {
                switch (Sifreleme.DecryptRijndael(www.text))
                //Eğer bir hata yoksa cevabı kriptolu açıyoruz ve sonuna göre işlem yapıyoruz.
                {
                    case "hata":
                        HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
                        //Cevap hatayla dönmüşse hata biltdirtiyoruz
                        break;
                    case "desifre hatasi":
                        HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
                        //Eğer cevap desifre hatası şeklinde dönmüşse hata bildiriyoruz
                        break;
                    case "başarılı":
                        ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(EklenecekTas);
                        //Eğer başarılı dönmüşse ödülü ekliyoruz
                        gameObject.SetActive(false);
                        //Menüyü kapatıyoruz.
                        break;
                }
            }
        }


        void HataOlustu(string mesaj)
        {
            HataEkrani.transform.GetChild(4).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
            BasarilarEkrani.SetActive(false);
        }
    }
}
