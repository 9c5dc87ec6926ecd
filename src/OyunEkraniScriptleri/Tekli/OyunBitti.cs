/*
 * Settles a finished single-player hand. SonuclariHesapla fills the result panel with names, the
 * local seat's highlight, the pot, chips per trick and each player's taken/required tricks, then
 * works out the local player's chip change, applies any double or shield booster and records the
 * outcome. A registered player's new chip total and sunk/won flags are sent encrypted to the game
 * server, and the result screen opens three seconds after a success reply; a guest's totals go to
 * PlayerPrefs instead. The result screen runs an eight-second countdown, after which Resetle
 * clears the per-hand state and Main starts the next hand.
 */
using System.Collections;
using System.Globalization;
using KullaniciTanimliScriptler;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LoadingScreenScriptleri;

namespace OyunEkraniScriptleri.Tekli
{
    public class OyunBitti : MonoBehaviour
    {
        #region ServerConstants
        /// <summary>
        /// Kontrol3 is the first field of the payload that OyunVeTecrubeGuncelle encrypts and posts
        /// to Url3Oe.
        /// </summary>
        const string Url3Oe = "https://www.game-server.example/TecrubeVeOyunGuncelle.aspx", Kontrol3 = "tvo";
        #endregion

        /// <summary>
        /// Ben and Basarilar are fetched at the start of SonuclariHesapla, and every later step
        /// reads or changes this same Ben, so none of them can run before it.
        /// </summary>
        protected Player Ben;
        protected BasarilarJson Basarilar;
        /// <summary>
        /// Set by KazancimiHesapla and never both true for one hand: Kazandim is set only where the
        /// player met their target and Battim only where they fell short. Resetle clears both.
        /// </summary>
        public bool Battim;
        public bool Kazandim;
        /// <summary>
        /// Chip change for this hand, negative on a loss; boosters may double it or zero it before
        /// it is added to Ben.Cip.
        /// </summary>
        protected int KazandigimCip;
        /// <summary>
        /// Read by BoosterlariKontrolEt and cleared by Resetle, so each booster applies to one
        /// hand.
        /// </summary>
        public bool IkiKatiBooster;
        public bool KalkanBooster;
        /// <summary>
        /// Handle of the menu scene load started by MenuyuYuklemeyeBasla; public so the load can be
        /// completed by setting allowSceneActivation.
        /// </summary>
        public AsyncOperation Async;

        /// <summary>
        /// Each OyuncuN object is expected to hold its background image at child 0, the sunk/made
        /// icon at child 1, the name text at child 2 and the trick count text at child 3.
        /// </summary>
        public GameObject SonucEkrani, MenuyeGuncelleme, HataEkrani, Oyuncu1, Oyuncu2, Oyuncu3, Oyuncu4, IkiKatiResmi, MenuyeDonButton, MenuButton, CikisButton;
        public Text CipEl, ToplamOdul, Kazanc, Sonuc, GeriSayimText, MenuEkraniCipText;
        public Sprite Batti, Cikti, YesilArkaplan;

        /// <summary>
        /// ihaleyeGirenOyuncu is the bidder's seat number (1 to 4), kazananIhale the tricks that
        /// bidder must take, and toplamOdul the pot.
        /// </summary>
        internal void SonuclariHesapla(byte ihaleyeGirenOyuncu, byte kazananIhale, int toplamOdul)
        {
            // The Rpc flags and the disabled menu and exit colliders stay as set until Resetle
            // re-enables the colliders at the end of the countdown.
            GetComponent<Rpc>().OyundanCikisSerbest = true;
            GetComponent<Rpc>().YeniOyunBasliyor = true;
            GetComponent<Rpc>().OyunStage = false;
            MenuButton.GetComponent<BoxCollider2D>().enabled = false;
            CikisButton.GetComponent<BoxCollider2D>().enabled = false;

            Ben = GetComponent<Main>().KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben;
            Basarilar = GetComponent<Main>().KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Basarilar;

            SonucEkrani.GetComponent<KazanciCiplerimeEkle>().IlkCipim = Ben.Cip;
            IsimleriYerlestir();
            YesilArkaplanYerlestir(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            ToplamOdulYerlestir(toplamOdul);
            // Integer division splits the pot into thirteen per-trick units, e.g. a pot of 6500
            // gives 500 chips per trick, and a pot below 13 gives 0.
            int cipEl = toplamOdul/13;
            CipElYerlestir(cipEl);
            SonucaIlkCipimiYaz();
            IhaleleriBelirleVeYerlestir(ihaleyeGirenOyuncu, kazananIhale);
            KazancimiHesapla(cipEl, ihaleyeGirenOyuncu, kazananIhale);
            // Must follow KazancimiHesapla, since boosters rework the KazandigimCip it computed
            // and may overwrite the Kazanc text it wrote.
            BoosterlariKontrolEt();
            // Taken before OyunVeTecrubeGuncelle adds the gain to Ben.Cip, so Ben.Cip here is
            // still the starting total.
            SonucEkrani.GetComponent<KazanciCiplerimeEkle>().SonCipim = Ben.Cip + KazandigimCip;
            OyunVeTecrubeGuncelle(Battim, Kazandim, KazandigimCip);
            // The first-play achievement is checked every hand; the second is granted only when
            // the local player was the bidder, bid all 13 tricks and ended with a positive gain
            // after boosters.
            if (ihaleyeGirenOyuncu == GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum && kazananIhale == 13 && KazandigimCip > 0)
            {
                BasarilarGuncelle(true);
            }
            else
            {
                BasarilarGuncelle(false);
            }
            MenuyeGuncelleme.GetComponent<BilgiGuncelleme>().GuncellenecekMi = true;
        }

        private void IsimleriYerlestir()
        {
            Oyuncu1.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu1.AdSoyad;
            Oyuncu2.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu2.AdSoyad;
            Oyuncu3.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu3.AdSoyad;
            Oyuncu4.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu4.AdSoyad;
        }

        /// <summary>
        /// Seat numbers outside 1 to 4 match no case and leave every background unchanged.
        /// </summary>
        private void YesilArkaplanYerlestir(byte benKacinciOyuncuyum)
        {
            switch (benKacinciOyuncuyum)
            {
                case 1:
                    Oyuncu1.transform.GetChild(0).GetComponent<Image>().sprite = YesilArkaplan;
                    break;
                case 2:
                    Oyuncu2.transform.GetChild(0).GetComponent<Image>().sprite = YesilArkaplan;
                    break;
                case 3:
                    Oyuncu3.transform.GetChild(0).GetComponent<Image>().sprite = YesilArkaplan;
                    break;
                case 4:
                    Oyuncu4.transform.GetChild(0).GetComponent<Image>().sprite = YesilArkaplan;
                    break;
            }
        }

        private void ToplamOdulYerlestir(int toplamOdul)
        {
            // N0 with the is-IS culture prints a whole number with that culture's thousands
            // grouping and no decimals; the other chip labels use the same format.
            ToplamOdul.text = toplamOdul.ToString("N0", new CultureInfo("is-IS"));
        }

        private void CipElYerlestir(int cipEl)
        {
            CipEl.text = cipEl.ToString("N0", new CultureInfo("is-IS"));
        }

        private void SonucaIlkCipimiYaz()
        {
            Sonuc.text = Ben.Cip.ToString("N0", new CultureInfo("is-IS"));
        }

        /// <summary>
        /// Shows taken/required per seat, where the bidder needs the bid and every other player
        /// needs one trick; e.g. if seat 2 bid 5 and took 4, its text is 4/5 and it gets the Batti
        /// icon.
        /// </summary>
        private void IhaleleriBelirleVeYerlestir(byte ihaleGirenOyuncu, byte ihale)
        {
            byte o1Ihale = GetComponent<IhalePaneli>().O1AlinanIhale;
            byte o2Ihale = GetComponent<IhalePaneli>().O2AlinanIhale;
            byte o3Ihale = GetComponent<IhalePaneli>().O3AlinanIhale;
            byte o4Ihale = GetComponent<IhalePaneli>().O4AlinanIhale;
            switch (ihaleGirenOyuncu)
            {
                case 1:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1Ihale + "/" + ihale;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2Ihale + "/" + 1;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3Ihale + "/" + 1;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4Ihale + "/" + 1;
                    OyuncuBattiMi(Oyuncu1, ihale, o1Ihale);
                    OyuncuBattiMi(Oyuncu2, 1, o2Ihale);
                    OyuncuBattiMi(Oyuncu3, 1, o3Ihale);
                    OyuncuBattiMi(Oyuncu4, 1, o4Ihale);
                    break;
                case 2:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1Ihale + "/" + 1;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2Ihale + "/" + ihale;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3Ihale + "/" + 1;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4Ihale + "/" + 1;
                    OyuncuBattiMi(Oyuncu1, 1, o1Ihale);
                    OyuncuBattiMi(Oyuncu2, ihale, o2Ihale);
                    OyuncuBattiMi(Oyuncu3, 1, o3Ihale);
                    OyuncuBattiMi(Oyuncu4, 1, o4Ihale);
                    break;
                case 3:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1Ihale + "/" + 1;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2Ihale + "/" + 1;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3Ihale + "/" + ihale;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4Ihale + "/" + 1;
                    OyuncuBattiMi(Oyuncu1, 1, o1Ihale);
                    OyuncuBattiMi(Oyuncu2, 1, o2Ihale);
                    OyuncuBattiMi(Oyuncu3, ihale, o3Ihale);
                    OyuncuBattiMi(Oyuncu4, 1, o4Ihale);
                    break;
                case 4:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1Ihale + "/" + 1;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2Ihale + "/" + 1;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3Ihale + "/" + 1;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4Ihale + "/" + ihale;
                    OyuncuBattiMi(Oyuncu1, 1, o1Ihale);
                    OyuncuBattiMi(Oyuncu2, 1, o2Ihale);
                    OyuncuBattiMi(Oyuncu3, 1, o3Ihale);
                    OyuncuBattiMi(Oyuncu4, ihale, o4Ihale);
                    break;
            }
        }

        /// <summary>
        /// Equal counts count as made, so taking exactly the required tricks shows Cikti.
        /// </summary>
        private void OyuncuBattiMi(GameObject oyuncuObjesi, int alinmasiGerekenIhale, int alinanIhale)
        {
            if (alinanIhale < alinmasiGerekenIhale)
            {
                oyuncuObjesi.transform.GetChild(1).GetComponent<Image>().sprite = Batti;
            }
            else
            {
                oyuncuObjesi.transform.GetChild(1).GetComponent<Image>().sprite = Cikti;
            }
        }

        /// <summary>
        /// Example with cipEl 500: a bidder who needed 4 and took 5 gains 2500, one who took 3
        /// loses 4*500 = 2000; a non-bidder with 2 tricks gains 1000, one with none loses 1000.
        /// </summary>
        private void KazancimiHesapla(int cipEl, byte ihaleyeGirenOyuncu, byte alinmasiGerekenIhale)
        {
            byte benimIhalem = 0,
                o1Ihale = GetComponent<IhalePaneli>().O1AlinanIhale,
                o2Ihale = GetComponent<IhalePaneli>().O2AlinanIhale,
                o3Ihale = GetComponent<IhalePaneli>().O3AlinanIhale,
                o4Ihale = GetComponent<IhalePaneli>().O4AlinanIhale;
            // If the seat number is outside 1 to 4, benimIhalem stays 0.
            switch (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                case 1:
                    benimIhalem = o1Ihale;
                    break;
                case 2:
                    benimIhalem = o2Ihale;
                    break;
                case 3:
                    benimIhalem = o3Ihale;
                    break;
                case 4:
                    benimIhalem = o4Ihale;
                    break;
            }
            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == ihaleyeGirenOyuncu)
            {
                if (benimIhalem >= alinmasiGerekenIhale)
                {
                    KazandigimCip = benimIhalem*cipEl;
                    // Kazandim is also set on a tie for the most tricks, since only equality with
                    // the maximum is checked.
                    int enYuksekIhale = Mathf.Max(o1Ihale, o2Ihale, o3Ihale, o4Ihale);
                    if (enYuksekIhale == benimIhalem)
                    {
                        Kazandim = true;
                    }
                }
                else
                {
                    KazandigimCip = alinmasiGerekenIhale * cipEl * -1;
                    Battim = true;
                }
            }
            else
            {
                if (benimIhalem >= 1)
                {
                    KazandigimCip = benimIhalem * cipEl;
                    int enYuksekIhale = Mathf.Max(o1Ihale, o2Ihale, o3Ihale, o4Ihale);
                    if (enYuksekIhale == benimIhalem)
                    {
                        Kazandim = true;
                    }
                }
                else
                {
                    // A non-bidder who took no tricks loses twice the per-trick amount.
                    KazandigimCip = cipEl * -2;
                    Battim = true;
                }
            }
            KazanciYerlestir();
        }

        /// <summary>
        /// Zero is shown like a loss: red colours and no plus sign.
        /// </summary>
        private void KazanciYerlestir()
        {
            if (KazandigimCip > 0)
            {
                Kazanc.color = new Color32(0, 255, 0, 255);
                Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 62, 0, 255);
                Kazanc.text = "+" + KazandigimCip.ToString("N0", new CultureInfo("is-IS"));
            }
            else
            {
                Kazanc.color = new Color32(255, 0, 0, 255);
                Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(62, 0, 0, 255);
                Kazanc.text = KazandigimCip.ToString("N0", new CultureInfo("is-IS"));
            }
        }

        /// <summary>
        /// With both boosters a positive gain is doubled and anything else, zero included, becomes
        /// the shield text and 0; double alone only doubles positive gains, and shield alone only
        /// zeroes negative ones. Outside these branches the text from KazanciYerlestir is kept.
        /// </summary>
        private void BoosterlariKontrolEt()
        {
            if (IkiKatiBooster && KalkanBooster)
            {
                if (KazandigimCip > 0)
                {
                    Kazanc.color = new Color32(0, 255, 0, 255);
                    Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 62, 0, 255);
                    KazandigimCip = KazandigimCip * 2;
                    Kazanc.text = "+" + KazandigimCip.ToString("N0", new CultureInfo("is-IS"));
                    IkiKatiResmi.SetActive(true);
                }
                else
                {
                    Kazanc.color = new Color32(0, 181, 255, 255);
                    Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 26, 62, 255);
                    Kazanc.text = "Kalkan!";
                    KazandigimCip = 0;
                }
            }
            else if (IkiKatiBooster)
            {
                if (KazandigimCip > 0)
                {
                    Kazanc.color = new Color32(0, 255, 0, 255);
                    Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 62, 0, 255);
                    KazandigimCip = KazandigimCip * 2;
                    Kazanc.text = "+" + KazandigimCip.ToString("N0", new CultureInfo("is-IS"));
                    IkiKatiResmi.SetActive(true);
                }
            }
            else if (KalkanBooster)
            {
                if (KazandigimCip < 0)
                {
                    Kazanc.color = new Color32(0, 181, 255, 255);
                    Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 26, 62, 255);
                    Kazanc.text = "Kalkan!";
                    KazandigimCip = 0;
                }
            }
        }

        /// <summary>
        /// The two flags become 0/1 bytes for the server payload. In both branches the chip total
        /// is floored at 0, e.g. 800 chips with a loss of 1000 leaves 0.
        /// </summary>
        private void OyunVeTecrubeGuncelle(bool batti, bool kazandi, int cip)
        {
            byte battim = 0, kazandim = 0;
            if (batti)
            {
                battim = 1;
            }
            if (kazandi)
            {
                kazandim = 1;
            }
            if (!Ben.isMisafir)
            {
                if (Ben.Cip + cip < 0)
                {
                    Ben.Cip = 0;
                }
                else
                {
                    Ben.Cip = Ben.Cip + cip;
                }

                WWWForm form = new WWWForm();
                // Joins the check value, the player's ids, both flags and the new chip total with
                // '*', then encrypts the result into form field a.
                string deger = Kontrol3 + "*" + Ben.Id + "*" + Ben.Fuid + "*" + battim + "*" + kazandim + "*" + Ben.Cip;
                string formDeger = Sifreleme.EncryptRijndael(deger);
                form.AddField("a", formDeger);
                WWW www = new WWW(Url3Oe, form);
                // For a registered player the result screen opens only from WaitForRequest, after
                // the server answers.
                StartCoroutine(WaitForRequest(www));
            }
            else
            {
                if (Ben.Cip + cip < 0)
                {
                    Ben.Cip = 0;
                }
                else
                {
                    Ben.Cip = Ben.Cip + cip;
                }
                // Guests track experience locally: 50 for a sunk hand, 100 for a win, 75
                // otherwise; batti is tested first.
                if (batti)
                {
                    Ben.Tecrube = Ben.Tecrube + 50;
                    Ben.BatilanOyun = Ben.BatilanOyun + 1;
                }
                else if(kazandi)
                {
                    Ben.Tecrube = Ben.Tecrube + 100;
                    Ben.KazanilanOyun = Ben.KazanilanOyun + 1;
                }
                else
                {
                    Ben.Tecrube = Ben.Tecrube + 75;
                }
                Ben.ToplamOyun = Ben.ToplamOyun + 1;
                // Guest stats live only in PlayerPrefs under these M-prefixed keys.
                PlayerPrefs.SetInt("MCip", Ben.Cip);
                PlayerPrefs.SetInt("MTecrube", Ben.Tecrube);
                PlayerPrefs.SetInt("MKazanilanOyun", Ben.KazanilanOyun);
                PlayerPrefs.SetInt("MBatilanOyun", Ben.BatilanOyun);
                PlayerPrefs.SetInt("MToplamOyun", Ben.ToplamOyun);
                Invoke("SonucEkraniAc", 3f);
            }
            MenuEkraniCipText.text = Ben.Cip.ToString("N0", new CultureInfo("is-IS"));
        }

        /// <summary>
        /// Writes each achievement flag as the string true, under Player-prefixed keys for
        /// registered players and MH-prefixed keys for guests, and only if Basarilar does not
        /// already hold it.
        /// </summary>
        private void BasarilarGuncelle(bool cizdi)
        {
            if (!Basarilar.IlkOyunTekli)
            {
                if (!Ben.isMisafir)
                {
                    PlayerPrefs.SetString("PlayerIlkOyunTekli", "true");
                }
                else
                {
                    PlayerPrefs.SetString("MHIlkOyunTekli", "true");
                }
            }
            if (!Basarilar.CizmeTekli && cizdi)
            {
                if (!Ben.isMisafir)
                {
                    PlayerPrefs.SetString("PlayerCizmeTekli", "true");
                }
                else
                {
                    PlayerPrefs.SetString("MHCizmeTekli", "true");
                }
            }
        }

        private void SonucEkraniAc()
        {
            SonucEkrani.SetActive(true);
            StartCoroutine(GeriSayim());
        }

        IEnumerator WaitForRequest(WWW www)
        {
            // Suspends the coroutine until the request completes.
            yield return www;

            if (www.error != null)
            {
                HataOlustu("Üzgünüz, bir hata meydana geldi. Bu hatayla tekrar karşılaşırsanız lütfen durumu bize bildirin.");
            }
            else
            {
                // The reply is decrypted and must equal the exact success text; any other reply,
                // like a network error, hides the result screen and shows the error panel.
                string deger = Sifreleme.DecryptRijndael(www.text);
                if (deger == "başarılı")
                {
                    Invoke("SonucEkraniAc", 3f);
                }
                else
                {
                    HataOlustu("Üzgünüz, bir hata meydana geldi. Bu hatayla tekrar karşılaşırsanız lütfen durumu bize bildirin.");
                }
            }
            www.Dispose();
        }

        public IEnumerator MenuyuYuklemeyeBasla()
        {
            yield return new WaitForSeconds(0.1f);
            // Loads build index 2 in the background; with allowSceneActivation false Unity holds
            // the load before switching scenes until the flag is set to true.
            Async = SceneManager.LoadSceneAsync(2);
            Async.allowSceneActivation = false;
        }

        private void HataOlustu(string mesaj)
        {
            SonucEkrani.SetActive(false);
            // The error panel's message text is its child 1.
            HataEkrani.transform.GetChild(1).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
        }

        public IEnumerator GeriSayim()
        {
            GeriSayimText.gameObject.SetActive(true);
            // Counts from 7 down to 0, one second per number, eight seconds in all; the
            // menu-return button is hidden once 1 is shown.
            int index = 7;
            while (index >= 0)
            {
                if (index == 1)
                {
                    MenuyeDonButton.SetActive(false);
                }
                GeriSayimText.text = index.ToString();
                yield return new WaitForSeconds(1f);
                index--;
            }
            GeriSayimText.gameObject.SetActive(false);
            SonucEkrani.SetActive(false);
            // Resetle runs before Main starts the next hand so the per-hand flags and boosters do
            // not carry over.
            Resetle();
            GetComponent<Main>().YeniOyunBasliyor();
        }

        /// <summary>
        /// Besides clearing the per-hand results and boosters, it restores the countdown text to 7
        /// and re-enables the menu and exit colliders that SonuclariHesapla disabled.
        /// </summary>
        internal void Resetle()
        {
            Battim = false;
            Kazandim = false;
            KazandigimCip = 0;
            IkiKatiBooster = false;
            KalkanBooster = false;
            GeriSayimText.text = "7";
            IkiKatiResmi.SetActive(false);
            MenuyeDonButton.SetActive(false);
            MenuButton.GetComponent<BoxCollider2D>().enabled = true;
            CikisButton.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
