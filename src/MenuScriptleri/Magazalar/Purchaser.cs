using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using LoadingScreenScriptleri;
using MenuScriptleri.Cip_Tas;

namespace MenuScriptleri.Magazalar
{
    public class Purchaser : MonoBehaviour, IStoreListener
    //Ana Satın Alma classımız
    {
        //Classımızda kullanacağımız değişkenleri ve tanımlayıcı kodlarımızı oluşturuyoruz.
        protected static IStoreController MyStoreController;
        protected static IExtensionProvider MyStoreExtensionProvider;

        protected static string TasPaket1Id = "com.drarilor.lavynbatak.tas1";
        //Taş 1 in Unity content üzerindeki Product ID si
        protected static string TasPaket2Id = "com.drarilor.lavynbatak.tas2";
        //Taş 2 in Unity content üzerindeki Product ID si
        protected static string TasPaket3Id = "com.drarilor.lavynbatak.tas3";
        //Taş 3 in Unity content üzerindeki Product ID si
        protected static string TasPaket4Id = "com.drarilor.lavynbatak.tas4";
        //Taş 4 in Unity content üzerindeki Product ID si
        protected static string TasPaket5Id = "com.drarilor.lavynbatak.tas5";
        //Taş 5 in Unity content üzerindeki Product ID si
        protected static string TasPaket6Id = "com.drarilor.lavynbatak.tas6";
        //Taş 6 nın Unity content üzerindeki Product ID si

        private const Int32 Paket1TasSayisi = 220;
        //Paket 1 in ödülü
        private const Int32 Paket2TasSayisi = 650;
        //Paket 2 nin ödülü
        private const Int32 Paket3TasSayisi = 1400;
        //Paket 3 ün ödülü
        private const Int32 Paket4TasSayisi = 3200;
        //Paket 4 ün ödülü
        private const Int32 Paket5TasSayisi = 6800;
        //Paket 5 in ödülü
        private const Int32 Paket6TasSayisi = 15000;
        //Paket 6 nın ödülü

        protected GameObject KullaniciBilgileriObjesi;
        //Kullanıcı bilgileri objemiz
        public GameObject BilgiMesaji;
        //Açıklama mesajı objemiz
        public GameObject MarketEkrani;
        //Market menüsünüzdeki ekranımız
        public GameObject MarketButtonX2Resmi;
        //Marketteki +2x resmi
        public GameObject TaslarSekmesiX2Resmi;
        //Taslar sekmesindeki +2x resmi
        public GameObject X2BilgilendirmeEkrani;
        //Satın alırken çıkan +2x bilgilendirme ekranı

        public Text BilgiMesajiText;
        //Mesajımızın aktarılacağı text
        void Start()
        {
            //Ana konfigürasyon
            KullaniciBilgileriObjesi = GameObject.Find("KullaniciBilgileri");
            Invoke("InitializePurchasing", 1.5f);
            KampanyaGecerliMi(!KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Basarilar.IlkAlisveris);
            //Singleton objemiz olan Kullanıcı bilgileri üzerinden kullanıcı bilgilerini çekiyoruz ve ilk satın alma kontrolünü yapıyoruz.
        }

        void KampanyaGecerliMi(bool kontrol)
        {
            //İlk alışverişte +2x olan bi kampanya olduğu için bu method içerisinde kontrol ediyoruz eğer ilk alışverişi tamamlamışsa +2X reklamları kaldırıyoruz
            MarketButtonX2Resmi.SetActive(kontrol);
            TaslarSekmesiX2Resmi.SetActive(kontrol);
            X2BilgilendirmeEkrani.SetActive(kontrol);
        }

        void InitializePurchasing()
        //Start içerisindeki ana satın alma methodu
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule
                .Instance());
            //Butonlarımız Unity in sevdiği stilde olması için InAppPurchase olarak bulunmaktadır ve ana konfigürasyonları yapıyoruz
            builder.AddProduct(TasPaket1Id, ProductType.Consumable);
            //Taş 1 in product builderde eklenmesi
            builder.AddProduct(TasPaket2Id, ProductType.Consumable);
            //Taş 2 nin product builderde eklenmesi
            builder.AddProduct(TasPaket3Id, ProductType.Consumable);
            //Taş 3 ün product builderde eklenmesi
            builder.AddProduct(TasPaket4Id, ProductType.Consumable);
            //Taş 4 ün product builderde eklenmesi
            builder.AddProduct(TasPaket5Id, ProductType.Consumable);
            //Taş 5 in product builderde eklenmesi
            builder.AddProduct(TasPaket6Id, ProductType.Consumable);
            //Taş 6 nın product builderde eklenmesi

            UnityPurchasing.Initialize(this, builder);
            //Satın alma işleminin diğer scriptle bağlantısı
        }

        bool IsInitialized()
        //Builderdeki elementlerin initialize edilip edilmediğini kontrol edildiği method
        {
            return MyStoreController != null && MyStoreExtensionProvider != null;
        }

        public void BuyProduct(byte urunNo)
        //Markette ki butonlarımızın hangi ürünü temsil ettiğini kontrol ettiğimiz method
        {
            switch (urunNo)
            //Butonlarımız ürünlerimiz gibi numaralı yapıda olduğu için switch kullandım
            {
                case 1:
                    BuyProductId(TasPaket1Id);
                    //Eğer satın alma işlemi Taş 1 paketiyse taş 1 için butonun ürün iSSi ile 
                    //satın alma işlemini başlat.
                    break;
                case 2:
                    BuyProductId(TasPaket2Id);
                    //Eğer satın alma işlemi Taş 2 paketiyse taş 2 için butonun ürün iSSi ile 
                    //satın alma işlemini başlat.
                    break;
                case 3:
                    BuyProductId(TasPaket3Id);
                    //Eğer satın alma işlemi Taş 3 paketiyse taş 3 için butonun ürün iSSi ile 
                    //satın alma işlemini başlat.
                    break;
                case 4:
                    BuyProductId(TasPaket4Id);
                    //Eğer satın alma işlemi Taş 4 paketiyse taş 4 için butonun ürün iSSi ile 
                    //satın alma işlemini başlat.
                    break;
                case 5:
                    BuyProductId(TasPaket5Id);
                    //Eğer satın alma işlemi Taş 5 paketiyse taş 5 için butonun ürün iSSi ile 
                    //satın alma işlemini başlat.
                    break;
                case 6:
                    BuyProductId(TasPaket6Id);
                    //Eğer satın alma işlemi Taş 6 paketiyse taş 6 için butonun ürün iSSi ile 
                    //satın alma işlemini başlat.
                    break;
            }
        }


        void BuyProductId(string productId)
        //Satın alma işleminizin gerçekleştiği method
        {
            if (IsInitialized())
            //Bir önceki methodda kontrol ettiğimiz initialize edilme işlemi
            {
                Product product = MyStoreController.products.WithID(productId);
                //Satın aldığımız productun anlaması için Product değişkenimize builderdaki ürünlerimizi atıyoruz
                if (product != null && product.availableToPurchase)
                //Eğer butonun belirttiği product nesnenize geçmişse eğer ve nesne available to purchase sadece consumable nesneleri döndürülüyorsa
                    //Paket ile uyuşan ürün hedefli olarak döndürülmüştür.
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    //Konsola satın aldığımız ürünün id sini yazdırıyor.
                    MyStoreController.InitiatePurchase(product);
                    //Eğer her şey yolunda gittiyse ve ürün geçerli satın alma işlemini başlatıyoruz
                }
                else
                {
                    Debug.Log(
                        "BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                    //Eğer ürün geçersizse konsola ürünün sırasıyla bulunamadığını veya Satın alma işlemi için kullanılamaz olduğunu yazarıyoruz
                }
            }
            else
            {
                Debug.Log("BuyProductID FAILED. Unity Purchasing Not initialized.");
                //Eğer Initial methodu yoksa konsola başlatma işleminin başarılı olmadığı sebebiyle ürün alımının başarısız olduğunu
                    //yazıyoruz ve başlatma metodunu tekrarda çalıştırıyoruz
                InitializePurchasing();
            }
        }

        void SiftahBasarisiKontrolEt()
        //Aldığımız ürün sonrasında karakterin siftah başarısını kaydetme methodu
        {
            //Eğer kullanıcı üyeyse Playerprefs üzerinden siftah başarısını kaydediyorum
            if (!KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben.isMisafir)
            {
                PlayerPrefs.SetString("PlayerIlkAlisveris", "true");
            }
            else
            //Eğer kullanıcı misafirse Misafir hesap için kaydetme
            {
                PlayerPrefs.SetString("MHIlkAlisveris", "true");
            }
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        //Alıcı aygıt tarafından ürünleri aldığım method
        {
            Debug.Log("Unity Purchasing is Initialized successfully");
            //başlatmanın başarılı olduğunu konsola bildiriyorum başlatmanın geçmiş olması ürünleri elime getirdiğimi gösteriyor.
            MyStoreController = controller;
            MyStoreExtensionProvider = extensions;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        //Eğer ürün getirme işlemi başarısız olursa konsola ürün getirme işleminin başarısız olduğunu
        {
            Debug.Log("Unity Purchasing Initialized Failed - Reason : " + error);
            //Ne sebepten dolayı başarısız olduğunu bildiren konsol mesajı geçiyorum.
        }

        public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
        //Satın alma işlemi başarısız olursa
        {
            Debug.Log(i.definition.storeSpecificId + " ürün alımında hata meydana geldi. Hata : " + p);
            //Hangi ürünümüzün başarısız olduğunu hatanın sebebiyle geçiyoruz.
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            //Satın alma işlemi başarılı olursa
            CipTasHandler scriptler = GetComponent<CipTasHandler>();
            //Oyuncumuzun CipTasHandler scriptini referans alıyoruz.

            Int32 eklenecekTasSayisi = 0;
            //Eklenmesi gereken taş sayısı değişkenimzi oluşturuyoruz

            if (String.Equals(args.purchasedProduct.definition.id, TasPaket1Id, StringComparison.Ordinal))
            //Eğer satın aldığımız ürünü birinci ürün ile uyuşuyorsa
            {
                eklenecekTasSayisi = Paket1TasSayisi;
                //Eklenecek taş sayimiz birinci ürünün ödülü olacak
            }
            else if (String.Equals(args.purchasedProduct.definition.id, TasPaket2Id, StringComparison.Ordinal))
            {
                //Eğer satın aldığımız ürünü ikinci ürün ile uyuşuyorsa
                eklenecekTasSayisi = Paket2TasSayisi;
                //Eklenecek taş sayimiz ikinci ürünün ödülü olacak
                
            }
            else if (String.Equals(args.purchasedProduct.definition.id, TasPaket3Id, StringComparison.Ordinal))
            //Eğer satın aldığımız ürünü üçüncü ürün ile uyuşuyorsa
            {
                eklenecekTasSayisi = Paket3TasSayisi;
                //Eklenecek taş sayimiz üçüncü ürünün ödülü olacak
                
            }
            else if (String.Equals(args.purchasedProduct.definition.id, TasPaket4Id, StringComparison.Ordinal))
            //Eğer satın aldığımız ürünü dördüncü ürün ile uyuşuyorsa
            {
                eklenecekTasSayisi = Paket4TasSayisi;
                //Eklenecek taş sayimiz dördüncü ürünün ödülü olacak
                
            }
            else if (String.Equals(args.purchasedProduct.definition.id, TasPaket5Id, StringComparison.Ordinal))
            //Eğer satın aldığımız ürünü beşinci ürün ile uyuşuyorsa
            {
                eklenecekTasSayisi = Paket5TasSayisi;
                //Eklenecek taş sayimiz beşinci ürünün ödülü olacak
                
            }
            else if (String.Equals(args.purchasedProduct.definition.id, TasPaket6Id, StringComparison.Ordinal))
            //Eğer satın aldığımız ürünü altıncı ürün ile uyuşuyorsa
            {
                eklenecekTasSayisi = Paket6TasSayisi;
                //Eklenecek taş sayimiz altıncı ürünün ödülü olacak
            }
            else
            {
                Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'",
                    args.purchasedProduct.definition.id));
                //Eğer hiçbir ürün uyuşmadıysa konsola hangi ürünün uyuşmadığını bildiren mesaj gönderiyoruz.
            }

            SiftahBasarisiKontrolEt();
            //Siftah başarısı kontrolü yapıyoruz.
            
            
            if (!KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Basarilar.IlkAlisveris)
            //Eğer belirlediğimiz komponentin siftah başarısı true dönmüyorsa 
            {
                Debug.Log(KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Basarilar.IlkAlisveris);
                //Konsola siftah başarısının durumunu geçirdim her şeyden emin olmak için
                eklenecekTasSayisi *= 2;
                //Eklenecek taş sayımız 2 katına çıkıyor.
            }

            KampanyaGecerliMi(false);
            //Method çağırıyorum bu method siftah kırılmışsa +2x resimlerinin göstermesini kapnıyor.
            
            scriptler.TasGuncelle(eklenecekTasSayisi);
            //Satın aldığımız paketin hangisi olduğunu bulup ona göre bahşettiğimiz
                //taş tutarının taş listemizi artırıyoruz
            
            return (PurchaseProcessingResult.Complete); 
        }
    }
}
