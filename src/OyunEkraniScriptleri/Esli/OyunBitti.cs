/*
 * Computes and shows the outcome of a finished hand for the local player. SonuclariHesapla locks
 * the menu and exit buttons and fills four player rows with names, taken/required counts and
 * status sprites. It derives a per-trick chip value from the pot, works out the player's gain,
 * applies boosters and stores the result. A registered player's result goes to a server as an
 * encrypted form, and the result panel opens only after a success reply; a guest is updated in
 * PlayerPrefs and the panel opens after three seconds. The panel then counts down, after which
 * Resetle clears the round state and Main starts a new game.
 */
using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using OyunEkraniScriptleri.Tekli;
using System.Collections;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace OyunEkraniScriptleri.Esli
{
    public class OyunBitti : MonoBehaviour
    {
        /// <summary>
        /// Leading field of the payload built in OyunVeTecrubeGuncelle; the fields are joined with
        /// '*' and the whole string is encrypted.
        /// </summary>
        private const string Kontrol3 = "tvo";
        private const string Url3Oe = "https://www.oyunsunucusu.example/TecrubeVeOyunGuncelle.aspx";

        /// <summary>
        /// Local player record, fetched fresh in each SonuclariHesapla call; its Cip is read for
        /// display before the gain is applied and written after.
        /// </summary>
        protected Player Ben;
        protected BasarilarJson Basarilar;
        /// <summary>
        /// Battim and Kazandim are set by KazancimiHesapla and read by OyunVeTecrubeGuncelle; the
        /// two booster flags are read by BoosterlariKontrolEt. Resetle clears all four.
        /// </summary>
        public bool Battim, Kazandim, IkiKatiBooster, KalkanBooster;
        /// <summary>
        /// Signed chip change for this hand: negative on a loss, possibly doubled or zeroed by
        /// BoosterlariKontrolEt before it is applied to Ben.Cip.
        /// </summary>
        protected int KazandigimCip;
        /// <summary>
        /// Handle for the scene load started by MenuyuYuklemeyeBasla; the scene stays loaded but
        /// inactive until allowSceneActivation is set back to true.
        /// </summary>
        public AsyncOperation Async;

        /// <summary>
        /// Each OyuncuN row uses child 0 for the background image, child 1 for the status sprite,
        /// child 2 for the name and child 3 for the taken/required text.
        /// </summary>
        public GameObject SonucEkrani, MenuyeGuncelleme, HataEkrani, Oyuncu1, Oyuncu2, Oyuncu3, Oyuncu4, IkiKatiResmi, MenuyeDonButton, MenuButton, CikisButton;
        public Text CipEl, ToplamOdul, Kazanc, Sonuc, GeriSayimText, MenuEkraniCipText;
        public Sprite Batti, Cikti, YesilArkaplan;


        //OyunBitti oyuncu Hallederi---------------
        internal void SonuclariHesapla(byte ihaleyeGirenOyuncu, byte kazananIhale, int toplamOdul)
        {
            // These Rpc flags are switched before any result work, so the round is marked as
            // finished even if a later step fails.
            GetComponent<Rpc>().OyundanCikisSerbest = true;
            GetComponent<Rpc>().YeniOyunBasliyor = true;
            GetComponent<Rpc>().OyunStage = false;

            // Menu and exit stay unclickable until Resetle re-enables their colliders after the
            // countdown.
            MenuButton.GetComponent<BoxCollider2D>().enabled = false;
            CikisButton.GetComponent<BoxCollider2D>().enabled = false;

            Ben = GetComponent<Main>().KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben;
            Basarilar = GetComponent<Main>().KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Basarilar;

            // Starting chips are captured here, before OyunVeTecrubeGuncelle changes Ben.Cip.
            SonucEkrani.GetComponent<KazanciCiplerimeEkle>().IlkCipim = Ben.Cip;

            IsimleriYerlestir();
            YesilArkaplanYerlestir(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            ToplamOdulYerlestir(toplamOdul);
            // Integer division gives the chip value of one trick out of 13. For example, 1300
            // gives 100, and 1000 gives 76 because the remainder is dropped.
            int elBasi = toplamOdul / 13;
            CipElYerlestir(elBasi);
            SonucaIlkCipimiYaz();
            IhaleleriBelirleVeYerlestir(ihaleyeGirenOyuncu, kazananIhale);
            KazancimiHesapla(elBasi, ihaleyeGirenOyuncu, kazananIhale);
            BoosterlariKontrolEt();

            // Must run before OyunVeTecrubeGuncelle, which adds KazandigimCip into Ben.Cip;
            // reading it afterwards would count the gain twice. This sum is not clamped at zero
            // the way Ben.Cip is.
            SonucEkrani.GetComponent<KazanciCiplerimeEkle>().SonCipim = Ben.Cip + KazandigimCip;

            OyunVeTecrubeGuncelle(Battim, Kazandim, KazandigimCip);

            // The second argument of BasarilarGuncelle is true only when our side made the bid,
            // the bid was 13 and the final gain, after boosters, is still positive.
            if (Esler.BizMiyiz(ihaleyeGirenOyuncu, GetComponent<Main>().Biz) && kazananIhale == 13 && KazandigimCip > 0)
            {
                BasarilarGuncelle(true);
            }
            else
            {
                BasarilarGuncelle(false);
            }



            // Set last, after Ben has been updated, so the menu refresh sees the new values.
            MenuyeGuncelleme.GetComponent<BilgiGuncelleme>().GuncellenecekMi = true;
        }

        private void IsimleriYerlestir()
        {
            // Names come from OyuncuProfilleri in seat order 1 to 4.
            Oyuncu1.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu1.AdSoyad;
            Oyuncu2.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu2.AdSoyad;
            Oyuncu3.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu3.AdSoyad;
            Oyuncu4.transform.GetChild(2).GetComponent<Text>().text = GetComponent<OyuncuProfilleri>().Oyuncu4.AdSoyad;
        }

        private void YesilArkaplanYerlestir(byte benKacinciOyuncuyum)
        {
            // Only the local player's row gets the green background; a seat number outside 1 to 4
            // changes no row.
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
                default:
                    break;
            }
        }

        private void ToplamOdulYerlestir(int toplamOdul)
        {
            // N0 formats with thousands grouping and no decimals, using the is-IS culture's
            // separators; the other chip texts use the same format.
            ToplamOdul.text = toplamOdul.ToString("N0", new CultureInfo("is-IS"));
        }

        private void CipElYerlestir(int cipEl)
        {
            CipEl.text = cipEl.ToString("N0", new CultureInfo("is-IS"));
        }

        private void SonucaIlkCipimiYaz()
        {
            // Shows the chip total before this hand's gain, since Ben.Cip has not been updated yet
            // at this point.
            Sonuc.text = Ben.Cip.ToString("N0", new CultureInfo("is-IS"));
        }

        private void IhaleleriBelirleVeYerlestir(byte ihaleGirenOyuncu, byte ihale)
        {
            byte o1AlinanIhale = GetComponent<IhalePaneli>().O1AlinanIhale;
            byte o2AlinanIhale = GetComponent<IhalePaneli>().O2AlinanIhale;
            byte o3AlinanIhale = GetComponent<IhalePaneli>().O3AlinanIhale;
            byte o4AlinanIhale = GetComponent<IhalePaneli>().O4AlinanIhale;

            // Seats 1 and 3 share a side, as do seats 2 and 4. The bidding side's rows are shown
            // against the bid and the other side's rows against a fixed 2. For example, with the
            // bidder at seat 2 and a bid of 7, seat 1 shows "3/2" and seat 2 shows "5/7".
            switch (ihaleGirenOyuncu)
            {
                case 1:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1AlinanIhale + "/" + ihale;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2AlinanIhale + "/" + 2;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3AlinanIhale + "/" + ihale;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4AlinanIhale + "/" + 2;
                    OyuncuBattiMi(Oyuncu1, ihale, o1AlinanIhale);
                    OyuncuBattiMi(Oyuncu2, 2, o2AlinanIhale);
                    OyuncuBattiMi(Oyuncu3, ihale, o3AlinanIhale);
                    OyuncuBattiMi(Oyuncu4, 2, o4AlinanIhale);
                    break;
                case 2:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1AlinanIhale + "/" + 2;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2AlinanIhale + "/" + ihale;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3AlinanIhale + "/" + 2;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4AlinanIhale + "/" + ihale;
                    OyuncuBattiMi(Oyuncu1, 2, o1AlinanIhale);
                    OyuncuBattiMi(Oyuncu2, ihale, o2AlinanIhale);
                    OyuncuBattiMi(Oyuncu3, 2, o3AlinanIhale);
                    OyuncuBattiMi(Oyuncu4, ihale, o4AlinanIhale);
                    break;
                case 3:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1AlinanIhale + "/" + ihale;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2AlinanIhale + "/" + 2;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3AlinanIhale + "/" + ihale;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4AlinanIhale + "/" + 2;
                    OyuncuBattiMi(Oyuncu1, ihale, o1AlinanIhale);
                    OyuncuBattiMi(Oyuncu2, 2, o2AlinanIhale);
                    OyuncuBattiMi(Oyuncu3, ihale, o3AlinanIhale);
                    OyuncuBattiMi(Oyuncu4, 2, o4AlinanIhale);
                    break;
                case 4:
                    Oyuncu1.transform.GetChild(3).GetComponent<Text>().text = o1AlinanIhale + "/" + 2;
                    Oyuncu2.transform.GetChild(3).GetComponent<Text>().text = o2AlinanIhale + "/" + ihale;
                    Oyuncu3.transform.GetChild(3).GetComponent<Text>().text = o3AlinanIhale + "/" + 2;
                    Oyuncu4.transform.GetChild(3).GetComponent<Text>().text = o4AlinanIhale + "/" + ihale;
                    OyuncuBattiMi(Oyuncu1, 2, o1AlinanIhale);
                    OyuncuBattiMi(Oyuncu2, ihale, o2AlinanIhale);
                    OyuncuBattiMi(Oyuncu3, 2, o3AlinanIhale);
                    OyuncuBattiMi(Oyuncu4, ihale, o4AlinanIhale);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Any count below the required one shows the Batti sprite; equal or above shows Cikti.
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

        private void KazancimiHesapla(int cipEl, byte ihaleyeGirenOyuncu, byte alinmasiGerekenIhale)
        {
            //BenKacinciOyuncuyum, O1AlinanIhale, O2AlinanIhale, O3AlinanIhale, O4AlinanIhale
            byte kullaniciIhalesi = 0;
            byte o1AlinanIhale = GetComponent<IhalePaneli>().O1AlinanIhale;
            byte o2AlinanIhale = GetComponent<IhalePaneli>().O2AlinanIhale;
            byte o3AlinanIhale = GetComponent<IhalePaneli>().O3AlinanIhale;
            byte o4AlinanIhale = GetComponent<IhalePaneli>().O4AlinanIhale;
            // Picks the local player's own taken count; for a seat outside 1 to 4 it stays 0.
            switch (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                case 1:
                    kullaniciIhalesi = o1AlinanIhale;
                    break;
                case 2:
                    kullaniciIhalesi = o2AlinanIhale;
                    break;
                case 3:
                    kullaniciIhalesi = o3AlinanIhale;
                    break;
                case 4:
                    kullaniciIhalesi = o4AlinanIhale;
                    break;
                default:
                    break;
            }

            // Gain is per player, not per side: only the local player's own taken count is
            // compared to the target.
            if (Esler.BizMiyiz(ihaleyeGirenOyuncu, GetComponent<Main>().Biz))
            {
                // Bidding side example with a per-trick value of 100 and a bid of 5: taking 6
                // gives +600, and taking 4 gives -500, the full bid value.
                if (kullaniciIhalesi >= alinmasiGerekenIhale)
                {
                    KazandigimCip = kullaniciIhalesi * cipEl;
                    // Kazandim is set only when the local player ties or leads the highest taken
                    // count among all four seats.
                    int enYuksekIhale = Mathf.Max(o1AlinanIhale, o2AlinanIhale, o3AlinanIhale, o4AlinanIhale);
                    if (enYuksekIhale == kullaniciIhalesi)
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
                // Non-bidding side needs 2 of its own. Below that the loss is fixed at four
                // tricks' value, for example -400 when the per-trick value is 100.
                if (kullaniciIhalesi >= 2)
                {
                    KazandigimCip = kullaniciIhalesi * cipEl;
                    int enYuksekIhale = Mathf.Max(o1AlinanIhale, o2AlinanIhale, o3AlinanIhale, o4AlinanIhale);
                    if (enYuksekIhale == kullaniciIhalesi)
                    {
                        Kazandim = true;
                    }
                }
                else
                {
                    KazandigimCip = cipEl * -4;
                    Battim = true;
                }
            }
            // Shows the unboosted gain first; BoosterlariKontrolEt may then overwrite the same
            // text.
            KazanciYerlestir();
        }

        private void KazanciYerlestir()
        {
            // A gain of exactly zero takes the red branch and shows "0" without a plus sign.
            if(KazandigimCip > 0)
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

        private void BoosterlariKontrolEt()
        {
            // With both boosters, a positive gain doubles. Zero or negative shows the shield, so a
            // zero result is also displayed as "Kalkan!".
            if(IkiKatiBooster && KalkanBooster)
            {
                if(KazandigimCip > 0)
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
                // The doubler alone leaves a zero or negative result unchanged.
                if(KazandigimCip > 0)
                {
                    Kazanc.color = new Color32(0, 255, 0, 255);
                    Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 62, 0, 255);
                    KazandigimCip = KazandigimCip * 2;
                    Kazanc.text = "+" + KazandigimCip.ToString("N0", new CultureInfo("is-IS"));
                    IkiKatiResmi.SetActive(true);
                }
            }else if (KalkanBooster && KazandigimCip < 0)
            {
                Kazanc.color = new Color32(0, 181, 255, 255);
                Kazanc.gameObject.GetComponent<Outline>().effectColor = new Color32(0, 26, 62, 255);
                Kazanc.text = "Kalkan!";
                KazandigimCip = 0;
            }
        }

        private void OyunVeTecrubeGuncelle(bool batti, bool kazandi, int cip)
        {

            byte batim = 0;
            byte kazanc = 0;

            if (batti)
            {
                batim = 1;
            }

            if (kazandi)
            {
                kazanc = 1;
            }

            if (!Ben.isMisafir)
            {
                // The chip total is clamped so it never goes below zero. For example, 300 chips
                // with a -500 result gives 0.
                Ben.Cip = (Ben.Cip + cip < 0) ? 0 : Ben.Cip + cip;

                WWWForm form = new WWWForm();
                // Ben.Cip is already updated when it is put into the payload, so the server
                // receives the new total. The local value stays changed even if the request fails.
                string kripto = Kontrol3 + "*" + Ben.Id + "*" + Ben.Fuid + "*" + batim + "*" + kazanc + "*" + Ben.Cip;
                string sifreliKripto = Sifreleme.EncryptRijndael(kripto);
                form.AddField("a", sifreliKripto);

                WWW www = new WWW(Url3Oe, form);
                // The result panel for a registered player opens from WaitForRequest, not from
                // here.
                StartCoroutine(WaitForRequest(www));
            }
            else
            {
                // Guest path: all bookkeeping is local. A loss adds 50 experience, a win adds 100
                // and any other result adds 75; a loss takes precedence if both flags are set.
                Ben.Cip = (Ben.Cip + cip < 0) ? 0 : Ben.Cip + cip;
                if (batti)
                {
                    Ben.Tecrube = Ben.Tecrube + 50;
                    Ben.BatilanOyun++;
                }
                else if (kazandi)
                {
                    Ben.Tecrube = Ben.Tecrube + 100;
                    Ben.KazanilanOyun++;
                }
                else
                {
                    Ben.Tecrube = Ben.Tecrube + 75;
                }
                Ben.ToplamOyun++;

                // Guest statistics persist only through these PlayerPrefs keys.
                PlayerPrefs.SetInt("MCip", Ben.Cip);
                PlayerPrefs.SetInt("MTecrube", Ben.Tecrube);
                PlayerPrefs.SetInt("MKazanilanOyun", Ben.KazanilanOyun);
                PlayerPrefs.SetInt("MBatilanOyun", Ben.BatilanOyun);
                PlayerPrefs.SetInt("MToplamOyun", Ben.ToplamOyun);

                // Guests skip the server, so the panel opens after a fixed three-second delay.
                Invoke("SonucEkraniAc", 3f);
            }

            MenuEkraniCipText.text = Ben.Cip.ToString("N0", new CultureInfo("is-IS"));
        }

        private void BasarilarGuncelle(bool cizdi)
        {
            // Each achievement is written once: the PlayerPrefs key is set only while the matching
            // Basarilar flag is still false. The key prefix depends on whether the player is a
            // guest.
            if (!Basarilar.IlkOyunEsli)
            {
                if (!Ben.isMisafir)
                {
                    PlayerPrefs.SetString("PlayerIlkOyunEsli", "true");
                }
                else
                {
                    PlayerPrefs.SetString("MHIlkOyunEsli", "true");
                }
            }

            // The second achievement also needs the cizdi argument from SonuclariHesapla.
            if (!Basarilar.CizmeEsli && cizdi)
            {
                if (!Ben.isMisafir)
                {
                    PlayerPrefs.SetString("PlayerCizmeEsli", "true");
                }
                else
                {
                    PlayerPrefs.SetString("MHCizmeEsli", "true");
                }
            }
        }
        private void SonucEkraniAc()
        {
            SonucEkrani.SetActive(true);
            // The countdown, and through it the start of the next game, begins only once the panel
            // opens. On the error path it never starts.
            StartCoroutine(GeriSayim());
        }

        IEnumerator WaitForRequest(WWW www)
        {
            // Yielding the WWW object suspends the coroutine until the request finishes.
            yield return www;

            if (www.error != null)
            {
                HataOlustu("Üzgünüz, bir hata meydana geldi. Bu hatayla tekrar karşılaşırsanız lütfen durumu bize bildirin.");
            }
            else
            {
                // The reply is decrypted and must equal the literal exactly; any other text counts
                // as a failure.
                string sonuc = Sifreleme.DecryptRijndael(www.text);

                if (sonuc == "başarılı")
                {
                    Invoke("SonucEkraniAc", 3f);
                }
                else
                {
                    HataOlustu("Üzgünüz, bir hata meydana geldi. Bu hatayla tekrar karşılaşırsanız lütfen durumu bize bildirin.");
                }
            }
            // Disposed on both paths once the reply has been read.
            www.Dispose();
        }


        public IEnumerator MenuyuYuklemeyeBasla()
        {
            // Short delay before the load starts; activation is then held, so the menu scene does
            // not replace this one until allowed.
            yield return new WaitForSeconds(0.1f);
            Async = SceneManager.LoadSceneAsync(2);
            Async.allowSceneActivation = false;
        }

        private void HataOlustu(string mesaj)
        {
            // The result panel is hidden so the error panel, with its message in child 1, takes
            // its place.
            SonucEkrani.SetActive(false);
            HataEkrani.transform.GetChild(1).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
        }

        public IEnumerator GeriSayim()
        {
            GeriSayimText.gameObject.SetActive(true);
            // Runs eight one-second steps from 7 down to 0. The back-to-menu button is hidden when
            // 1 is shown, before the last two steps.
            for (int i = 7; i >= 0; i--)
            {
                if (i == 1)
                {
                    MenuyeDonButton.SetActive(false);
                }
                GeriSayimText.text = i.ToString();
                yield return new WaitForSeconds(1f);
            }
            GeriSayimText.gameObject.SetActive(false);
            SonucEkrani.SetActive(false);
            // State is reset before Main.YeniOyunBasliyor, so the next hand starts with cleared
            // flags, boosters and gain.
            Resetle();
            GetComponent<Main>().YeniOyunBasliyor();
            yield break;
        }


        internal void Resetle()
        {
            Battim = false;
            Kazandim = false;
            KazandigimCip = 0;
            IkiKatiBooster = false;
            KalkanBooster = false;
            // Puts back the countdown's first value, so the text is already right the next time
            // the panel opens.
            GeriSayimText.text = "7";
            IkiKatiResmi.SetActive(false);
            MenuyeDonButton.SetActive(false);
            // Undoes the collider lock that SonuclariHesapla set at the end of the hand.
            MenuButton.GetComponent<BoxCollider2D>().enabled = true;
            CikisButton.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
