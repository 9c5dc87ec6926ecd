/*
 * Enforces the card-playing rules of a four-seat trick game with a trump suit, and plays for
 * computer players on the master client. For the local hand, the rule method for the current
 * position in the trick (BirinciAtan to DorduncuAtan) sets each card's KartTiklama.Yasak flag and
 * greys out locked cards. The Yz counterparts do the same on Card2 lists, then pick a card and
 * send it through the Rpc component. The later-position rules read the four YerdekiKart slots,
 * which KartAtildi fills in play order and which count as empty while typed "bos". They also read
 * the trump flags KozCikti, IkinciOyuncuKozCakti and UcuncuOyuncuKozCakti, which are sent to the
 * other clients too. Invoke timers auto-play or auto-pick trump when a turn runs out, and
 * end-of-trick coroutines sweep the table cards toward the winner before announcing readiness for
 * the next trick.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System;
using KullaniciTanimliScriptler;
using OyunEkraniScriptleri.Tekli;

namespace OyunEkraniScriptleri.Tekli
{
    /// <summary>
    /// Shares its GameObject with Main, Rpc, OyuncuProfilleri, IhalePaneli and KartPozisyonlari,
    /// which it reaches through GetComponent on every use. It sends RPCs through the photonView
    /// inherited from Photon.PunBehaviour. The target methods on Rpc are named with nameof, so
    /// renaming one there fails to compile instead of silently breaking the call.
    /// </summary>
    public class Rules : Photon.PunBehaviour
    {
        /// <summary>
        /// Turn lock for the local player. SiraBende clears it when the turn arrives, and
        /// SiraBaskasinda, BenimSiramGecti and Resetle set it again. It is separate from the
        /// per-card KartTiklama.Yasak flags that the rule methods set.
        /// </summary>
        public bool KartAtmakYasak = true;
        public GameObject Kart;
        /// <summary>
        /// Suit names matched against Card.Type and Card2.Type. KartAtildi also joins them with a
        /// number to form sprite keys such as "kupa12". They are const so they can serve as switch
        /// case labels.
        /// </summary>
        internal const string Maca = "maca";
        internal const string Karo = "karo";
        internal const string Sinek = "sinek";
        internal const string Kupa = "kupa";
        /// <summary>
        /// Trump suit for the current hand, holding one of the four suit strings. It is assigned
        /// only in KartlarimiVeKozuAl, from the Rpc component, and set to null by Resetle, so every
        /// trump comparison uses whatever was loaded last.
        /// </summary>
        internal string Koz;
        /// <summary>
        /// Local player's hand as card objects. Each rule method and KozZamaniDoldu re-read it from
        /// Main before use, so it matches Main's current list. BenimSiramGecti uses the cached copy
        /// as it stands.
        /// </summary>
        protected List<GameObject> BenimKartlarim;
        /// <summary>
        /// The four cards of the current trick, in the order they were played. A slot whose Type is
        /// "bos" counts as empty: KartAtildi fills the first empty one, TurBittiMi needs all four
        /// filled, and SiraBaskasinda uses the first empty one to decide an AI player's position.
        /// KartAtildi replaces the slot object with a new Card2, so a reference taken before a play
        /// keeps pointing at the old object.
        /// </summary>
        internal Card2 YerdekiKart1 = new Card2();
        internal Card2 YerdekiKart2 = new Card2();
        internal Card2 YerdekiKart3 = new Card2();
        internal Card2 YerdekiKart4 = new Card2();
        /// <summary>
        /// Ranks of each suit not yet recorded as played, in descending order from 14 down to 2, so
        /// index 0 is the highest rank still unseen. AtilanKartiAkildaTut removes entries and
        /// Resetle rebuilds all four lists. The AI choice methods compare their best open card with
        /// index 0 to tell whether any higher card of that suit is still out.
        /// </summary>
        protected List<byte> MacaKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
        protected List<byte> SinekKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
        protected List<byte> KupaKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
        protected List<byte> KaroKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
        /// <summary>
        /// Sprite picked by KartAtildi for the card just played and shown on that seat's
        /// placeholder. If the suit and number form no known key, the previous sprite is kept and
        /// shown again.
        /// </summary>
        protected Sprite AtilanKartResmi = null;
        /// <summary>
        /// Placeholders showing the card played from the right, top and left seats. Their layout is
        /// saved in Start and restored by KartAtmaAnimasyonlariniSifirla, and there is no
        /// placeholder for the local seat.
        /// </summary>
        public GameObject SagAtilan;
        public GameObject UstAtilan;
        public GameObject SolAtilan;
        /// <summary>
        /// Starting layout of the three placeholders, captured once in Start before anything moves
        /// them, so the reset after each trick returns them to the scene's own place.
        /// </summary>
        protected Vector2 SagAtilanOrjPos;
        protected Vector2 UstAtilanOrjPos;
        protected Vector2 SolAtilanOrjPos;
        protected Quaternion SagAtilanOrjRot;
        protected Quaternion UstAtilanOrjRot;
        protected Quaternion SolAtilanOrjRot;
        /// <summary>
        /// Scene object named "orta", looked up once in Start.
        /// </summary>
        protected GameObject Orta;
        /// <summary>
        /// True once a trump has been played in the current hand. Until then the leading player may
        /// not lead a trump unless the hand holds nothing else. Every place that sets it also sends
        /// Rpc.KozCiktiGonder to the other clients, and only Resetle clears it, so it lasts across
        /// all tricks of one hand.
        /// </summary>
        internal bool KozCikti;
        /// <summary>
        /// Scratch flag used inside one rule method. It becomes true when a step has opened at
        /// least one card, which skips the looser fallbacks that follow. Each method that uses it
        /// sets it false on entry and again on exit, so no value carries from one call to the next.
        /// </summary>
        internal bool KartHazir;
        /// <summary>
        /// True when the second player of the current trick had to trump; UcuncuAtan and
        /// DorduncuAtan then compare against trumps instead of the led suit. It is set by
        /// IkinciAtan and YzIkinciAtan and cleared at the end of the fourth-position methods, by
        /// TurSonuKozCaktilariResetle and by Resetle.
        /// </summary>
        internal bool IkinciOyuncuKozCakti;
        /// <summary>
        /// Same for the third player. The third-position methods set it, and the fourth-position
        /// methods take their trump branch when either flag is true.
        /// </summary>
        internal bool UcuncuOyuncuKozCakti;
        /// <summary>
        /// Countdown indicators for the right, top, left and local seats. SiraBende and
        /// SiraBaskasinda hide all four before showing one, while KozSeciliyor shows one without
        /// hiding the others.
        /// </summary>
        public GameObject SaatSag;
        public GameObject SaatUst;
        public GameObject SaatSol;
        public GameObject SaatBen;
        /// <summary>
        /// Object carrying the countdown AudioSource, which both overloads of
        /// ZamanlayiciAnimasyonlariniKapat stop.
        /// </summary>
        public GameObject SaatSesiObjesi;
        /// <summary>
        /// Canvas that receives the auto-played card in OtomatikKartAtma. The end-of-trick
        /// coroutines take its children at indexes 1 to 4 as the four cards to sweep away.
        /// </summary>
        public GameObject CanvasOyun;
        /// <summary>
        /// Object carrying the AudioSource played when OtomatikKartAtma throws a card.
        /// </summary>
        public GameObject KartAtmaSesi;
        /// <summary>
        /// Records where the three placeholders start and marks all four table slots empty. The
        /// slot searches in KartAtildi and SiraBaskasinda look for the first slot typed "bos", so
        /// this must happen before the first card is played.
        /// </summary>
        void Start()
        {
            // GameObject.Find returns only active objects and gives null when nothing named "orta"
            // exists.
            Orta = GameObject.Find("orta");
            // Read from the RectTransform, the same component KartAtmaAnimasyonlariniSifirla
            // writes back to.
            SagAtilanOrjPos = SagAtilan.GetComponent<RectTransform>().anchoredPosition;
            SolAtilanOrjPos = SolAtilan.GetComponent<RectTransform>().anchoredPosition;
            UstAtilanOrjPos = UstAtilan.GetComponent<RectTransform>().anchoredPosition;
            SagAtilanOrjRot = SagAtilan.GetComponent<RectTransform>().rotation;
            UstAtilanOrjRot = UstAtilan.GetComponent<RectTransform>().rotation;
            SolAtilanOrjRot = SolAtilan.GetComponent<RectTransform>().rotation;
            YerdekiKart1.Type = "bos";
            YerdekiKart2.Type = "bos";
            YerdekiKart3.Type = "bos";
            YerdekiKart4.Type = "bos";
        }
        /// <summary>
        /// kart atıp atmama iznini kullanıcının elindeki ihaleli
        /// kozlu veya kozlusuz kartları pasifleştirip aktifleştirerek kısıtlar
        /// atabileceklerini yeşille boyar
        /// </summary>
        internal void BirinciAtan()
        {
            // Re-read from Main so the rule works on the current hand rather than a list cached
            // earlier.
            BenimKartlarim = this.GetComponent<Main>().BenimKartlarim;
            //TÜM KARTLARIMI PASİFLEŞTİR
            foreach (GameObject card in BenimKartlarim)
            {
                // Every card starts locked and tinted 0.7 grey, and the branches below open cards
                // in full white. The tint is how the player sees which cards are playable.
                card.GetComponent<KartTiklama>().Yasak = true;
                card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }
            //Hiç koz çıkmadıysa
            if (!KozCikti)
            {
                //KOZ DIŞINDA KALANLARI AKTİF ET
                foreach (GameObject card in BenimKartlarim)
                {
                    //Koz hariç tüm kartları aktif et ve aktif olanları göster
                    if (card.GetComponent<Card>().Type == Koz)
                    {
                        // Before any trump has appeared in this hand, trumps may not be led, so
                        // they stay locked while every other suit opens.
                        card.GetComponent<KartTiklama>().Yasak = true;
                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                    }
                    else
                    {
                        card.GetComponent<KartTiklama>().Yasak = false;
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                    }
                }
            }
            //Koz çıktıysa
            else if (KozCikti)
            {
                //TÜM KARTLARI AKTİF ET
                foreach (GameObject card in BenimKartlarim)
                {
                    // After the first trump of the hand, any card may lead.
                    card.GetComponent<KartTiklama>().Yasak = false;
                    card.GetComponent<Image>().color = new Color(1, 1, 1);
                }
            }
            //KOZ İSTİSNASI
            //Eğer kullanıcının elinde sadece koz varsa
            //koz dışındaki kartları boyama işlemini geri al
            //Yasaklanan kartların sayısı
            byte sayac = 0;
            // Counts the locked cards to detect a hand made only of trumps, which the branch above
            // would leave with nothing playable. With KozCikti already true nothing is locked, so
            // the count stays 0.
            foreach (GameObject card in BenimKartlarim)
            {
                if (card.GetComponent<KartTiklama>().Yasak)
                {
                    sayac++;
                }
            }
            //Eğer toplam kart sayısı, yasaklanan kart sayısı ile eşitse
            //yasaklamayı geri al ve kozu çıkarmaya izin ver
            if (BenimKartlarim.Count == sayac)
            {
                // Example: trump is kupa, no trump played yet, and the hand is kupa 4, kupa 9,
                // kupa 12. All three were locked, so sayac equals Count at 3 and every card is
                // reopened. An empty hand also matches here, with 0 equal to 0.
                foreach (var item in BenimKartlarim)
                {
                    item.GetComponent<KartTiklama>().Yasak = false;
                    item.GetComponent<Image>().color = new Color(1, 1, 1);
                }
                // Leading from an all-trump hand counts as the first trump of the hand. The flag
                // is set on this client and announced to the others, each of which keeps its own
                // copy of this component.
                KozCikti = true;
                photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
            }
        }
        /// <summary>
        /// Restricts the local hand when playing second, trying steps from strict to loose until
        /// one opens a card: a higher card of the led suit, then any card of the led suit, then any
        /// trump, then anything. Every step rewrites every card's colour and Yasak flag, so the
        /// state left at the end is that of the first step that opened something.
        /// </summary>
        internal void IkinciAtan()
        {
            BenimKartlarim = this.GetComponent<Main>().BenimKartlarim;
            // Starts false so each fallback step can tell whether an earlier step opened anything.
            KartHazir = false;
            //İlk Business kuralları aynı

            //Önce tüm kartlarımı pasifleştir
            foreach (GameObject card in BenimKartlarim)
            {
                card.GetComponent<KartTiklama>().Yasak = true;
                card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }

            //birinci atılanın aynı tipinden büyük varsa
            //önce onları aktif et
            foreach (GameObject card in BenimKartlarim)
            {
                // Only the first slot is compared, since the second player sees just one card on
                // the table. Example: led karo 10 with a hand of karo 12, karo 3, sinek 8 opens
                // karo 12 alone.
                if (card.GetComponent<Card>().Type == YerdekiKart1.Type && card.GetComponent<Card>().No > YerdekiKart1.No)
                {
                    card.GetComponent<KartTiklama>().Yasak = false;
                    KartHazir = true;
                    card.GetComponent<Image>().color = new Color(1, 1, 1);
                }
                else
                {
                    card.GetComponent<KartTiklama>().Yasak = true;
                    card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                }
            }
            //eğer kurala uyan aktif kart kalmamışsa
            if (!KartHazir)
            {
                // Reached when no card of the led suit outranks it, so every card of that suit is
                // allowed even though it loses. Example: led karo 10 with a hand of karo 9, karo
                // 3, sinek 8 opens karo 9 and karo 3.
                foreach (GameObject card in BenimKartlarim)
                {
                    //Eğer 1. atılanın tipinden varsa o kartları aktif et
                    if (card.GetComponent<Card>().Type == YerdekiKart1.Type)
                    {
                        card.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                    }
                    else
                    {
                        card.GetComponent<KartTiklama>().Yasak = true;
                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                    }
                }
            }
            //Eğer hiçbir şekilde tipe uygun seçenek çıkmadıysa
            //koz çıkarttır          
            if (!KartHazir)
            {
                // Reached only with no card of the led suit in hand, so the player must trump if a
                // trump is held.
                foreach (GameObject card in BenimKartlarim)
                {
                    //elde koz varsa kozları aktif et
                    if (card.GetComponent<Card>().Type == Koz)
                    {
                        card.GetComponent<KartTiklama>().Yasak = false;
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        KartHazir = true;
                        // These assignments and the three RPCs run once per trump in the hand, so
                        // a hand holding three trumps announces them three times.
                        KozCikti = true;
                        // Locally only the second-player flag is set, while both the second- and
                        // third-player flags are announced to the other clients.
                        IkinciOyuncuKozCakti = true;
                        //Bu sefer 2.de koz çıktı bilgilerini diğer oyunculara yolla
                        photonView.RPC(nameof(Rpc.IkinciOyuncuKozCaktiGonder), PhotonTargets.Others);
                        photonView.RPC(nameof(Rpc.UcuncuOyuncuKozCaktiGonder), PhotonTargets.Others);
                        photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                    }
                    else
                    {
                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        card.GetComponent<KartTiklama>().Yasak = true;
                    }
                }
            }
            //Eğer koz da yoksa tüm kartları aç demektir
            if (!KartHazir)
            {
                // Neither the led suit nor a trump is held, so any card may be played.
                foreach (GameObject card in BenimKartlarim)
                {
                    card.GetComponent<KartTiklama>().Yasak = false;
                    card.GetComponent<Image>().color = new Color(1, 1, 1);
                }
            }
            // Cleared on exit so the next rule call starts clean.
            KartHazir = false;
        }
        /// <summary>
        /// Restricts the local hand for the third card of the trick. Without a trump from the
        /// second player, it finds the stronger of the two table cards and applies the same four
        /// steps as IkinciAtan against it. After a trump from the second player, it opens any
        /// led-suit card first, then trumps above the second card, then any trump, then everything.
        /// The two branches never both run, because the first never sets IkinciOyuncuKozCakti.
        /// </summary>
        internal void UcuncuAtan()
        {
            BenimKartlarim = this.GetComponent<Main>().BenimKartlarim;
            //KartHazir diyorum ki daha zihnen hazır değilim atmaya
            //koz yerde mi diye bakmak için açıyorum kapatıyorum, hazır olmadığım var
            KartHazir = false;
            // This pass also supplies the Yasak flags for the trumped branch further down, whose
            // loops only grey out non-matching cards and never lock them.
            foreach (GameObject card in BenimKartlarim)
            {
                card.GetComponent<KartTiklama>().Yasak = true;
                card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }
            Card2 enBuyuk;
            // Local names for the slot objects; they refer to the same Card2 instances, not
            // copies.
            Card2 yerdeki1 = YerdekiKart1;
            Card2 yerdeki2 = YerdekiKart2;
            //1.2. Business kuralları aynı
            //Eğer 2. alanda koz çıkmadıysa işlemlere devam et
            if (!IkinciOyuncuKozCakti)
            {
                //Koz çıkmadan 2 oyuncu da aynı tipi atıyorsa
                //hangisi büyükse onu seç
                if (yerdeki1.Type == yerdeki2.Type)
                {
                    // When the first two cards share a suit, the higher number is the one to beat;
                    // for example, led sinek 9 and second sinek 13 give sinek 13.
                    if (yerdeki1.No > yerdeki2.No)
                    {
                        enBuyuk = yerdeki1;
                    }
                    else
                    {
                        enBuyuk = yerdeki2;
                    }
                }
                else
                {
                    // The second card is off-suit with no recorded trump, so it cannot win and the
                    // led card stays the one to beat.
                    enBuyuk = yerdeki1;

                }
                //En büyüğü bulunca aynı tipte olanları aç.
                foreach (GameObject card in BenimKartlarim)
                {
                    //seçili olandan büyükse aktif et.
                    if (card.GetComponent<Card>().Type == enBuyuk.Type && card.GetComponent<Card>().No > enBuyuk.No)
                    {
                        // enBuyuk's suit is the led suit in both cases above, so this opens only
                        // led-suit cards that beat the current best.
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {

                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        card.GetComponent<KartTiklama>().Yasak = true;
                    }
                }
                //Eğer büyük olandan aktif kart kalmadıysa
                //büyük olanın tipindeki kartları aktif et
                if (!KartHazir)
                {
                    // No card beats the current best, so any led-suit card is allowed instead.
                    foreach (GameObject card in BenimKartlarim)
                    {
                        if (card.GetComponent<Card>().Type == enBuyuk.Type)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            card.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }
                //Eğer ilk 2 oyuncunun attığından elimde yoksa ve koz varsa
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // No led-suit card in hand, so the player must trump if possible. Playing
                        // a trump here marks the third player as having trumped, which the
                        // fourth-position rules read.
                        if (card.GetComponent<Card>().Type == Koz)
                        {
                            //koz varmış artık onları aç
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            //oyunculara koz çıktı bilgisini yolla
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC(nameof(Rpc.UcuncuOyuncuKozCaktiGonder), PhotonTargets.Others);
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            card.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }
                //koz da yoksa kartları komple aç
                if (!KartHazir)
                {
                    // No led suit and no trump, so every card opens.
                    foreach (GameObject card in BenimKartlarim)
                    {
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
            }

            //Eğer 2. oyuncu koz çıktıysa
            if (IkinciOyuncuKozCakti)
            {
                //önce birinci atılanın tipinden olanları aç
                foreach (GameObject card in BenimKartlarim)
                {
                    // A trump is already on the table, so no led-suit card can win; every led-suit
                    // card is allowed regardless of rank.
                    if (card.GetComponent<Card>().Type == YerdekiKart1.Type)
                    {
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        // Only greyed here; Yasak stays as the initial pass set it.
                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                    }
                }
                //Yukarıdan sonuç çıkmadıysa koza bak, elindeki koz daha büyükse onu aç.
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // Without the led suit, the player must overtrump if able. Example: the
                        // second player trumped with maca 8 and the hand holds maca 10 and maca 5,
                        // so only maca 10 opens.
                        if (card.GetComponent<Card>().Type == Koz && card.GetComponent<Card>().No > YerdekiKart2.No)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        }
                    }
                }
                //Buna rağmen sonuç çıkmadıysa elde koz varsa onları aç
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // No trump above the second player's, but any trump is still required, and
                        // playing one records the third player as having trumped.
                        if (card.GetComponent<Card>().Type == Koz)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC(nameof(Rpc.UcuncuOyuncuKozCaktiGonder), PhotonTargets.Others);
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        }
                    }
                }
                //Elimde ne atılan tip ne de koz var, hepsini aç.
                if (!KartHazir)
                {
                    // Neither the led suit nor any trump is held, so all cards open.
                    foreach (GameObject card in BenimKartlarim)
                    {
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
                KartHazir = false;
            }
            // Exit reset. Both per-trick trump flags are kept for the fourth position to read.
            KartHazir = false;
        }
        /// <summary>
        /// Restricts the local hand for the last card of the trick. Without a recorded trump from
        /// the second or third player, it finds the strongest led-suit card among the three and
        /// applies the four fallback steps against it. Otherwise it opens led-suit cards first,
        /// then trumps above the highest table trump, then any trump, then everything. It ends the
        /// trick's rule state by clearing both per-trick trump flags, and the first branch never
        /// sets them, so only one branch runs.
        /// </summary>
        internal void DorduncuAtan()
        {
            BenimKartlarim = this.GetComponent<Main>().BenimKartlarim;
            KartHazir = false;

            //Hepsini pasif say, sonra kurala uyanları aktif et.
            foreach (GameObject card in BenimKartlarim)
            {
                card.GetComponent<KartTiklama>().Yasak = true;
                card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }

            Card2 yerdeki1 = YerdekiKart1;
            Card2 yerdeki2 = YerdekiKart2;
            Card2 yerdeki3 = YerdekiKart3;
            Card2 enBuyuk;

            //Önce yerdeki en büyük kartı bulup değişkene veriyorum,
            //kalan kısım sadece bu değişkeni kullanıyor.
            if (!IkinciOyuncuKozCakti && !UcuncuOyuncuKozCakti)
            {
                // Worked example: led kupa 9, second kupa 12, third sinek 14. The first two share
                // a suit but 9 is not above 12, so the else-if compares the second card with the
                // third. Sinek differs from kupa, so enBuyuk becomes kupa 12.
                if (yerdeki1.Type == yerdeki2.Type)
                {
                    if (yerdeki1.No > yerdeki2.No)
                    {
                        //1, 2den büyük
                        if (yerdeki1.Type == yerdeki3.Type)
                        {
                            if (yerdeki1.No > yerdeki3.No)
                            {
                                //1, 2den ve 3ten büyük, 1 kalıyor
                                enBuyuk = yerdeki1;
                            }
                            else
                            {
                                //1, 2den büyük, 3ten küçük 3 geliyor
                                enBuyuk = yerdeki3;
                            }
                        }
                        else
                        {
                            //1 2den büyük 3 aynı tip değil 1 büyük
                            enBuyuk = yerdeki1;
                        }
                    }
                    else if (yerdeki2.Type == yerdeki3.Type)
                    {
                        if (yerdeki2.No > yerdeki3.No)
                        {
                            //2 3ten büyük 2 büyük
                            enBuyuk = yerdeki2;
                        }
                        else
                        {
                            //2 3ten küçük 3 büyük
                            enBuyuk = yerdeki3;
                        }
                    }
                    else
                    {
                        //2 ile 3 aynı tip değil 2 büyük
                        enBuyuk = yerdeki2;
                    }
                }
                else if (yerdeki1.Type == yerdeki3.Type)
                {
                    if (yerdeki1.No > yerdeki3.No)
                    {
                        //1 2yle aynı tip değil, 1 3ten büyük, 1 büyük
                        enBuyuk = yerdeki1;
                    }
                    else
                    {
                        //1 2yle aynı tip değil, 1 3ten küçük, 3 büyük
                        enBuyuk = yerdeki3;
                    }
                }
                else
                {
                    //2 ve 3 birinci atılanın tipinde değil, 1 büyük
                    enBuyuk = yerdeki1;
                }
                // Continuing the example, a hand of kupa 13, kupa 5 and karo 2 opens only kupa 13,
                // the one led-suit card above 12.
                foreach (GameObject card in BenimKartlarim)
                {
                    if (card.GetComponent<Card>().Type == enBuyuk.Type && card.GetComponent<Card>().No > enBuyuk.No)
                    {
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        card.GetComponent<KartTiklama>().Yasak = true;
                    }
                }
                // No card beats enBuyuk, so any card of its suit is allowed. In every branch
                // above, that suit is the led suit.
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        if (card.GetComponent<Card>().Type == enBuyuk.Type)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            card.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // Trumping as fourth player sets only KozCikti, since the per-trick flags
                        // are cleared at the end of this method anyway.
                        if (card.GetComponent<Card>().Type == Koz)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            //koz çıktı bilgisini oyunculara yolla
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);

                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            card.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // No led suit and no trump, so all cards open.
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
            }

            // With a trump on the table from the second or third player, the led card no longer
            // decides, and the higher of the table trumps becomes the one to beat.
            if (IkinciOyuncuKozCakti || UcuncuOyuncuKozCakti)
            {
                //Eğer 3 veya 2 alanda koz çıktıysa
                //Kozlardan hangisi büyük bakalım
                if (yerdeki3.Type == Koz && yerdeki2.Type == Koz)
                {
                    //3 ve 2 koz, 2 büyük
                    if (yerdeki2.No > yerdeki3.No)
                    {
                        enBuyuk = yerdeki2;
                    }
                    else
                    {
                        //3 ve 2 koz, 3 büyük
                        enBuyuk = yerdeki3;
                    }
                }
                else if (yerdeki3.Type == Koz)
                {
                    //3 koz 2 koz değil
                    enBuyuk = yerdeki3;
                }
                else
                {
                    //3 koz değil 2 koz demek zorundayım
                    enBuyuk = yerdeki2;
                }
                // Example: trump maca, second played maca 7, third maca 11, so enBuyuk is maca 11.
                // A hand with no led-suit card then opens maca 13 but not maca 9 in the overtrump
                // step.
                foreach (GameObject card in BenimKartlarim)
                {
                    // Any led-suit card is allowed first, since none can beat a trump.
                    if (card.GetComponent<Card>().Type == YerdekiKart1.Type)
                    {
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        card.GetComponent<KartTiklama>().Yasak = true;
                    }
                }
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // Overtrump step: only trumps above enBuyuk open.
                        if (card.GetComponent<Card>().Type == Koz && card.GetComponent<Card>().No > enBuyuk.No)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            card.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (GameObject card in BenimKartlarim)
                    {
                        // No higher trump, so any trump is allowed.
                        if (card.GetComponent<Card>().Type == Koz)
                        {
                            card.GetComponent<Image>().color = new Color(1, 1, 1);
                            card.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            //koz çıktı bilgisini diğer oyunculara yolla
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                        }
                        else
                        {
                            card.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            card.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    // Neither the led suit nor a trump is held, so everything opens.
                    foreach (GameObject card in BenimKartlarim)
                    {
                        card.GetComponent<Image>().color = new Color(1, 1, 1);
                        card.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
            }
            // These resets end the trick's rule state on this client. TurSonuKozCaktilariResetle
            // clears the same flags too.
            KartHazir = false;
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
        }
        /// <summary>
        /// Yapay zeka ilk atan olduğunda atabileceği kartları belirler
        /// ve atacağı kartı seçtirir
        /// </summary>
        internal void YzBirinciAtan(List<Card2> yzKartlari)
        {
            // Same rule as BirinciAtan, applied to the Card2.Yasak flags of an AI hand without any
            // colouring.
            foreach (Card2 card in yzKartlari)
            {
                card.Yasak = true;
            }
            if (!KozCikti)
            {
                foreach (Card2 card in yzKartlari)
                {
                    if (card.Type == Koz)
                    {
                        card.Yasak = true;
                    }
                    else
                    {
                        card.Yasak = false;
                    }
                }
            }
            else if (KozCikti)
            {
                foreach (Card2 card in yzKartlari)
                {
                    card.Yasak = false;
                }
            }
            byte sayac = 0;
            foreach (Card2 card in yzKartlari)
            {
                if (card.Yasak)
                {
                    sayac++;
                }
            }
            // An all-trump or empty AI hand reopens everything and announces KozCikti, just as
            // BirinciAtan does for the local hand.
            if (yzKartlari.Count == sayac)
            {
                foreach (var item in yzKartlari)
                {
                    item.Yasak = false;
                }
                KozCikti = true;
                photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
            }
            // The chosen card is sent later by a coroutine, so this method returns before the card
            // reaches the table.
            YzYerineBirinciOyna(yzKartlari);
        }
        /// <summary>
        /// Mirror of IkinciAtan for an AI hand: the same four steps, from beating the led card down
        /// to playing anything, with the same flags and RPCs. Only Card2.Yasak changes, and
        /// YzYerineIkinciOyna then chooses among the open cards.
        /// </summary>
        internal void YzIkinciAtan(List<Card2> yzKartlari)
        {
            KartHazir = false;
            foreach (Card2 card in yzKartlari)
            {
                card.Yasak = true;
            }
            foreach (Card2 card in yzKartlari)
            {
                // Example: led kupa 7 with an AI hand of kupa 11, kupa 2, sinek 5 opens only kupa
                // 11.
                if (card.Type == YerdekiKart1.Type && card.No > YerdekiKart1.No)
                {
                    card.Yasak = false;
                    KartHazir = true;
                }
                else
                {
                    card.Yasak = true;
                }
            }
            if (!KartHazir)
            {
                foreach (Card2 card in yzKartlari)
                {
                    if (card.Type == YerdekiKart1.Type)
                    {
                        card.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        card.Yasak = true;
                    }
                }
            }
            if (!KartHazir)
            {
                foreach (Card2 card in yzKartlari)
                {
                    // As in IkinciAtan, the flag assignments and the three RPCs repeat for every
                    // trump held.
                    if (card.Type == Koz)
                    {
                        card.Yasak = false;
                        KartHazir = true;
                        KozCikti = true;
                        IkinciOyuncuKozCakti = true;
                        photonView.RPC(nameof(Rpc.IkinciOyuncuKozCaktiGonder), PhotonTargets.Others);
                        photonView.RPC(nameof(Rpc.UcuncuOyuncuKozCaktiGonder), PhotonTargets.Others);
                        photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                    }
                    else
                    {
                        card.Yasak = true;
                    }
                }
            }
            if (!KartHazir)
            {
                foreach (Card2 card in yzKartlari)
                {
                    card.Yasak = false;
                }
            }
            // Cleared before the choice step, which does not read it.
            KartHazir = false;
            YzYerineIkinciOyna(yzKartlari);
        }
        /// <summary>
        /// Mirror of UcuncuAtan for an AI hand, followed by YzYerineUcuncuOyna choosing among the
        /// open cards.
        /// </summary>
        internal void YzUcuncuAtan(List<Card2> yzKartlari)
        {
            KartHazir = false;
            foreach (Card2 card in yzKartlari)
            {
                card.Yasak = true;
            }
            Card2 enBuyuk;
            Card2 yerdeki1 = YerdekiKart1;
            Card2 yerdeki2 = YerdekiKart2;
            if (!IkinciOyuncuKozCakti)
            {
                if (yerdeki1.Type == yerdeki2.Type)
                {
                    if (yerdeki1.No > yerdeki2.No)
                    {
                        enBuyuk = yerdeki1;
                    }
                    else
                    {
                        enBuyuk = yerdeki2;
                    }
                }
                else
                {
                    // The off-suit second card cannot win without a recorded trump, so the led
                    // card is the one to beat.
                    enBuyuk = yerdeki1;
                }
                foreach (Card2 card in yzKartlari)
                {
                    if (card.Type == enBuyuk.Type && card.No > enBuyuk.No)
                    {
                        card.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        card.Yasak = true;
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        if (card.Type == enBuyuk.Type)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        if (card.Type == Koz)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC(nameof(Rpc.UcuncuOyuncuKozCaktiGonder), PhotonTargets.Others);
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                        }
                        else
                        {
                            card.Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        card.Yasak = false;
                    }
                }
            }
            // In this trumped branch the loops only open cards and never lock them, so the locking
            // pass at the top decides the rest.
            if (IkinciOyuncuKozCakti)
            {
                foreach (Card2 card in yzKartlari)
                {
                    if (card.Type == YerdekiKart1.Type)
                    {
                        card.Yasak = false;
                        KartHazir = true;
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        // Overtrump test against the number of the second player's trump.
                        if (card.Type == Koz && card.No > YerdekiKart2.No)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        if (card.Type == Koz)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC(nameof(Rpc.UcuncuOyuncuKozCaktiGonder), PhotonTargets.Others);
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        card.Yasak = false;
                    }
                }
                KartHazir = false;
            }
            // The per-trick trump flags are left set for the fourth position.
            KartHazir = false;
            YzYerineUcuncuOyna(yzKartlari);
        }
        /// <summary>
        /// Mirror of DorduncuAtan for an AI hand. Both per-trick trump flags are cleared before
        /// YzYerineDorduncuOyna runs, and that method reads the table cards' types directly
        /// instead.
        /// </summary>
        internal void YzDorduncuAtan(List<Card2> yzKartlari)
        {
            KartHazir = false;
            foreach (Card2 card in yzKartlari)
            {
                card.Yasak = true;
            }
            Card2 yerdeki1 = YerdekiKart1;
            Card2 yerdeki2 = YerdekiKart2;
            Card2 yerdeki3 = YerdekiKart3;
            Card2 enBuyuk;
            if (!IkinciOyuncuKozCakti && !UcuncuOyuncuKozCakti)
            {
                // Same strongest-card search as DorduncuAtan; enBuyuk ends up in the led suit in
                // every branch.
                if ((yerdeki1.Type == yerdeki2.Type))
                {
                    if (yerdeki1.No > yerdeki2.No)
                    {
                        if ((yerdeki1.Type == yerdeki3.Type))
                        {
                            if (yerdeki1.No > yerdeki3.No)
                            {
                                enBuyuk = yerdeki1;
                            }
                            else
                            {
                                enBuyuk = yerdeki3;
                            }
                        }
                        else
                        {
                            enBuyuk = yerdeki1;
                        }
                    }
                    else if ((yerdeki2.Type == yerdeki3.Type))
                    {
                        if (yerdeki2.No > yerdeki3.No)
                        {
                            enBuyuk = yerdeki2;
                        }
                        else
                        {
                            enBuyuk = yerdeki3;
                        }
                    }
                    else
                    {
                        enBuyuk = yerdeki2;
                    }
                }
                else if ((yerdeki1.Type == yerdeki3.Type))
                {
                    if ((yerdeki1.No > yerdeki3.No))
                    {
                        enBuyuk = yerdeki1;
                    }
                    else
                    {
                        enBuyuk = yerdeki3;
                    }
                }
                else
                {
                    enBuyuk = yerdeki1;
                }
                foreach (Card2 card in yzKartlari)
                {
                    if (card.Type == enBuyuk.Type && card.No > enBuyuk.No)
                    {
                        card.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        card.Yasak = true;
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        if (card.Type == enBuyuk.Type)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        if (card.Type == Koz)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);

                        }
                        else
                        {
                            card.Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        card.Yasak = false;
                    }
                }
            }

            if (IkinciOyuncuKozCakti || UcuncuOyuncuKozCakti)
            {
                if (yerdeki3.Type == Koz && yerdeki2.Type == Koz)
                {
                    if (yerdeki2.No > yerdeki3.No)
                    {
                        enBuyuk = yerdeki2;
                    }
                    else
                    {
                        enBuyuk = yerdeki3;
                    }
                }
                else if (yerdeki3.Type == Koz)
                {
                    enBuyuk = yerdeki3;
                }
                else
                {
                    enBuyuk = yerdeki2;
                }
                // Led-suit cards first, since none can beat a table trump.
                foreach (Card2 card in yzKartlari)
                {
                    if (card.Type == YerdekiKart1.Type)
                    {
                        card.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        card.Yasak = true;
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        // Example: table trumps karo 6 and karo 9 make enBuyuk karo 9, so karo 12
                        // opens here and karo 8 does not.
                        if (card.Type == Koz && card.No > enBuyuk.No)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            card.Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        if (card.Type == Koz)
                        {
                            card.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            photonView.RPC(nameof(Rpc.KozCiktiGonder), PhotonTargets.Others);
                        }
                        else
                        {
                            card.Yasak = true;
                        }
                    }
                }
                if (!KartHazir)
                {
                    foreach (Card2 card in yzKartlari)
                    {
                        card.Yasak = false;
                    }
                }
            }
            KartHazir = false;
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
            // The flags were cleared above, so the choice works only from the slots and the open
            // cards.
            YzYerineDorduncuOyna(yzKartlari);
        }
        /// <summary>
        /// Yapay zekanın atabileceği kartları büyükten küçüğe sıralar;
        /// en büyük kart as ya da o tipin kalan en büyüğüyse onu, değilse en küçüğünü atar.
        /// </summary>
        private void YzYerineBirinciOyna(List<Card2> yzKartlari)
        {
            //Önce atılabilir kartları tutan bir liste oluşturalım
            List<Card2> aktifKartlar = new List<Card2>();
            //Elimdeki kartlara göz gezdireceğim.
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                Card2 card = yzKartlari[i];
                //Eğer kartı atma izni varsa
                if (!card.Yasak)
                {
                    //Yalnızca aktif olanları topla
                    aktifKartlar.Add(card);
                }
            }
            //Aktif olanların hepsini al ve büyükten küçüğe doğru sırala
            var aktifKartlarBuyuktenKucuge = aktifKartlar.OrderByDescending(k => k.No).ToList();
            // The sort is by number only, across suits, so the last entry is the lowest-numbered
            // open card of any suit. OrderByDescending is stable, so equal numbers keep their hand
            // order. For a non-empty hand the list is non-empty, because YzBirinciAtan reopens
            // every card when all are locked.
            Card2 siraliKartimYZ = null;

            // An ace, number 14, has nothing above it in its suit, so it is led straight away.
            if (aktifKartlarBuyuktenKucuge[0].No == 14)
            {
                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
            }
            else
            {
                // Otherwise the best card leads only if it matches index 0 of its suit's remaining
                // list, meaning every higher rank of that suit has been recorded as played.
                // Example: the best open card is kupa 13 and kupa 14 was recorded, so
                // KupaKalanlar[0] is 13 and kupa 13 leads. With kupa 14 still listed, the lowest
                // open card leads instead.
                switch (aktifKartlarBuyuktenKucuge[0].Type)
                {
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0])
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                // The fallback is the lowest-numbered open card, which may belong
                                // to a different suit than the best card.
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0])
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0])
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0])
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                }
            }
            // Sending is delayed by the coroutine; the choice itself is final here.
            StartCoroutine(YzninKartiGonder(siraliKartimYZ));
        }

        /// <summary>
        /// Chooses the AI's card when it plays second, from the cards YzIkinciAtan left open. A
        /// forced trump goes in as the lowest trump. On a trump lead or when following suit, the
        /// best card is played only if it is the highest unseen rank of its suit and above the led
        /// number, otherwise the lowest open card. In any other case the lowest open card is
        /// discarded.
        /// </summary>
        private void YzYerineIkinciOyna(List<Card2> yzKartlari)
        {
            List<Card2> aktifKartlar = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                Card2 card = yzKartlari[i];
                if (!card.Yasak)
                {
                    aktifKartlar.Add(card);
                }
            }
            var aktifKartlarBuyuktenKucuge = aktifKartlar.OrderByDescending(k => k.No).ToList();
            Card2 siraliKartimYZ = null;
            // A trump at the top of the open list under a non-trump lead means YzIkinciAtan
            // reached its trump step, where only trumps were opened. The last entry is therefore
            // the AI's lowest trump.
            if (aktifKartlarBuyuktenKucuge[0].Type == Koz && YerdekiKart1.Type != Koz)
            {
                //Elimizdeki en büyük koz ve yerdeki atılan koz değil
                //Küçük kozu atabiliriz.
                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
            }
            else if (YerdekiKart1.Type == Koz)
            {
                //Yerdeki koz
                if (aktifKartlarBuyuktenKucuge[0].Type == Koz)
                {
                    // Switching on a trump's own suit picks the remaining list of the trump suit.
                    switch (aktifKartlarBuyuktenKucuge[0].Type)
                    {
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                // Example: trump kupa, led kupa 9, and the AI has kupa 13 and kupa
                                // 10 open. If kupa 14 was recorded, KupaKalanlar[0] is 13 and 9 is
                                // below 13, so kupa 13 is played; otherwise kupa 10 goes.
                                if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // A trump was led and the AI's best open card is not a trump, so it cannot win
                    // and the lowest open card goes.
                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                }
            }
            else if (aktifKartlarBuyuktenKucuge[0].Type == YerdekiKart1.Type)
            {
                // Following the led suit, the best card plays only when it is the highest unseen
                // rank of that suit and above the led number.
                switch (aktifKartlarBuyuktenKucuge[0].Type)
                {
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                }
            }
            else
            {
                // The best open card is neither trump nor the led suit, so nothing can win and the
                // lowest open card goes.
                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
            }
            StartCoroutine(YzninKartiGonder(siraliKartimYZ));
        }

        /// <summary>
        /// Chooses the AI's card when it plays third. It checks, in order, a trump lead, a trump
        /// from the second player, a forced trump of its own and an off-suit best card. In the
        /// trump-lead, second-trump and follow-suit cases, the best card is played only if it is
        /// the highest unseen rank of its suit and its number exceeds both table numbers; otherwise
        /// the lowest open card goes.
        /// </summary>
        private void YzYerineUcuncuOyna(List<Card2> yzKartlari)
        {
            List<Card2> aktifKartlar = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                Card2 card = yzKartlari[i];
                if (!card.Yasak)
                {
                    aktifKartlar.Add(card);
                }
            }
            var aktifKartlarBuyuktenKucuge = aktifKartlar.OrderByDescending(k => k.No).ToList();
            Card2 siraliKartimYZ = null;
            // The led card is checked before the second card, so a trump lead takes this branch
            // even when the second card is also a trump.
            if (YerdekiKart1.Type == Koz)
            {
                //yerdeki koz
                if (aktifKartlarBuyuktenKucuge[0].Type == Koz)
                {
                    switch (aktifKartlarBuyuktenKucuge[0].Type)
                    {
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                // Example: trump sinek led as sinek 6, second sinek 11, and the
                                // AI's best is sinek 12 with sinek 14 and 13 recorded.
                                // SinekKalanlar[0] is 12, and 12 is above 6 and 11, so sinek 12 is
                                // played.
                                if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // A trump was led and no trump tops the open list, so the lowest card is
                    // discarded.
                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                }
            }
            else if (YerdekiKart2.Type == Koz)
            {
                //yerdeki 2. alandaki koz
                if (aktifKartlarBuyuktenKucuge[0].Type == Koz)//elimdeki en büyük koz
                {
                    // The second player trumped. The AI's own trump plays high only when it is the
                    // highest unseen trump and its number exceeds both table numbers.
                    switch (aktifKartlarBuyuktenKucuge[0].Type)
                    {
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // The AI cannot beat the second player's trump without a trump, so the lowest
                    // card goes.
                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                }
            }
            else if (aktifKartlarBuyuktenKucuge[0].Type == Koz)
            {
                //yerdekilerin hiçbirinde koz yok elimde var
                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
            }
            else if (aktifKartlarBuyuktenKucuge[0].Type != YerdekiKart1.Type)
            {
                //elimdeki en büyük kart yerdekilerin tipine uymuyor
                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
            }
            else
            {
                // No trump anywhere and the AI follows suit: the best card is played only when it
                // is the highest unseen rank of the suit and above both table numbers.
                switch (aktifKartlarBuyuktenKucuge[0].Type)
                {
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge[0];
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                }
            }
            // Starts the delayed send of the chosen card.
            StartCoroutine(YzninKartiGonder(siraliKartimYZ));
        }
        /// <summary>
        /// Chooses the AI's card when it plays last, from the cards YzDorduncuAtan left open. The
        /// branches mirror the third-position method with all three table numbers in the test.
        /// Every assignment here takes the last entry of the sorted list, so the AI plays its
        /// lowest-numbered open card in each case.
        /// </summary>
        private void YzYerineDorduncuOyna(List<Card2> yzKartlari)
        {
            List<Card2> aktifKartlar = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                Card2 card = yzKartlari[i];
                if (!card.Yasak)
                {
                    aktifKartlar.Add(card);
                }
            }
            var aktifKartlarBuyuktenKucuge = aktifKartlar.OrderByDescending(k => k.No).ToList();
            Card2 siraliKartimYZ = null;
            // Any trump among the three table cards sends the choice through the trump branches.
            if (YerdekiKart1.Type == Koz || YerdekiKart2.Type == Koz || YerdekiKart3.Type == Koz)
            {
                //1.si koz
                if (YerdekiKart1.Type == Koz)
                {
                    if (aktifKartlarBuyuktenKucuge[0].Type == Koz)
                    {
                        switch (aktifKartlarBuyuktenKucuge[0].Type)
                        {
                            case Maca:
                                if (MacaKalanlar != null)
                                {
                                    if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                    else
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                }
                                break;
                            case Sinek:
                                if (SinekKalanlar != null)
                                {
                                    if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                    else
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                }
                                break;
                            case Karo:
                                if (KaroKalanlar != null)
                                {
                                    if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                    else
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                }
                                break;
                            case Kupa:
                                if (KupaKalanlar != null)
                                {
                                    if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                    else
                                    {
                                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                    }
                }
                //2. veya 3. koz
                else if (aktifKartlarBuyuktenKucuge[0].Type == Koz)
                {
                    switch (aktifKartlarBuyuktenKucuge[0].Type)
                    {
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                                else
                                {
                                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                }
            }

            else if (aktifKartlarBuyuktenKucuge[0].Type == Koz)
            {
                // No trump on the table but a trump tops the open list, so trumps were the only
                // cards opened and the lowest one goes.
                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
            }
            else if (aktifKartlarBuyuktenKucuge[0].Type != YerdekiKart1.Type)
            {
                // The best card is off-suit and not a trump, so the lowest open card goes.
                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
            }
            else
            {
                switch (aktifKartlarBuyuktenKucuge[0].Type)
                {
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == MacaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == SinekKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KaroKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (aktifKartlarBuyuktenKucuge[0].No == KupaKalanlar[0] && YerdekiKart1.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart2.No < aktifKartlarBuyuktenKucuge[0].No && YerdekiKart3.No < aktifKartlarBuyuktenKucuge[0].No)
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                            else
                            {
                                siraliKartimYZ = aktifKartlarBuyuktenKucuge.LastOrDefault();
                            }
                        }
                        break;
                }
            }
            // Starts the delayed send of the chosen card.
            StartCoroutine(YzninKartiGonder(siraliKartimYZ));
        }
        /// <summary>
        /// Yapay zekanın seçtiği kartı bir saniye bekledikten sonra
        /// tüm oyunculara gönderir ve yapay zekanın listesinden siler.
        /// Aynı oyuncu üst üste oynatılmaya çalışılırsa iptal eder.
        /// </summary>
        private IEnumerator YzninKartiGonder(Card2 atilacakKart)
        {
            // SonOynayanOyuncu on Rpc holds the seat that last sent a card. A request for that
            // same seat ends the coroutine before anything is sent.
            if (this.GetComponent<Rpc>().SonOynayanOyuncu == atilacakKart.PlayerNo)
            {
                Debug.Log("2.kez yz yerine oyna geldi, iptal edildi");
                yield break;
            }
            // Recorded before the wait, so a second request for the same AI during the one-second
            // delay is also rejected.
            this.GetComponent<Rpc>().SonOynayanOyuncu = atilacakKart.PlayerNo;
            float saniye = 1f;
            yield return new WaitForSeconds(saniye);
            // Sent to every client, including this one, with the AI's seat, suit and number.
            // ZamanDoldu uses the same RPC for the local player's card.
            photonView.RPC(nameof(Rpc.BenOynadim), PhotonTargets.All, atilacakKart.PlayerNo, atilacakKart.Type, atilacakKart.No);
            // Removed from Main's AI hand only after the send.
            this.GetComponent<Main>().YzAtilanKartiListedenSil(atilacakKart);
        }
        /// <summary>
        /// Starts the wait for the trump choice. When the local player is the selector and
        /// sececekOyuncu is 0, a 16-second KozZamaniDoldu timer starts and the local clock shows.
        /// In every other case the connection-error handling on Rpc restarts and the clock of the
        /// selector's seat shows.
        /// </summary>
        internal void KozSeciliyor(bool benMi, byte sececekOyuncu)
        {
            if (benMi && sececekOyuncu == 0)
            {
                // If the player has not chosen within 16 seconds, KozZamaniDoldu picks the most
                // common suit. The bool overload of ZamanlayiciAnimasyonlariniKapat cancels this
                // timer.
                Invoke(nameof(KozZamaniDoldu), 16f);
                SaatBen.SetActive(true);
            }
            else
            {
                // The connection-error handling on Rpc is closed and its invoke started again each
                // time this client waits on someone else.
                this.GetComponent<Rpc>().BaglantiHatasiKapat();
                this.GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
                // Neremde turns the local player number and the selector's number into a seat on
                // this screen. A seat other than right, top or left shows no clock.
                byte yer = KullaniciTanimliScriptler.Yerler.Neremde(this.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, sececekOyuncu);
                if (yer == Yerler.Sag)
                {
                    SaatSag.SetActive(true);
                }
                else if (yer == Yerler.Ust)
                {
                    SaatUst.SetActive(true);
                }
                else if (yer == Yerler.Sol)
                {
                    SaatSol.SetActive(true);
                }
            }
        }
        /// <summary>
        /// Starts the local player's turn. It hides every clock and cancels any pending ZamanDoldu,
        /// lifts the turn lock, schedules ZamanDoldu 16 seconds out and shows the local clock.
        /// Because the cancel comes first, repeated calls leave only one pending auto-play.
        /// </summary>
        internal void SiraBende()
        {
            ZamanlayiciAnimasyonlariniKapat();
            KartAtmakYasak = false;
            // If the player has not played within 16 seconds, ZamanDoldu plays the highest open
            // card automatically.
            Invoke(nameof(ZamanDoldu), 16f);
            SaatBen.SetActive(true);
        }
        /// <summary>
        /// Starts another player's turn on this client. It hides clocks and cancels the local
        /// auto-play timer, restarts Rpc's connection-error handling, locks local play and shows
        /// the clock for that seat. On the master client, when the seat belongs to an AI, it also
        /// takes that AI's hand and runs the rule method for its position, which ends by sending
        /// the AI's card.
        /// </summary>
        internal void SiraBaskasinda(byte playerNo)
        {
            ZamanlayiciAnimasyonlariniKapat();
            this.GetComponent<Rpc>().BaglantiHatasiKapat();
            this.GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
            KartAtmakYasak = true;
            byte yer = KullaniciTanimliScriptler.Yerler.Neremde(this.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, playerNo);
            if (yer == Yerler.Sag)
            {
                SaatSag.SetActive(true);
            }
            else if (yer == Yerler.Ust)
            {
                SaatUst.SetActive(true);
            }
            else if (yer == Yerler.Sol)
            {
                SaatSol.SetActive(true);
            }
            // Only the master client plays for AI seats, so each AI card is chosen and sent by one
            // client; human seats skip this block.
            if (PhotonNetwork.isMasterClient && this.GetComponent<Main>().OyundaYapayZekaVar && this.GetComponent<Main>().YzOyuncular.Contains(playerNo))
            {
                List<Card2> yzKartlari = null;
                // AI hands are kept in Main per seat number 1 to 4, and any other number leaves
                // yzKartlari null.
                switch (playerNo)
                {
                    case 1:
                        yzKartlari = this.GetComponent<Main>().Yz1Kartlari;
                        break;
                    case 2:
                        yzKartlari = this.GetComponent<Main>().Yz2Kartlari;
                        break;
                    case 3:
                        yzKartlari = this.GetComponent<Main>().Yz3Kartlari;
                        break;
                    case 4:
                        yzKartlari = this.GetComponent<Main>().Yz4Kartlari;
                        break;
                    default:
                        break;
                }
                // The first empty slot gives the AI's position in the trick: slot one empty means
                // it leads, slot two empty means it plays second, and so on. With all four slots
                // filled, no AI method runs.
                if (YerdekiKart1.Type == "bos")
                {
                    YzBirinciAtan(yzKartlari);
                }
                else if (YerdekiKart2.Type == "bos")
                {
                    YzIkinciAtan(yzKartlari);
                }
                else if (YerdekiKart3.Type == "bos")
                {
                    YzUcuncuAtan(yzKartlari);
                }
                else if (YerdekiKart4.Type == "bos")
                {
                    YzDorduncuAtan(yzKartlari);
                }
            }


        }
        /// <summary>
        /// True once all four slots hold a card, which marks a finished trick.
        /// </summary>
        internal bool TurBittiMi()
        {
            return YerdekiKart1.Type != "bos" && YerdekiKart2.Type != "bos" && YerdekiKart3.Type != "bos" && YerdekiKart4.Type != "bos";
        }
        /// <summary>
        /// Koz seçme süresi dolarsa elde en çok bulunan tipi koz olarak seçer.
        /// </summary>
        internal void KozZamaniDoldu()
        {
            byte macaSayisi = 0;
            byte kupaSayisi = 0;
            byte karoSayisi = 0;
            byte sinekSayisi = 0;
            // Re-read from Main. Cards whose Type is none of the four suits are not counted.
            BenimKartlarim = this.GetComponent<Main>().BenimKartlarim;
            for (int i = 0; i < BenimKartlarim.Count; i++)
            {
                GameObject kart = BenimKartlarim[i];
                switch (kart.GetComponent<Card>().Type)
                {
                    case Maca:
                        macaSayisi++;
                        break;
                    case Karo:
                        karoSayisi++;
                        break;
                    case Sinek:
                        sinekSayisi++;
                        break;
                    case Kupa:
                        kupaSayisi++;
                        break;
                }
            }
            // Ties go to the first suit in the order maca, kupa, sinek, karo. Example: 4 maca, 4
            // kupa, 3 sinek and 2 karo give a maximum of 4, which matches maca first, so maca
            // becomes trump; with 2, 5, 5, 1 it would be kupa.
            byte yuksek = Math.Max(Math.Max(Math.Max(macaSayisi, kupaSayisi), karoSayisi), sinekSayisi);
            string koz;
            if (yuksek == macaSayisi)
            {
                koz = Maca;
            }
            else if (yuksek == kupaSayisi)
            {
                koz = Kupa;
            }
            else if (yuksek == sinekSayisi)
            {
                koz = Sinek;
            }
            else
            {
                koz = Karo;
            }
            this.GetComponent<IhalePaneli>().KozuSec(koz);
        }
        /// <summary>
        /// Süre dolunca atılabilir kartlardan en büyüğünü otomatik olarak atar
        /// ve diğer oyunculara bildirir.
        /// </summary>
        internal void ZamanDoldu()
        {
            // Uses the Yasak flags left by the rule method run for this turn. With a non-empty
            // hand at least one card is open, because each rule method ends by opening every card
            // when nothing else qualified.
            List<GameObject> atilabilecekler = new List<GameObject>();
            for (int i = 0; i < this.GetComponent<Main>().BenimKartlarim.Count; i++)
            {
                GameObject kart = this.GetComponent<Main>().BenimKartlarim[i];
                //atılabilir kartları topla
                if (!kart.GetComponent<KartTiklama>().Yasak)
                {
                    atilabilecekler.Add(kart);
                }
            }
            // The highest number wins across suits; for example, with kupa 5 and sinek 12 open,
            // sinek 12 is played.
            var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(a => a.GetComponent<Card>().No).ToList();
            // OtomatikKartAtma yields one frame before touching the card, so the lines below run
            // first. The hand is locked, the card is announced, removed from Main's list and
            // KartPozisyonlari.SiraliKartlarimiAl runs, all before the card moves to the canvas.
            StartCoroutine(OtomatikKartAtma(buyuktenKucugeSirala[0]));
            KartAtmayiYasakla();
            // Sent to all clients, including this one, with this player's number and the card's
            // suit and number.
            photonView.RPC(nameof(Rpc.BenOynadim), PhotonTargets.All, this.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, buyuktenKucugeSirala[0].GetComponent<Card>().Type, buyuktenKucugeSirala[0].GetComponent<Card>().No);
            this.GetComponent<Main>().AttigimKartiListedenSil(buyuktenKucugeSirala[0].GetComponent<Card>().Type, buyuktenKucugeSirala[0].GetComponent<Card>().No);
            this.GetComponent<KartPozisyonlari>().SiraliKartlarimiAl();
        }
        /// <summary>
        /// Otomatik atılan kartı ortaya doğru döndürerek taşır.
        /// </summary>
        private IEnumerator OtomatikKartAtma(GameObject atilacakKart)
        {
            // Eased timing: gecenZaman starts at 0.1 and the step starts at 1, shrinking by a
            // factor of 0.9 each frame. The fraction gecenZaman / 10 goes 0.01, 0.11, 0.20, 0.28
            // and so on, fast at first and slow near the end. The steps add up to at most 10, so
            // gecenZaman passes 10 after 44 frames, the last one drawn at a fraction of about
            // 0.999.
            float gecenZaman = 0.1f;
            float artisMiktari = 1f;
            float zaman = 10;
            // The one-frame wait lets ZamanDoldu finish locking, announcing and removing the card
            // before it is reparented.
            yield return null;
            RectTransform atilacakRect = atilacakKart.GetComponent<RectTransform>();
            Vector2 originalPosition = atilacakRect.anchoredPosition;
            Quaternion originalRotation = atilacakRect.rotation;

            // Target in the canvas's anchored space and a near half-turn. The card gets within a
            // fraction of a percent of this pose on its last frame.
            Vector2 targetPosition = new Vector2(0, -80);
            Quaternion targetRotation = Quaternion.Euler(0, 0, -175);

            // Enlarged by 10 percent and moved under CanvasOyun keeping its local values, since
            // SetParent with false does not preserve world position. It is drawn on top as the
            // last sibling and tagged "AttigimKart" so an end-of-trick coroutine can find and
            // destroy it.
            atilacakKart.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            atilacakKart.transform.SetParent(this.CanvasOyun.transform, false);
            atilacakKart.transform.SetAsLastSibling();
            atilacakKart.tag = "AttigimKart";
            KartAtmaSesi.GetComponent<AudioSource>().Play();
            while (gecenZaman <= zaman)
            {
                atilacakRect.anchoredPosition = Vector2.Lerp(originalPosition, targetPosition, gecenZaman / zaman);

                atilacakRect.rotation = Quaternion.Lerp(originalRotation, targetRotation, gecenZaman / zaman);

                gecenZaman += artisMiktari;
                artisMiktari *= .9f;
                yield return null;
            }
        }
        /// <summary>
        /// Stores a played card in the first empty table slot and shows its sprite on the
        /// placeholder of the seat that played it, using the same number-to-seat mapping as the
        /// clocks.
        /// </summary>
        internal void KartAtildi(byte oyuncu, string kartTipi, byte kartNo)
        {
            // A new Card2 each time, so each slot holds its own object.
            Card2 newCard = new Card2() { PlayerNo = oyuncu, Type = kartTipi, No = kartNo };
            // kartları atıldığı sıraya göre yere alıyorum
            if (YerdekiKart1.Type == "bos")
            {
                // If all four slots are already filled, the card is not stored.
                YerdekiKart1 = newCard;
            }
            else if (YerdekiKart2.Type == "bos")
            {
                YerdekiKart2 = newCard;
            }
            else if (YerdekiKart3.Type == "bos")
            {
                YerdekiKart3 = newCard;
            }
            else if (YerdekiKart4.Type == "bos")
            {
                YerdekiKart4 = newCard;
            }
            // Builds keys such as "kupa12"; numbers 11 to 14 select Main's J, Q, K and As sprites.
            // A key outside this table keeps the previous sprite.
            switch (string.Format("{0}{1}", kartTipi, kartNo))
            {
                #region Kartlar
                case "maca2":
                    AtilanKartResmi = this.GetComponent<Main>().Maca2;
                    break;
                case "maca3":
                    AtilanKartResmi = this.GetComponent<Main>().Maca3;
                    break;
                case "maca4":
                    AtilanKartResmi = this.GetComponent<Main>().Maca4;
                    break;
                case "maca5":
                    AtilanKartResmi = this.GetComponent<Main>().Maca5;
                    break;
                case "maca6":
                    AtilanKartResmi = this.GetComponent<Main>().Maca6;
                    break;
                case "maca7":
                    AtilanKartResmi = this.GetComponent<Main>().Maca7;
                    break;
                case "maca8":
                    AtilanKartResmi = this.GetComponent<Main>().Maca8;
                    break;
                case "maca9":
                    AtilanKartResmi = this.GetComponent<Main>().Maca9;
                    break;
                case "maca10":
                    AtilanKartResmi = this.GetComponent<Main>().Maca10;
                    break;
                case "maca11":
                    AtilanKartResmi = this.GetComponent<Main>().MacaJ;
                    break;
                case "maca12":
                    AtilanKartResmi = this.GetComponent<Main>().MacaQ;
                    break;
                case "maca13":
                    AtilanKartResmi = this.GetComponent<Main>().MacaK;
                    break;
                case "maca14":
                    AtilanKartResmi = this.GetComponent<Main>().MacaAs;
                    break;
                case "karo2":
                    AtilanKartResmi = this.GetComponent<Main>().Karo2;
                    break;
                case "karo3":
                    AtilanKartResmi = this.GetComponent<Main>().Karo3;
                    break;
                case "karo4":
                    AtilanKartResmi = this.GetComponent<Main>().Karo4;
                    break;
                case "karo5":
                    AtilanKartResmi = this.GetComponent<Main>().Karo5;
                    break;
                case "karo6":
                    AtilanKartResmi = this.GetComponent<Main>().Karo6;
                    break;
                case "karo7":
                    AtilanKartResmi = this.GetComponent<Main>().Karo7;
                    break;
                case "karo8":
                    AtilanKartResmi = this.GetComponent<Main>().Karo8;
                    break;
                case "karo9":
                    AtilanKartResmi = this.GetComponent<Main>().Karo9;
                    break;
                case "karo10":
                    AtilanKartResmi = this.GetComponent<Main>().Karo10;
                    break;
                case "karo11":
                    AtilanKartResmi = this.GetComponent<Main>().KaroJ;
                    break;
                case "karo12":
                    AtilanKartResmi = this.GetComponent<Main>().KaroQ;
                    break;
                case "karo13":
                    AtilanKartResmi = this.GetComponent<Main>().KaroK;
                    break;
                case "karo14":
                    AtilanKartResmi = this.GetComponent<Main>().KaroAs;
                    break;
                case "kupa2":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa2;
                    break;
                case "kupa3":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa3;
                    break;
                case "kupa4":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa4;
                    break;
                case "kupa5":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa5;
                    break;
                case "kupa6":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa6;
                    break;
                case "kupa7":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa7;
                    break;
                case "kupa8":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa8;
                    break;
                case "kupa9":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa9;
                    break;
                case "kupa10":
                    AtilanKartResmi = this.GetComponent<Main>().Kupa10;
                    break;
                case "kupa11":
                    AtilanKartResmi = this.GetComponent<Main>().KupaJ;
                    break;
                case "kupa12":
                    AtilanKartResmi = this.GetComponent<Main>().KupaQ;
                    break;
                case "kupa13":
                    AtilanKartResmi = this.GetComponent<Main>().KupaK;
                    break;
                case "kupa14":
                    AtilanKartResmi = this.GetComponent<Main>().KupaAs;
                    break;
                case "sinek2":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek2;
                    break;
                case "sinek3":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek3;
                    break;
                case "sinek4":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek4;
                    break;
                case "sinek5":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek5;
                    break;
                case "sinek6":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek6;
                    break;
                case "sinek7":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek7;
                    break;
                case "sinek8":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek8;
                    break;
                case "sinek9":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek9;
                    break;
                case "sinek10":
                    AtilanKartResmi = this.GetComponent<Main>().Sinek10;
                    break;
                case "sinek11":
                    AtilanKartResmi = this.GetComponent<Main>().SinekJ;
                    break;
                case "sinek12":
                    AtilanKartResmi = this.GetComponent<Main>().SinekQ;
                    break;
                case "sinek13":
                    AtilanKartResmi = this.GetComponent<Main>().SinekK;
                    break;
                case "sinek14":
                    AtilanKartResmi = this.GetComponent<Main>().SinekAs;
                    break;
                default:
                    break;
                    #endregion
            }
            #region SiraliActive
            // Only the right, top and left seats have placeholders. A card from the local seat
            // updates a slot but shows nothing here.
            byte yer = KullaniciTanimliScriptler.Yerler.Neremde(this.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, oyuncu);
            if (yer == Yerler.Sag)
            {
                SagAtilan.GetComponent<Image>().sprite = AtilanKartResmi;
                SagAtilan.SetActive(true);
                // Moving to the last sibling draws the newest placeholder above the earlier ones.
                SagAtilan.transform.SetAsLastSibling();
            }
            else if (yer == Yerler.Ust)
            {
                UstAtilan.GetComponent<Image>().sprite = AtilanKartResmi;
                UstAtilan.SetActive(true);
                UstAtilan.transform.SetAsLastSibling();
            }
            else if (yer == Yerler.Sol)
            {
                SolAtilan.GetComponent<Image>().sprite = AtilanKartResmi;
                SolAtilan.SetActive(true);
                SolAtilan.transform.SetAsLastSibling();
            }
            #endregion
        }
        /// <summary>
        /// Hides all four clocks, stops the countdown sound and cancels a pending ZamanDoldu. It
        /// leaves a pending KozZamaniDoldu alone; the bool overload cancels that one.
        /// </summary>
        internal void ZamanlayiciAnimasyonlariniKapat()
        {
            SaatSag.SetActive(false);
            SaatSol.SetActive(false);
            SaatUst.SetActive(false);
            SaatBen.SetActive(false);
            SaatSesiObjesi.GetComponent<AudioSource>().Stop();
            CancelInvoke(nameof(ZamanDoldu));
        }
        /// <summary>
        /// Trump-stage overload: with kozStageMi false it returns at once, and with true it hides
        /// the clocks, stops the sound and cancels a pending KozZamaniDoldu instead of ZamanDoldu.
        /// </summary>
        internal void ZamanlayiciAnimasyonlariniKapat(bool kozStageMi)
        {
            if (!kozStageMi)
            {
                return;
            }
            SaatSag.SetActive(false);
            SaatSol.SetActive(false);
            SaatUst.SetActive(false);
            SaatBen.SetActive(false);
            SaatSesiObjesi.GetComponent<AudioSource>().Stop();
            CancelInvoke(nameof(KozZamaniDoldu));
        }
        /// <summary>
        /// Returns the three placeholders to the position and rotation saved in Start, hides them
        /// and restores full alpha, undoing whatever display and sweep changed. Each sweep
        /// coroutine calls it once its loop ends.
        /// </summary>
        internal void KartAtmaAnimasyonlariniSifirla()
        {
            SagAtilan.GetComponent<RectTransform>().anchoredPosition = SagAtilanOrjPos;
            UstAtilan.GetComponent<RectTransform>().anchoredPosition = UstAtilanOrjPos;
            SolAtilan.GetComponent<RectTransform>().anchoredPosition = SolAtilanOrjPos;
            SagAtilan.GetComponent<RectTransform>().rotation = SagAtilanOrjRot;
            UstAtilan.GetComponent<RectTransform>().rotation = UstAtilanOrjRot;
            SolAtilan.GetComponent<RectTransform>().rotation = SolAtilanOrjRot;
            SagAtilan.SetActive(false);
            UstAtilan.SetActive(false);
            SolAtilan.SetActive(false);
            // Full alpha again, undoing any fade applied to these images.
            SagAtilan.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            UstAtilan.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            SolAtilan.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        /// <summary>
        /// Maps the trick winner to a seat on this screen and starts the sweep toward that side,
        /// passing 7 as the end value of the animation counter. A seat outside the four known ones
        /// starts nothing.
        /// </summary>
        internal void TurBittiCoroutineCalistir(byte kazananOyuncu)
        {
            byte yer = KullaniciTanimliScriptler.Yerler.Neremde(this.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, kazananOyuncu);
            if (yer == Yerler.Sag)
            {
                StartCoroutine(TurBittiKartlariSagaVer(7f));
            }
            else if (yer == Yerler.Ust)
            {
                StartCoroutine(TurBittiKartlariUsteVer(7f));
            }
            else if (yer == Yerler.Sol)
            {
                StartCoroutine(TurBittiKartlariSolaVer(7f));
            }
            else if (yer == Yerler.Ben)
            {
                StartCoroutine(TurBittiKartlariBanaVer(7f));
            }
        }
        /// <summary>
        /// Waits 1.5 seconds, then slides canvas children 1 to 4 from their own positions to one
        /// point toward the local seat while fading them out. Afterwards it resets the
        /// placeholders, destroys the auto-played card and tells every client this one is ready for
        /// the next trick.
        /// </summary>
        private IEnumerator TurBittiKartlariBanaVer(float zaman)
        {
            yield return new WaitForSeconds(1.5f);
            float gecenZaman = 1.0f;
            // Children are taken by index, so the four cards to sweep must sit at indexes 1 to 4
            // of CanvasOyun; index 0 is left alone.
            GameObject kart1 = CanvasOyun.transform.GetChild(1).gameObject;
            GameObject kart2 = CanvasOyun.transform.GetChild(2).gameObject;
            GameObject kart3 = CanvasOyun.transform.GetChild(3).gameObject;
            GameObject kart4 = CanvasOyun.transform.GetChild(4).gameObject;
            // Turning each card off and on leaves it active whatever its previous state was.
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            RectTransform kart1Rect = kart1.GetComponent<RectTransform>();
            RectTransform kart2Rect = kart2.GetComponent<RectTransform>();
            RectTransform kart3Rect = kart3.GetComponent<RectTransform>();
            RectTransform kart4Rect = kart4.GetComponent<RectTransform>();
            Image kart1Image = kart1.GetComponent<Image>();
            Image kart2Image = kart2.GetComponent<Image>();
            Image kart3Image = kart3.GetComponent<Image>();
            Image kart4Image = kart4.GetComponent<Image>();
            Vector2 originalPos1 = kart1Rect.anchoredPosition;
            Vector2 originalPos2 = kart2Rect.anchoredPosition;
            Vector2 originalPos3 = kart3Rect.anchoredPosition;
            Vector2 originalPos4 = kart4Rect.anchoredPosition;
            // Shared end point in anchored coordinates; each card moves there from its own start.
            Vector2 targetPosition = new Vector2(0, -400);
            Color32 originalColor = new Color32(255, 255, 255, 255);
            Color32 targetColor = new Color32(255, 255, 255, 0);

            // The counter starts at 1 and grows by 0.2 per frame up to zaman, so with zaman 7 the
            // fraction runs from 1/7, about 0.14, to about 1 over roughly 30 frames. Progress is
            // per frame, not per second, so the sweep takes less time at higher frame rates.
            while (gecenZaman <= zaman)
            {
                kart1Rect.anchoredPosition = Vector2.Lerp(originalPos1, targetPosition, gecenZaman / zaman);
                kart2Rect.anchoredPosition = Vector2.Lerp(originalPos2, targetPosition, gecenZaman / zaman);
                kart3Rect.anchoredPosition = Vector2.Lerp(originalPos3, targetPosition, gecenZaman / zaman);
                kart4Rect.anchoredPosition = Vector2.Lerp(originalPos4, targetPosition, gecenZaman / zaman);

                kart1Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart2Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart3Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart4Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                gecenZaman += 0.2f;
                yield return null;
            }
            // After the sweep, the placeholders go back to their starting layout, hidden and fully
            // opaque, ready for the next trick.
            KartAtmaAnimasyonlariniSifirla();
            // Destroys the one object carrying the tag that OtomatikKartAtma sets.
            Destroy(GameObject.FindGameObjectWithTag("AttigimKart"));
            // Sent to all clients, including this one, after the local animation has finished.
            photonView.RPC(nameof(Rpc.YeniTuraHazirim), PhotonTargets.All);
        }
        /// <summary>
        /// Same sequence as TurBittiKartlariBanaVer, with the cards swept toward the right seat at
        /// (770, 49).
        /// </summary>
        private IEnumerator TurBittiKartlariSagaVer(float zaman)
        {
            yield return new WaitForSeconds(1.5f);
            float gecenZaman = 1.0f;
            GameObject kart1 = CanvasOyun.transform.GetChild(1).gameObject;
            GameObject kart2 = CanvasOyun.transform.GetChild(2).gameObject;
            GameObject kart3 = CanvasOyun.transform.GetChild(3).gameObject;
            GameObject kart4 = CanvasOyun.transform.GetChild(4).gameObject;
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            RectTransform kart1Rect = kart1.GetComponent<RectTransform>();
            RectTransform kart2Rect = kart2.GetComponent<RectTransform>();
            RectTransform kart3Rect = kart3.GetComponent<RectTransform>();
            RectTransform kart4Rect = kart4.GetComponent<RectTransform>();
            Image kart1Image = kart1.GetComponent<Image>();
            Image kart2Image = kart2.GetComponent<Image>();
            Image kart3Image = kart3.GetComponent<Image>();
            Image kart4Image = kart4.GetComponent<Image>();
            Vector2 originalPos1 = kart1Rect.anchoredPosition;
            Vector2 originalPos2 = kart2Rect.anchoredPosition;
            Vector2 originalPos3 = kart3Rect.anchoredPosition;
            Vector2 originalPos4 = kart4Rect.anchoredPosition;
            Vector2 targetPosition = new Vector2(770, 49);
            Color32 originalColor = new Color32(255, 255, 255, 255);
            Color32 targetColor = new Color32(255, 255, 255, 0);

            while (gecenZaman <= zaman)
            {
                kart1Rect.anchoredPosition = Vector2.Lerp(originalPos1, targetPosition, gecenZaman / zaman);
                kart2Rect.anchoredPosition = Vector2.Lerp(originalPos2, targetPosition, gecenZaman / zaman);
                kart3Rect.anchoredPosition = Vector2.Lerp(originalPos3, targetPosition, gecenZaman / zaman);
                kart4Rect.anchoredPosition = Vector2.Lerp(originalPos4, targetPosition, gecenZaman / zaman);

                kart1Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart2Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart3Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart4Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                gecenZaman += 0.2f;
                yield return null;
            }
            KartAtmaAnimasyonlariniSifirla();
            Destroy(GameObject.FindGameObjectWithTag("AttigimKart"));
            photonView.RPC(nameof(Rpc.YeniTuraHazirim), PhotonTargets.All);
        }
        /// <summary>
        /// Same sequence as TurBittiKartlariBanaVer, with the cards swept toward the top seat at
        /// (2, 390).
        /// </summary>
        private IEnumerator TurBittiKartlariUsteVer(float zaman)
        {
            yield return new WaitForSeconds(1.5f);
            float gecenZaman = 1.0f;
            GameObject kart1 = CanvasOyun.transform.GetChild(1).gameObject;
            GameObject kart2 = CanvasOyun.transform.GetChild(2).gameObject;
            GameObject kart3 = CanvasOyun.transform.GetChild(3).gameObject;
            GameObject kart4 = CanvasOyun.transform.GetChild(4).gameObject;
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            RectTransform kart1Rect = kart1.GetComponent<RectTransform>();
            RectTransform kart2Rect = kart2.GetComponent<RectTransform>();
            RectTransform kart3Rect = kart3.GetComponent<RectTransform>();
            RectTransform kart4Rect = kart4.GetComponent<RectTransform>();
            Image kart1Image = kart1.GetComponent<Image>();
            Image kart2Image = kart2.GetComponent<Image>();
            Image kart3Image = kart3.GetComponent<Image>();
            Image kart4Image = kart4.GetComponent<Image>();
            Vector2 originalPos1 = kart1Rect.anchoredPosition;
            Vector2 originalPos2 = kart2Rect.anchoredPosition;
            Vector2 originalPos3 = kart3Rect.anchoredPosition;
            Vector2 originalPos4 = kart4Rect.anchoredPosition;
            Vector2 targetPosition = new Vector2(2, 390);
            Color32 originalColor = new Color32(255, 255, 255, 255);
            Color32 targetColor = new Color32(255, 255, 255, 0);

            while (gecenZaman <= zaman)
            {
                kart1Rect.anchoredPosition = Vector2.Lerp(originalPos1, targetPosition, gecenZaman / zaman);
                kart2Rect.anchoredPosition = Vector2.Lerp(originalPos2, targetPosition, gecenZaman / zaman);
                kart3Rect.anchoredPosition = Vector2.Lerp(originalPos3, targetPosition, gecenZaman / zaman);
                kart4Rect.anchoredPosition = Vector2.Lerp(originalPos4, targetPosition, gecenZaman / zaman);

                kart1Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart2Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart3Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart4Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                gecenZaman += 0.2f;
                yield return null;
            }
            KartAtmaAnimasyonlariniSifirla();
            Destroy(GameObject.FindGameObjectWithTag("AttigimKart"));
            photonView.RPC(nameof(Rpc.YeniTuraHazirim), PhotonTargets.All);
        }
        /// <summary>
        /// Same sequence as TurBittiKartlariBanaVer, with the cards swept toward the left seat at
        /// (-780, 49).
        /// </summary>
        private IEnumerator TurBittiKartlariSolaVer(float zaman)
        {
            yield return new WaitForSeconds(1.5f);

            float gecenZaman = 1.0f;
            GameObject kart1 = CanvasOyun.transform.GetChild(1).gameObject;
            GameObject kart2 = CanvasOyun.transform.GetChild(2).gameObject;
            GameObject kart3 = CanvasOyun.transform.GetChild(3).gameObject;
            GameObject kart4 = CanvasOyun.transform.GetChild(4).gameObject;
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            RectTransform kart1Rect = kart1.GetComponent<RectTransform>();
            RectTransform kart2Rect = kart2.GetComponent<RectTransform>();
            RectTransform kart3Rect = kart3.GetComponent<RectTransform>();
            RectTransform kart4Rect = kart4.GetComponent<RectTransform>();
            Image kart1Image = kart1.GetComponent<Image>();
            Image kart2Image = kart2.GetComponent<Image>();
            Image kart3Image = kart3.GetComponent<Image>();
            Image kart4Image = kart4.GetComponent<Image>();
            Vector2 originalPos1 = kart1Rect.anchoredPosition;
            Vector2 originalPos2 = kart2Rect.anchoredPosition;
            Vector2 originalPos3 = kart3Rect.anchoredPosition;
            Vector2 originalPos4 = kart4Rect.anchoredPosition;
            Vector2 targetPosition = new Vector2(-780, 49);
            Color32 originalColor = new Color32(255, 255, 255, 255);
            Color32 targetColor = new Color32(255, 255, 255, 0);

            while (gecenZaman <= zaman)
            {
                kart1Rect.anchoredPosition = Vector2.Lerp(originalPos1, targetPosition, gecenZaman / zaman);
                kart2Rect.anchoredPosition = Vector2.Lerp(originalPos2, targetPosition, gecenZaman / zaman);
                kart3Rect.anchoredPosition = Vector2.Lerp(originalPos3, targetPosition, gecenZaman / zaman);
                kart4Rect.anchoredPosition = Vector2.Lerp(originalPos4, targetPosition, gecenZaman / zaman);

                kart1Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart2Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart3Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart4Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                gecenZaman += 0.2f;
                yield return null;
            }
            KartAtmaAnimasyonlariniSifirla();
            Destroy(GameObject.FindGameObjectWithTag("AttigimKart"));
            photonView.RPC(nameof(Rpc.YeniTuraHazirim), PhotonTargets.All);
        }
        /// <summary>
        /// kart listesini ve Koz bilgisini diğer componentlerden alıyor
        /// </summary>
        internal void KartlarimiVeKozuAl()
        {
            BenimKartlarim = this.GetComponent<Main>().BenimKartlarim;
            // Koz is assigned only here and cleared by Resetle, so the rule methods compare
            // against the trump as of the last call. It has to run after the trump is known and
            // before the first rule call of the hand.
            Koz = this.GetComponent<Rpc>().Koz;
        }
        /// <summary>
        /// Sıra geçince kendi kartlarımın rengini ve atma iznimi sıfırlıyorum
        /// </summary>
        internal void BenimSiramGecti()
        {
            // Only colours are reset; the cards' Yasak flags stay as the last rule method left
            // them, and the turn lock is set. This uses the cached BenimKartlarim, which Resetle
            // sets to null.
            foreach (GameObject card in BenimKartlarim)
            {
                card.GetComponent<Image>().color = new Color(1, 1, 1);
            }
            KartAtmakYasak = true;
        }
        /// <summary>
        /// Yerdeki dört kartı sıfırlar.
        /// </summary>
        internal void YerdekiKartlariTemizle()
        {
            // Each slot object is cleared in place through Card2.Sifirla, while KartAtildi
            // replaces a slot with a new Card2 instead.
            YerdekiKart1.Sifirla();
            YerdekiKart2.Sifirla();
            YerdekiKart3.Sifirla();
            YerdekiKart4.Sifirla();
        }
        /// <summary>
        /// Tüm kartlarımı atılamaz yapar ve renklerini normale döndürür.
        /// </summary>
        internal void KartAtmayiYasakla()
        {
            for (int i = 0; i < this.GetComponent<Main>().BenimKartlarim.Count; i++)
            {
                GameObject kart = this.GetComponent<Main>().BenimKartlarim[i];
                // White rather than grey, so the hand looks normal while every card is locked.
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(1, 1, 1);
            }
        }
        /// <summary>
        /// tur sonunda koz çaktı bilgilerini resetle
        /// </summary>
        internal void TurSonuKozCaktilariResetle()
        {
            // KozCikti is left as is, since it spans the whole hand; only the per-trick flags and
            // the scratch flag are cleared.
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
            KartHazir = false;
        }
        /// <summary>
        /// Records a played card by removing its number from that suit's remaining list.
        /// List.Remove deletes the first match and does nothing if the number is already gone, so
        /// recording a card twice changes nothing, and the order stays descending. Example: after
        /// kupa 14 and kupa 13 are recorded, KupaKalanlar[0] is 12. A type outside the four suits
        /// is ignored.
        /// </summary>
        internal void AtilanKartiAkildaTut(string type, byte no)
        {
            switch (type)
            {
                case Maca:
                    MacaKalanlar.Remove(no);
                    break;
                case Sinek:
                    SinekKalanlar.Remove(no);
                    break;
                case Kupa:
                    KupaKalanlar.Remove(no);
                    break;
                case Karo:
                    KaroKalanlar.Remove(no);
                    break;
            }
        }
        /// <summary>
        /// yeni el seçiminden önce kuralların durumunu resetle
        /// </summary>
        internal void Resetle()
        {
            // Prepares for a new hand: drops the cached hand and trump, locks play, restores full
            // remaining lists, and clears the table slots and every trump flag.
            BenimKartlarim = null;
            KartAtmakYasak = true;
            Koz = null;
            // New lists rather than cleared ones, so each suit again runs from 14 down to 2 with
            // index 0 at the top.
            MacaKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            SinekKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            KupaKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            KaroKalanlar = new List<byte> { 14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 };
            // The slots are cleared in place, before the flags below return to false.
            YerdekiKartlariTemizle();
            KozCikti = false;
            KartHazir = false;
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
        }
    }
}
