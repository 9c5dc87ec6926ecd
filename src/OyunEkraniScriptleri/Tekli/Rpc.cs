namespace OyunEkraniScriptleri.Tekli
{
    using System.Collections;
    using System.Collections.Generic;
    using KullaniciTanimliScriptler;
    using Photon;
    using UnityEngine;
    using UnityEngine.UI;

    public class Rpc : PunBehaviour
    {
        #region ÖzellikVeMetodlar
 
        // Tüm oyuncular masadayken bu oyundaki ihaleyi kazanan oyuncu
        protected byte IhaleKazananOyuncu;

        // Bu el oynanacak koz büyülüğü. Yerden alınan ihale üzerinden belirlenir
        internal string Koz;

        public GameObject Orta;

        // Hata olursa gösterilecek panel
        public GameObject HataEkrani;

        // Dağıtıma başlanıp başlanmadığı bilgisi
        protected bool DagitimBasladi;

        // İşlem biterse oyuncu oyundan çıkabilir olur
        public bool OyundanCikisSerbest;

        // Oyunda kaç tane insan oyuncu var (yz yok). Oyuncu düşerse bunu -1 yapıyoruz.
        internal int GercekOyuncuSayisi;

        // Bitip gerçek oynamaya başlamaya hazır her oyuncu için kapıyı aç
        internal int YeniTuraHazirSayisi;

        // Tur bittikten sonra bekleyen pencere açık mı değil mi
        internal bool YeniTurArasiMi;

        // Bağlantı hatası olursa "bağlantı kayboldu" yazısının gösterildiği text
        public Text BaglantiHatasiText;

        // Stage flip-floplar
        internal bool KozStage;
        internal bool OyunStage;
        internal bool IhaleStage;
        internal bool YeniOyunBasliyor;
        internal bool HazirlikStage = true;

        // Ihaleyi kim kazandıysa o kozu girer, onun ardından oyun başlar.
        // Bu değişken hangi oyuncunun oynayacağını tutar.
        protected byte SimdiOynayacakOyuncu = 0;

        // Tur bittiğini anlamak için her seferinde kartı kimin attığı bi bakılıyor
        internal byte SonOynayanOyuncu;

        protected bool Oyuncu1Hazir;
        protected bool Oyuncu2Hazir;
        protected bool Oyuncu3Hazir;
        protected bool Oyuncu4Hazir;

        // Kart dağıtımından önce başlamaya hazır mıyız
        protected bool O1DagitimaHazir;
        protected bool O2DagitimaHazir;
        protected bool O3DagitimaHazir;
        protected bool O4DagitimaHazir;
        
        // Oynadığımız el sayısı (öyle çok kart maç filan da oynuyoruz, bu diğer fonksiyonlar için)
        internal byte KacElOynandi;
        #endregion 
        #region CallbackFonksiyonlar
        string[] _kartlarim = new string[13];

        [PunRPC]
        public void KartDagitiminaHazirim(byte kim)
        {
            switch (kim)
            {
                case 1: O1DagitimaHazir = true; break;
                case 2: O2DagitimaHazir = true; break;
                case 3: O3DagitimaHazir = true; break;
                case 4: O4DagitimaHazir = true; break;
            }

            if (O1DagitimaHazir && O2DagitimaHazir && O3DagitimaHazir && O4DagitimaHazir)
            {
                photonView.RPC("HerkesHazirMaster", PhotonTargets.AllViaServer);
            }
        }

        [PunRPC]
        public void HerkesHazirMaster()
        {
            if (PhotonNetwork.isMasterClient == false || DagitimBasladi) return;
            DagitimBasladi = true;
            photonView.RPC("KartDagitimiBasliyor",PhotonTargets.AllViaServer);
        }


        [PunRPC]
        public void KartDagitimiBasliyor()
        {
            if (PhotonNetwork.isMasterClient)
            { 
                // Kartlar dağıtılıyor
                GetComponent<Main>().KartlariDagit();
            }
            // Masadaki animasyonu başlat
            Orta.GetComponent<Animator>().SetBool("dagitimBasladi",true);
            // Senkronize kart dağıtım animasyonunu başlat
            GetComponent<DagitimAnimasyonu>().KartDagitimAnimBaslat();
        } 

        [PunRPC]
        public void OyuncularinKartlariniGonder(string[] kartlar1,string[] kartlar2,string[] kartlar3,string[] kartlar4)
        {
            // Buradaki ifler cok bestlik kod tipinden degil. Sebebi su oyundaki oyunculara giden
            // dagitilan kartlar taslaklist uzerinden sirayla anlamsizca giden kartlar degil.
            // Null taslakListte daha once atilan kartlara gonderildi, artik anlamli olan elleri
            // var. Kimin kartini gosterecegimi onemli oldugundan bunu boyle hazirladim.

            switch (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                // Ornegin ben 1.oyuncuysam [kacinci oyuncuyum] 1 olur ve oyundaki [benim kartlarim]
                // burda assign edilir. 2.oyuncunun bilgisi de kartbenim 2 oldugunda kartlar2
                // degerine esitlenir.

                case 1: _kartlarim = kartlar1; break;
                case 2: _kartlarim = kartlar2; break;
                case 3: _kartlarim = kartlar3; break;
                case 4: _kartlarim = kartlar4; break;
            }

            GetComponent<Main>().YzIcinKartlariTut(1,kartlar1);
            GetComponent<Main>().YzIcinKartlariTut(2,kartlar2);
            GetComponent<Main>().YzIcinKartlariTut(3,kartlar3);
            GetComponent<Main>().YzIcinKartlariTut(4,kartlar4);

            // Yukaridaki if blogu ile hangimin kartlarina ulasiyorsam donme goruntu
            // buraya geliyor
            gameObject.GetComponent<Main>().DagitilanKartlarimiGoster(_kartlarim);
        }

        [PunRPC]
        public void BaslamayaHazirim(byte kim){

            switch(kim){
                case 1: Oyuncu1Hazir = true; break;
                case 2: Oyuncu2Hazir = true; break;
                case 3: Oyuncu3Hazir = true; break;
                case 4: Oyuncu4Hazir = true; break;
            }

            if (PhotonNetwork.isMasterClient)
            {
                if (Oyuncu1Hazir && Oyuncu2Hazir && Oyuncu3Hazir && Oyuncu4Hazir)
                {
                    photonView.RPC("OyunBasliyor", PhotonTargets.AllViaServer);
                }
            }
        }

        [PunRPC]
        public void OyunBasliyor()
        {
            
            HazirlikStage = false;
            IhaleStage = true;
            SimdiOynayacakOyuncu = GetComponent<IhalePaneli>().IhaleyeBaslayacakOyuncu;

            // Aşağıdaki değerleri ihale sonundaki spamlarda irrelevant hale getirmek
            // için false'luyoruz
            Oyuncu1Hazir = false;
            Oyuncu2Hazir = false;
            Oyuncu3Hazir = false;
            Oyuncu4Hazir = false;
            O1DagitimaHazir = false;
            O2DagitimaHazir = false;
            O3DagitimaHazir = false;
            O4DagitimaHazir = false;

            // Ihale panelini ac
            GetComponent<IhalePaneli>().IhaleBaslat();
        }

        #region IhaleCallbacklari

        protected byte P1Ihale = 1,P2Ihale = 1,P3Ihale = 1,
            P4Ihale = 1,KazananIhale = 1;

        [PunRPC]
        public void IhaleGonder(byte no,byte gonderenId)
        {
            GetComponent<IhalePaneli>().ZamanlayiciAnimasyonlariniKapat();
            BaglantiHatasiKapat();
            SonOynayanOyuncu = gonderenId;
            if (no > KazananIhale) // ilk sira hep 1,2,3,4,1 diye boyle ilerler
            {                      // asagiya eklemesin diye yukaridaki else kullanildi
      
                KazananIhale = no;
                IhaleKazananOyuncu = gonderenId;
          
            }
            else
            {
                no = 0;
            }



            // Ihale sagda oynanan ihale mi?
            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum != gonderenId)
            {
                byte yer = KullaniciTanimliScriptler.Yerler.Neremde(
                    GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum,gonderenId);
                if (yer == Yerler.Sag) GetComponent<IhalePaneli>().SagIhale(no);
                else if (yer == Yerler.Ust) GetComponent<IhalePaneli>().UstIhale(no);
                else if (yer == Yerler.Sol) GetComponent<IhalePaneli>().SolIhale(no);
            }
            // Ihale alanda (ihale zorunlulugu burada hesaplaniyor)
            switch(gonderenId)
            {
                case 1: P1Ihale = no; break;
                case 2: P2Ihale = no; break;
                case 3: P3Ihale = no; break;
                default: P4Ihale = no; break;
            }

            // Devam etmekte miyiz
            if (no != 13) // pist geldi 3 atmak onemli degil
            {
                if (P1Ihale == 1 || P2Ihale == 1 || P3Ihale == 1 || P4Ihale == 1)
                {
                    byte siradaki;
                    if (gonderenId == 4) siradaki = 1;
                    else siradaki = (byte) (gonderenId + 1);

                    SimdiOynayacakOyuncu = siradaki;
                    // PIst dedikten sonra hakki yasakla
                    if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == siradaki)
                    {
                        GetComponent<IhalePaneli>().GirilenIhaleyiYasakla(KazananIhale);
                        GetComponent<IhalePaneli>().IhaleSirasiBende();
                    }
                    else
                        GetComponent<IhalePaneli>().IhaleSirasiBaskasinda(siradaki);
                }
            }

            // Bitirmekte miyiz
            if (no != 13) // pist degilse ihalelerle devam edebilir
            {
                if (P1Ihale != 1 && P2Ihale != 1 && P3Ihale != 1 && P4Ihale != 1)
                {
                    // Eger hepsi ihale sırasını pas geçtiyse bu sırasız bir
                    // kart verip hızlı dağıtılmadı demek demek.Bu durumda
                    // kazanan olarak ihaleye bastığı için 3 atan oyuncuyu veriyoruz
                    if (KazananIhale == 1)
                    {
                        KazananIhale = 4;
                        IhaleKazananOyuncu = GetComponent<IhalePaneli>().IhaleyeBaslayacakOyuncu;
                    }

                    IhaleyiKazananBelirlendi(KazananIhale,IhaleKazananOyuncu);
                }
            }
            else
            {
                // Pist basildi tantani
                IhaleyiKazananBelirlendi(KazananIhale,IhaleKazananOyuncu);
            }
        }

        void IhaleyiKazananBelirlendi(byte ihale,byte oyuncu)
        {
            SonOynayanOyuncu = 0;

            IhaleStage = false;
            KozStage = true;

            SimdiOynayacakOyuncu = oyuncu; // bunu da ayrica yaparak direk koz secene sayabiliriz (ihale sonrasi pot. sorun yasiyo diye burdakini kullandim)

            GetComponent<IhalePaneli>().IhaleBaloncuklariniKapat();
            GetComponent<IhalePaneli>().ZamanlayiciAnimasyonlariniKapat();

            GetComponent<IhalePaneli>().IhaleEkrani.SetActive(false);

            GetComponent<IhalePaneli>().IhaleleriEkranaYazdir(oyuncu,ihale);

            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == oyuncu)
            {
                GetComponent<Rules>().KozSeciliyor(true, 0);

                GetComponent<IhalePaneli>().IhaleBen.SetActive(false);
                GetComponent<IhalePaneli>().KozEkrani.SetActive(true);
            }
            else // Koz seçmek hepimiz icin zorunlu diye burda baskasina yaptiruyoruz
            {
                GetComponent<Rules>().KozSeciliyor(false, oyuncu);

                if (PhotonNetwork.isMasterClient)
                {
                    // Kozu yz sececekse onun yerine sec
                    if (GetComponent<Main>().OyundaYapayZekaVar && GetComponent<Main>().YzOyuncular.Contains(oyuncu))
                        GetComponent<IhalePaneli>().YzYerineKozSec(oyuncu);

                }
            }
        }

        [PunRPC]
        public void KozuGonder(string koz,byte gonderen)
        {
            GetComponent<Rules>().ZamanlayiciAnimasyonlariniKapat(true);
            GetComponent<IhalePaneli>().IhaleBaloncuklariniKapat2();
            BaglantiHatasiKapat();

            KozStage = false;
            OyunStage = true;
 
            SonOynayanOyuncu = 0;

            SimdiOynayacakOyuncu = gonderen;

            Koz = koz;

            switch (KullaniciTanimliScriptler.Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum,gonderen))
            {
                case Yerler.Sag: GetComponent<IhalePaneli>().KozBaloncuguOynat(koz,Yerler.Sag); break;
                case Yerler.Ust: GetComponent<IhalePaneli>().KozBaloncuguOynat(koz,Yerler.Ust); break;
                case Yerler.Sol: GetComponent<IhalePaneli>().KozBaloncuguOynat(koz,Yerler.Sol); break;
                case Yerler.Ben: GetComponent<IhalePaneli>().KozBaloncuguOynat(koz,Yerler.Ben); break;
            }

            GetComponent<IhalePaneli>().WoodeniKozIleGuncelle(koz);
            GetComponent<Rules>().KartlarimiVeKozuAl();

            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == IhaleKazananOyuncu)
            {
                GetComponent<Rules>().SiraBende();
                GetComponent<Rules>().BirinciAtan();
            }
            else
            {
                GetComponent<Rules>().SiraBaskasinda(IhaleKazananOyuncu);
            }
        }
        #endregion

        [PunRPC]
        public void BenOynadim(byte oyuncu,string kartTipi,byte kartNo)
        {
            BaglantiHatasiKapat();
            SonOynayanOyuncu = oyuncu;
            GetComponent<Rules>().KartAtildi(oyuncu,kartTipi,kartNo);
            GetComponent<Rules>().AtilanKartiAkildaTut(kartTipi,kartNo);
            GetComponent<Main>().YzAtilanKartiListedenSil(oyuncu,kartTipi,kartNo);

            // Sira kimde
            byte siradaki;
            if (oyuncu == 4) siradaki = 1;
            else siradaki = (byte) (oyuncu + 1);

            SimdiOynayacakOyuncu = siradaki;

            // Turu kismi bitti mi?
            bool turBittiMi = GetComponent<Rules>().TurBittiMi();

            // Evet bitti, dusun komalari degerlendirelim
            if (turBittiMi)
            {
                TurBitti();
            }
            // Hayir devam ediyor. Sirasi gelen oyuncunun kapalari aciliyor
            // surprizleri var tabii
            else
            {
                SiraKimde();
            }
        }

        void SiraKimde()
        {
            if (YeniTurArasiMi) return;
            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == SimdiOynayacakOyuncu)
            {
                GetComponent<Rules>().SiraBende();
                if (GetComponent<Rules>().YerdekiKart1.Type == "bos") { GetComponent<Rules>().BirinciAtan(); }
                else if (GetComponent<Rules>().YerdekiKart2.Type == "bos") { GetComponent<Rules>().IkinciAtan(); }
                else if (GetComponent<Rules>().YerdekiKart3.Type == "bos") { GetComponent<Rules>().UcuncuAtan(); }
                else if (GetComponent<Rules>().YerdekiKart4.Type == "bos") { GetComponent<Rules>().DorduncuAtan(); }
            }
            else
            {
                GetComponent<Rules>().SiraBaskasinda(SimdiOynayacakOyuncu);
            }
        }

        void TurBitti()
        {
            YeniTurArasiMi = true;

            // Oyun işlemlerini bitir
            GetComponent<Rules>().ZamanlayiciAnimasyonlariniKapat();
            GetComponent<Rules>().KartAtmayiYasakla();
            GetComponent<Rules>().TurSonuKozCaktilariResetle();

            // Kim aldı burada belirlenir
            byte oyunuKazanan = GetComponent<TuruKazananiBelirle>().KazananiBelirle();

            // Bu bloktaki değer hangi oyuncunun alacağını belirler
            TuruKazananBelirlendi(oyunuKazanan);

            GetComponent<Rules>().TurBittiCoroutineCalistir(oyunuKazanan);

        }

        internal void TuruKazananBelirlendi(byte kazananOyuncu)
        {


            KacElOynandi++;

            SimdiOynayacakOyuncu = kazananOyuncu;

            // İhale galibi UI güncelleniyor
            GetComponent<IhalePaneli>().IhaleGuncelle(kazananOyuncu);

            // Yerde bulunanlar yok edilip gidiyor
            GetComponent<Rules>().YerdekiKartlariTemizle();

            // Oyun bitmiş mi. Hesaplama yapılıyor
            if (KacElOynandi == 13)
            {
                BaglantiHatasiKapat();

                GetComponent<OyunBitti>().SonuclariHesapla(IhaleKazananOyuncu,KazananIhale,GetComponent<Main>().ToplamOdul);
            }
        }

        [PunRPC]
        public void YeniTuraHazirim()
        {
            if (KacElOynandi == 13) return;
            YeniTuraHazirSayisi++;
            Invoke("BirOyuncuBaglantiHatasiYasiyor",2f);

            if (GercekOyuncuSayisi <= YeniTuraHazirSayisi)
            {
                CancelInvoke("BirOyuncuBaglantiHatasiYasiyor");
 
                BaglantiHatasiKapat();

                YeniTurArasiMi = false;
                YeniTuraHazirSayisi = 0;
                SonOynayanOyuncu = 0;

                // Sirayla tum eli oynatir
                SiraKimde();
            }
        }

        void KalanOyuncularYeniTuraHazirMi()
        {
            if (KacElOynandi == 13) return;
            Invoke("BirOyuncuBaglantiHatasiYasiyor",2f);

            // Normal eline basip devam ediyor. Turu kaldiran oyuncudur kendisi bu
            if (GercekOyuncuSayisi <= YeniTuraHazirSayisi)
            {
                CancelInvoke("BirOyuncuBaglantiHatasiYasiyor");

                BaglantiHatasiKapat();

                SonOynayanOyuncu = 0;
                YeniTurArasiMi = false;
                YeniTuraHazirSayisi = 0;

                // Sirayla tum eli oynatir
                SiraKimde();
            }
        }
        #endregion

        void BirOyuncuBaglantiHatasiYasiyor() // tur arası kapamaya çalışırken spam bi şekilde hata yayınlayabiliyor
        {
            if (!OyunStage) return;
            BaglantiHatasiYayinla();
        }

        #region DisaridanGelenCallbackFonksiyonlarim
        // Bu 2 fonksiyon en üstteki class'dan geliyor onlara -CallBackle müdahale ettim.
        public override void OnPhotonPlayerDisconnected(PhotonPlayer cikanOyuncu)
        {
            GercekOyuncuSayisi--;

            GetComponent<Main>().OyundaYapayZekaVar = true; // bayrak kuralim (yz bakmasin diye)

            string cikaninAdi = cikanOyuncu.CustomProperties["ad"].ToString();
            if (YeniOyunBasliyor)
            {
                GetComponent<OyuncuProfilleri>().OyuncuMasadanKalkti(cikanOyuncu.ID,cikaninAdi);
            }
            else if (HazirlikStage)
            {
                // hata ekranı yani oyun başlamadan bi kişi çıktıysa oyun daha başlamak
                // üzereyken menüye atılsın mesajı ile
                HataOlustu(
                    "Üzgünüz! Oyunculardan biri bağlanamadı, menüye dönüp tekrar oyun arayabilirsin. Giriş bedeli hesabına geri yüklendi.");
            }
            else if (YeniTurArasiMi)
            {
                // yeni tur arasında kapı kapama aşamasındaysa cikani isaretle ama
                // cikan adam oyundan attigim icin oturdugum yerden kaliyorum. sonraki
                // ele hazır mi kontrolü yapıyorum (bunu diğerleri ile senkronize kullanacak
                // aynı zamanda)
                CikanOyuncuyuIsaretle(cikanOyuncu,false,cikaninAdi);
                KalanOyuncularYeniTuraHazirMi();
            }
            else
            {
                // turu kaldiranin yerine yz devam eder
                CikanOyuncuyuIsaretle(cikanOyuncu,true,cikaninAdi);
            }
        }

        public void CezaGonder(PhotonPlayer cezaAlanOyuncu)
        {

            if (!PhotonNetwork.isMasterClient && OyundanCikisSerbest) return;
            string faceID = cezaAlanOyuncu.CustomProperties["fuid"].ToString();

            int cip = GetComponent<Main>().GirisBedeli * 2; // *2 onesiz bedelli de ceza verebilsek daha iyi oluyor

            string url = "https://www.game-server.example/CipGuncelle.aspx";

            WWWForm form = new WWWForm();
            form.AddField("kontrol","ceza");
            form.AddField("id",1); // adminse para yok
            form.AddField("fuid",faceID);
            form.AddField("cip",cip);

            WWW www = new WWW(url,form);

            StartCoroutine(CezaCallBack(www));

        }

        IEnumerator CezaCallBack(WWW www)
        {
            yield return www;
            if (www.error != null) Debug.Log(www.error);
        }
        void CikanOyuncuyuIsaretle(PhotonPlayer cikanOyuncu,bool oynanacakMi,string cikaninAdi)
        {
            // Oyuncu ID'sinden (cıkanOyuncu.ID) benim hangi ben ya da yz oyuncum
            // ailede olduğumu bul
            int gelenId = cikanOyuncu.ID;
            byte oyuncuNo;

            OyuncuProfilleri profiller = GetComponent<OyuncuProfilleri>();

            if (gelenId == profiller.Oyuncu1.OyuncuId) oyuncuNo = 1;
            else if (gelenId == profiller.Oyuncu2.OyuncuId) oyuncuNo = 2;
            else if (gelenId == profiller.Oyuncu3.OyuncuId) oyuncuNo = 3;
            else oyuncuNo = 4;



            GetComponent<Main>().YzOyuncular.Add(oyuncuNo);

            // Bu oyuncuyu açık simgesinden çıkarıp yz sembolü sembolünü koy
            GetComponent<OyuncuProfilleri>().MasadanSil(oyuncuNo,cikaninAdi);

            // Evet bu oyuncu izin vermiş oynansın
            if (oynanacakMi)
                CikanOyuncuOynaKontrol();

        }

        void CikanOyuncuOynaKontrol()
        {
            if (PhotonNetwork.isMasterClient && GetComponent<Main>().YzOyuncular.Contains(SimdiOynayacakOyuncu))
            {
                OyuncuVeyaYzYerineOyna();
            }
        }

        void OyuncuVeyaYzYerineOyna()
        {
            // Hangi aşamadaysa o aşamanın fonksiyonları çağırılıo

            // İhale aşamasıysa
            if(IhaleStage)
                GetComponent<IhalePaneli>().YzYerineIhaleSec(SimdiOynayacakOyuncu);

                // Koz ayarlama asamasındaysa
            else if (KozStage) GetComponent<IhalePaneli>().YzYerineKozSec(SimdiOynayacakOyuncu);

                // Tur oynama aşamasındaysa
            else if (OyunStage)
            {
                // Ona gore o bilgisayari turla

                List<Card2> yzKartlari = null;

                switch (SimdiOynayacakOyuncu)
                {
                    case 1: yzKartlari = GetComponent<Main>().Yz1Kartlari; break;
                    case 2: yzKartlari = GetComponent<Main>().Yz2Kartlari; break;
                    case 3: yzKartlari = GetComponent<Main>().Yz3Kartlari; break;
                    case 4: yzKartlari = GetComponent<Main>().Yz4Kartlari; break;
                }

                if (GetComponent<Rules>().YerdekiKart1.Type == "bos") GetComponent<Rules>().YzBirinciAtan(yzKartlari);
                else if (GetComponent<Rules>().YerdekiKart2.Type == "bos") GetComponent<Rules>().YzIkinciAtan(yzKartlari);
                else if (GetComponent<Rules>().YerdekiKart3.Type == "bos") GetComponent<Rules>().YzUcuncuAtan(yzKartlari);
                else if (GetComponent<Rules>().YerdekiKart4.Type == "bos") GetComponent<Rules>().YzDorduncuAtan(yzKartlari);
            }
        }
        #endregion

        #region KozMetodları
        [PunRPC]
        public void IkinciOyuncuKozCaktiGonder()
        {
            GetComponent<Rules>().IkinciOyuncuKozCakti = true;
        }

        [PunRPC]
        public void UcuncuOyuncuKozCaktiGonder()
        {
           
            GetComponent<Rules>().UcuncuOyuncuKozCakti = true;
        }

        [PunRPC]
        public void KozCiktiGonder()
        {
            GetComponent<Rules>().KozCikti = true;
        }
        #endregion

        private void OnApplicationQuit()
        {
            PhotonNetwork.Disconnect();
        }

        #region IstemeDisiBaglantiKaybiAnd4Ugrama
        public override void OnDisconnectedFromPhoton()
        {
            if (OyundanCikisSerbest) return;
            HataEkrani.SetActive(true);
        }

        void OnApplicationPause(bool pause)
        {
            // 2 mola durumunu ben cok abarttim ama yine de belki oyun acilirken
            // kacayim kullaniyordum ve sonra kapanip ardindan geri donunce thread
            // bekliyordur index out of bounds verebilyor luzumsuz, onu engellemek
            // icin bu metodu yaptim
            if (pause)
            {
                PhotonNetwork.isMessageQueueRunning = false;
            }
            else
            {
                PhotonNetwork.isMessageQueueRunning = true;
            }
        }
        #endregion

        #region BaglantiIslemleriTempBan
        internal void BaglantiHatasiInvokeBaslat()
        {
            Invoke("BaglantiHatasiYayinla", (14));
            
        }
        
        void BaglantiHatasiYayinla()
        {
            BaglantiHatasiText.gameObject.SetActive(true);
        }
        
        internal void BaglantiHatasiKapat()
        {
            CancelInvoke("BaglantiHatasiYayinla");

            if(!BaglantiHatasiText.gameObject.activeInHierarchy) return;
            BaglantiHatasiText.gameObject.SetActive(false);
        }
        #endregion  

        #region HataOlurkenCokluKullandigimKodlar
        void HataOlustu(string mesaj)
        {
            StartCoroutine(GetComponent<OyunBitti>().MenuyuYuklemeyeBasla());
            GetComponent<Main>().GirisBedeliniIadeEt();
            HataEkrani.transform.GetChild(1).gameObject.GetComponent<Text>().text = mesaj;
            HataEkrani.transform.GetChild(3).gameObject.SetActive(false);
            HataEkrani.transform.GetChild(4).gameObject.SetActive(false);
            HataEkrani.transform.GetChild(5).gameObject.SetActive(true);
            HataEkrani.SetActive(true);
        }
        #endregion

        #region OyunTamamenBitince // bütün oyun bittiğinde(sonuc gösterildi vs) ana menüye yüklenirken yapıılan temizlik
        internal void Resetle()
        {
            #region CallbackFonksiyonlar
            _kartlarim = new string[13];
            
            P1Ihale = 1;
            P2Ihale = 1;
            P3Ihale = 1;
            P4Ihale = 1;
            KazananIhale = 1;

            IhaleKazananOyuncu = 0;
            Koz = null;
            
            DagitimBasladi = false;
            #endregion 

            OyundanCikisSerbest = false;
            
            YeniTuraHazirSayisi = 0;
            YeniTurArasiMi = false;
            IhaleStage = false;
            OyunStage = false;
            KozStage = false;
            YeniOyunBasliyor = false;
            HazirlikStage = true;
            
            SonOynayanOyuncu = 0;

            KacElOynandi = 0;
            
        }
        #endregion
    }
}
