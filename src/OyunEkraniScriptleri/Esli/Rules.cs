/*
 * Enforces the card-play rules of a four-seat trick game with a trump suit, runs the turn and
 * trump-choice timers, and animates cards onto and off the table. For the local hand, or the
 * partner's hand it may play, the BirinciAtan to DorduncuAtan methods lock illegal cards through
 * KartTiklama.Yasak and grey them out. For AI seats, SiraBaskasinda on the master client runs the
 * Yz rule methods on Card2 lists, and each then hands over to a Yz...Oyna chooser that sends one
 * card by RPC. KartAtildi writes every played card into the four YerdekiKart slots that all rule
 * methods read, and TurBittiCoroutineCalistir sweeps the finished trick to the winner's seat
 * before asking every client for the next trick. Trump state, per-trick trump flags and per-suit
 * lists of unseen ranks live in shared fields that Resetle returns to their start values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using KullaniciTanimliScriptler;
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Esli
{
    /// <summary>
    /// Every method reaches Main, Rpc, OyuncuProfilleri, IhalePaneli and KartPozisyonlari through
    /// GetComponent, so those components must sit on the same GameObject. The photonView inherited
    /// from the Photon base class carries the RPCs, which are named by string here and must match
    /// the names of the receiving RPC methods.
    /// </summary>
    public class Rules : Photon.PunBehaviour
    {
        /// <summary>
        /// When true, the local player may not throw a card. SiraBende clears it, and the lock
        /// paths set it again: SiraBaskasinda, BenimSiramGecti, KartAtmayiYasakla and Resetle.
        /// </summary>
        [NonSerialized] public bool KartAtmakYasak = true;
        [NonSerialized] public GameObject Kart;
        
        /// <summary>
        /// Suit names used as card Type values in Card, Card2 and the RPC arguments. KartAtildi
        /// also joins the same text with the rank to build sprite keys such as "maca12", so these
        /// strings must match on every client.
        /// </summary>
        internal const string Maca = "maca";
        internal const string Karo = "karo";
        internal const string Sinek = "sinek";
        internal const string Kupa = "kupa";
        /// <summary>
        /// The trump suit for the current hand, copied from Rpc.Koz by KartlarimiVeKozuAl. While it
        /// is null, no card's Type equals it, so none of the rule methods treats any card as a
        /// trump.
        /// </summary>
        internal string Koz;
        
        /// <summary>
        /// Cached reference to Main.BenimKartlarim, refreshed by KartlarimiVeKozuAl, KozZamaniDoldu
        /// and EsimBenimAdimaKartAtti. Resetle sets it to null, so BenimSiramGecti and
        /// KartAtmayiYasakla need it refreshed before they iterate it.
        /// </summary>
        protected List<GameObject> BenimKartlarim;
        
        /// <summary>
        /// Cached partner hand, set by KartlarimiVeKozuAl and nulled by Resetle. KartAtmayiYasakla
        /// skips it when it is null.
        /// </summary>
        public List<GameObject> EsiminKartlari;
        
        /// <summary>
        /// The four table slots in play order: slot 1 holds the lead card and slot 4 the last card.
        /// A slot counts as free when its Type is "bos", which Start sets. KartAtildi fills the
        /// first free slot, TurBittiMi reports a full trick, and SiraBaskasinda uses the first free
        /// slot to pick which AI rule method runs.
        /// </summary>
        internal Card2 YerdekiKart1 = new Card2();
        internal Card2 YerdekiKart2 = new Card2();
        internal Card2 YerdekiKart3 = new Card2();
        internal Card2 YerdekiKart4 = new Card2();
        
        /// <summary>
        /// Sprite picked by KartAtildi for the most recent card. A card key that matches no case
        /// leaves the previous sprite in place.
        /// </summary>
        protected Sprite AtilanKartResmi = null;
        /// <summary>
        /// Table images for cards played from the right, top and left seats. These objects are
        /// reused for every trick: the trick-end coroutines move and fade them, and
        /// KartAtmaAnimasyonlariniSifirla puts them back.
        /// </summary>
        public GameObject SagAtilan;
        public GameObject UstAtilan;
        public GameObject SolAtilan;
        
        /// <summary>
        /// Scene layout of the three seat images, saved once in Start and restored by
        /// KartAtmaAnimasyonlariniSifirla.
        /// </summary>
        protected Vector2 SagAtilanOrjPos;
        protected Vector2 UstAtilanOrjPos;
        protected Vector2 SolAtilanOrjPos;
        protected Quaternion SagAtilanOrjRot;
        protected Quaternion UstAtilanOrjRot;
        protected Quaternion SolAtilanOrjRot;
        
        protected GameObject Orta;
        
        /// <summary>
        /// Becomes true once a trump has been played in this hand, or when a leader is forced to
        /// lead one. While it is false, BirinciAtan and YzBirinciAtan keep trumps out of the lead.
        /// Other clients learn of the change through the KozCiktiGonder RPC, and Resetle clears it.
        /// </summary>
        internal bool KozCikti;
        /// <summary>
        /// Scratch flag used within one rule method. It records whether the current pass unlocked
        /// at least one card, so that each fallback pass runs only when every earlier pass found
        /// nothing. Each method clears it again before it returns.
        /// </summary>
        internal bool KartHazir;
        
        /// <summary>
        /// Record that the second or third card of the current trick was a trump played because
        /// that player could not follow suit. UcuncuAtan and DorduncuAtan switch to their
        /// trumped-trick rules while these are set. DorduncuAtan, YzDorduncuAtan and
        /// TurSonuKozCaktilariResetle clear them.
        /// </summary>
        internal bool IkinciOyuncuKozCakti;
        internal bool UcuncuOyuncuKozCakti;
        
        /// <summary>
        /// When ElActim is set, ZamanDoldu plays nothing, and KartAtildi animates a card out of the
        /// local hand whenever a card is recorded for the local seat. When EsimElActi is set, the
        /// top-seat table image stays hidden and the trick-end coroutines read the played cards
        /// from canvas child 4 instead of 3.
        /// </summary>
        internal bool ElActim;
        internal bool EsimElActi;
        
        /// <summary>
        /// Turn clock indicators, one per seat. Both overloads of ZamanlayiciAnimasyonlariniKapat
        /// hide all four of them.
        /// </summary>
        public GameObject SaatSag;
        public GameObject SaatUst;
        public GameObject SaatSol;
        public GameObject SaatBen;
        /// <summary>
        /// Holds the AudioSource of the clock sound, which both timer-closing methods stop.
        /// </summary>
        public GameObject SaatSesiObjesi;
        /// <summary>
        /// Parent to which thrown hand cards are moved. The trick-end coroutines read the four
        /// played cards back as children of this object by index.
        /// </summary>
        public GameObject CanvasOyun;
        /// <summary>
        /// Holds the AudioSource that plays each time OtomatikKartAtma or EsimBenimAdimaKartAtti
        /// throws a hand card.
        /// </summary>
        public GameObject KartAtmaSesi;
        
        /// <summary>
        /// Ranks not yet seen in each suit, highest first. By the sprite mapping in KartAtildi, 14
        /// is the ace and 11 to 13 are J, Q and K. AtilanKartiAkildaTut removes ranks as cards are
        /// played, and List.Remove keeps the order, so index 0 of a non-empty list is the highest
        /// rank still unplayed. The AI choosers compare their top card with it.
        /// </summary>
        protected List<byte> MacaKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};
        protected List<byte> SinekKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};
        protected List<byte> KupaKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};
        protected List<byte> KaroKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};

        /// <summary>
        /// True when the local client is playing its own hand. SiraBende sets it to false when the
        /// turn is for the partner's hand, and then ZamanDoldu auto-plays from EsiminKartlari
        /// instead.
        /// </summary>
        internal bool KendiAdimaMi = true;
        
        /// <summary>
        /// Runs once, when the component starts. It captures the seat images' scene layout before
        /// any animation moves them, and marks all four table slots free. Later resets go through
        /// YerdekiKartlariTemizle and KartAtmaAnimasyonlariniSifirla.
        /// </summary>
        private void Start()
        {
            Orta = GameObject.Find("orta");

            SagAtilanOrjPos = SagAtilan.GetComponent<RectTransform>().anchoredPosition;
            SolAtilanOrjPos = SolAtilan.GetComponent<RectTransform>().anchoredPosition;
            UstAtilanOrjPos = UstAtilan.GetComponent<RectTransform>().anchoredPosition;

            SagAtilanOrjRot = SagAtilan.GetComponent<RectTransform>().rotation;
            UstAtilanOrjRot = UstAtilan.GetComponent<RectTransform>().rotation;
            SolAtilanOrjRot = SolAtilan.GetComponent<RectTransform>().rotation;

            // "bos" is the free-slot marker tested by KartAtildi, TurBittiMi and SiraBaskasinda. A
            // slot with any other Type counts as filled.
            YerdekiKart1.Type = "bos";
            YerdekiKart2.Type = "bos";
            YerdekiKart3.Type = "bos";
            YerdekiKart4.Type = "bos";
        }
        
        /// <summary>
        /// Decides which cards the leader of a trick may play: from the local hand when benMi is
        /// true, otherwise from the partner's hand. Before any trump has been played, only
        /// non-trumps are unlocked; after that, every card is. If that leaves nothing unlocked, the
        /// hand holds only trumps, so all cards are unlocked, KozCikti is set and the other clients
        /// are told. Example: trump kupa, KozCikti false, hand kupa 3 and kupa 9: both stay locked,
        /// sayac reaches 2, which equals Count, so both are unlocked and trump now counts as
        /// played.
        /// </summary>
        internal void BirinciAtan(bool benMi)
        {
            // The hand list is taken straight from Main rather than from the cached fields, so the
            // rule methods work before KartlarimiVeKozuAl has run. Only Koz comes from this class.
            var kartlar = benMi ? GetComponent<Main>().BenimKartlarim : GetComponent<Main>().EsiminKartlari;

            foreach (var kart in kartlar)
            {
                // Every card starts locked and tinted grey (.7), so each later pass only has to
                // unlock and whiten the legal ones. White marks a card the player may click.
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }
            
            if (!KozCikti)
            {
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == Koz)
                    {
                        kart.GetComponent<KartTiklama>().Yasak = true;
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                    }
                    else
                    {
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);                        
                    }
                }
            }
            else if (KozCikti)
            {
                foreach (var kart in kartlar)
                {
                    kart.GetComponent<KartTiklama>().Yasak = false;
                    kart.GetComponent<Image>().color = new Color(1, 1, 1);
                }
            }

            // Counts the locked cards to detect a hand with no legal lead.
            byte sayac = 0;
            foreach (var kart in kartlar)
            {
                if (kart.GetComponent<KartTiklama>().Yasak)
                {
                    sayac++;
                }
            }

            // An empty hand also gives 0 == 0 and takes this branch, which sets KozCikti and sends
            // the RPC.
            if (kartlar.Count == sayac)
            {
                foreach (var kart in kartlar)
                {
                    kart.GetComponent<KartTiklama>().Yasak = false;
                    kart.GetComponent<Image>().color = new Color(1, 1, 1);
                }
                KozCikti = true;
                // Only the other clients are told, because this client has just set KozCikti
                // itself.
                photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
            }
        }

        /// <summary>
        /// Decides the legal cards for the second player of a trick, measured against the lead card
        /// in YerdekiKart1. The passes run from strictest to loosest, and each later pass runs only
        /// if the earlier ones unlocked nothing: beat the lead in its suit, then any card of the
        /// lead suit, then any trump, then any card. Example: lead karo 9 with hand karo 12, karo 4
        /// and sinek 7: the first pass unlocks only karo 12. With only karo 4 and sinek 7, the
        /// second pass unlocks karo 4.
        /// </summary>
        internal void IkinciAtan(bool benMi)
        {
            var kartlar = benMi ? GetComponent<Main>().BenimKartlarim : GetComponent<Main>().EsiminKartlari;
            // Cleared first, so a true value left from elsewhere cannot skip the fallback passes.
            KartHazir = false;
                        
            foreach (var kart in kartlar)
            {
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }

            // Each pass writes every card and locks the ones it rejects, so when it finds a match,
            // the state left behind is exactly that pass's choice.
            foreach (var kart in kartlar)
            {
                if (kart.GetComponent<Card>().Type == YerdekiKart1.Type && kart.GetComponent<Card>().No > YerdekiKart1.No)
                {
                    kart.GetComponent<KartTiklama>().Yasak = false;
                    KartHazir = true;
                    kart.GetComponent<Image>().color = new Color(1, 1, 1);
                }
                else
                {
                    kart.GetComponent<KartTiklama>().Yasak = true;
                    kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                }
            }
            
            // Nothing beats the lead, so any card of the lead suit is allowed, whatever its rank.
            if (!KartHazir)
            {
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == YerdekiKart1.Type)
                    {
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                    }
                    else
                    {
                        kart.GetComponent<KartTiklama>().Yasak = true;
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                    }
                }
            }
            
            // Reached only when the hand has no card of the lead suit. Unlocking a trump here also
            // marks trump as played and sets IkinciOyuncuKozCakti, which UcuncuAtan and
            // DorduncuAtan read. The RPCs carry the same facts to the other clients.
            if (!KartHazir)
            {
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == Koz)
                    {
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        KartHazir = true;
                        KozCikti = true;
                        IkinciOyuncuKozCakti = true;
                        photonView.RPC("IkinciOyuncuKozCaktiGonder", PhotonTargets.Others);
                        photonView.RPC("UcuncuOyuncuKozCaktiGonder", PhotonTargets.Others);
                        photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                    }
                    else
                    {
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        kart.GetComponent<KartTiklama>().Yasak = true;
                    }
                }
            }
            
            // With neither the lead suit nor a trump in hand, any card may be discarded.
            if (!KartHazir)
            {
                foreach (var kart in kartlar)
                {
                    kart.GetComponent<KartTiklama>().Yasak = false;
                    kart.GetComponent<Image>().color = new Color(1, 1, 1);
                }
            }
            
            // Left false so that the next rule method starts clean.
            KartHazir = false;
        }

        /// <summary>
        /// Decides the legal cards for the third player. Exactly one of the two blocks below runs,
        /// because the first block never sets IkinciOyuncuKozCakti and so cannot change the second
        /// block's test. Without a trump from the second player, the card to beat is the higher of
        /// the first two when they share a suit, otherwise the lead. After such a trump, any card
        /// of the lead suit may be played; failing that, a higher trump, then any trump, then any
        /// card.
        /// </summary>
        internal void UcuncuAtan(bool benMi)
        {
            var kartlar = benMi ? GetComponent<Main>().BenimKartlarim : GetComponent<Main>().EsiminKartlari;
            KartHazir = false;
            
            foreach (var kart in kartlar)
            {
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }

            // Only a card of the lead suit can be the card to beat here, so an off-suit second
            // card is ignored. Example: lead maca 8 and second card maca 11 give enBuyuk = maca
            // 11, so maca 12 or higher must be played if held. Lead maca 8 and second card karo 14
            // leave enBuyuk at maca 8.
            Card2 enBuyuk;
            Card2 ilkKart = YerdekiKart1;
            Card2 ikinciKart = YerdekiKart2;

            // Eğer ikinci oyuncu koz çıkartmadıysa normal şekilde hareket et.   
            if (!IkinciOyuncuKozCakti)
            {
                if (ilkKart.Type == ikinciKart.Type)
                {
                    enBuyuk = ilkKart.No > ikinciKart.No ? ilkKart : ikinciKart;
                }
                else
                {
                    enBuyuk = ilkKart;
                }

                // First pass: only cards of enBuyuk's suit with a higher rank. enBuyuk always has
                // the lead suit, because the second card is chosen only when it matches the lead.
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == enBuyuk.Type && kart.GetComponent<Card>().No > enBuyuk.No)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        kart.GetComponent<KartTiklama>().Yasak = true;
                    }
                }

                // Nothing beats enBuyuk, so any card of the lead suit is allowed.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == enBuyuk.Type)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;                            
                        }
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            kart.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }
                }

                // No lead suit in hand. A trump unlocked here is recorded in UcuncuOyuncuKozCakti,
                // so that DorduncuAtan compares against it.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == Koz)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC("UcuncuOyuncuKozCaktiGonder", PhotonTargets.Others);
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            kart.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }                
                }

                // Neither the lead suit nor a trump in hand: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
            }
            
            // Eğer ikinci oyuncu koz çıkarttıysa kozu vuramamak şartı kalkıyor. Manuel olarak burda ayarlıyoruz.
            if (IkinciOyuncuKozCakti)
            {
                // Any card of the lead suit is allowed, whatever its rank. Cards that fail are
                // only re-tinted here: the opening loop already locked everything, and no pass in
                // this block unlocks a card without also setting KartHazir.
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == YerdekiKart1.Type)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                    }
                }

                // Without the lead suit, a trump above the second player's trump comes first.
                // Example: YerdekiKart2 is the trump kupa 10 and the hand holds kupa 12 and kupa
                // 5: only kupa 12 is unlocked. With only kupa 5, the next pass unlocks it anyway.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == Koz && kart.GetComponent<Card>().No > YerdekiKart2.No)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }    
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);                            
                        }                    
                    }
                }

                // No trump in hand can overtrump, so any trump is still required before a free
                // discard.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == Koz)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC("UcuncuOyuncuKozCaktiGonder", PhotonTargets.Others);
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        }
                    }                
                }

                // Neither the lead suit nor a trump in hand: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                    }
                }

                // The trumped flags are not cleared here; they stay set for the fourth player's
                // rules.
                KartHazir = false;
            }
            
            KartHazir = false;
        }

        /// <summary>
        /// Decides the legal cards for the fourth player, reading all three table cards. If no
        /// follower has trumped, the card to beat is the highest card of the lead suit among the
        /// three. Otherwise it is the highest trump on the table, and the player must follow the
        /// lead suit with any card, else overtrump, else trump, else play anything. The method ends
        /// the trick's rule state by clearing both trumped flags.
        /// </summary>
        internal void DorduncuAtan(bool benMi)
        {
            var kartlar = benMi ? GetComponent<Main>().BenimKartlarim : GetComponent<Main>().EsiminKartlari;
            KartHazir = false;
           
            foreach (var kart in kartlar)
            {
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
            }

            Card2 enBuyuk;
            Card2 ilkKart = YerdekiKart1;
            Card2 ikinciKart = YerdekiKart2;
            Card2 ucuncuKart = YerdekiKart3;
            
            // Eğer iki veya üçüncü oyuncu koz çıkartmadıysa normal şekilde hareket et.   
            if (!(IkinciOyuncuKozCakti || UcuncuOyuncuKozCakti))
            {
                // Finds the highest lead-suit card among the three. Example: lead sinek 5, second
                // sinek 10, third sinek 7: the first two share a suit and 10 > 5, then sinek 10 is
                // compared with the third card and stays. Lead sinek 5, second kupa 13, third
                // sinek 9: the else branch compares the lead with the third card and picks sinek
                // 9.
                if (ilkKart.Type == ikinciKart.Type)
                {
                    if (ilkKart.No > ikinciKart.No)
                    {
                        enBuyuk = ilkKart.Type == ucuncuKart.Type ? (ilkKart.No > ucuncuKart.No ? ilkKart : ucuncuKart) : ilkKart;
                    }
                    else
                    {
                        enBuyuk = ikinciKart.Type == ucuncuKart.Type ? (ikinciKart.No > ucuncuKart.No ? ikinciKart : ucuncuKart) : ikinciKart;
                    }
                }
                else
                {
                    enBuyuk = ilkKart.Type == ucuncuKart.Type ? (ilkKart.No > ucuncuKart.No ? ilkKart : ucuncuKart) : ilkKart;
                }

                // First pass: only cards of the lead suit that outrank enBuyuk.
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == enBuyuk.Type && kart.GetComponent<Card>().No > enBuyuk.No)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        kart.GetComponent<KartTiklama>().Yasak = true;
                    }
                }

                // Nothing beats enBuyuk, so any card of the lead suit is allowed.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == enBuyuk.Type)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            kart.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }                
                }

                // No lead suit in hand. A trump from the last player sets only KozCikti; no
                // follower flag is set for it.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == Koz)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            kart.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }                
                }

                // Neither the lead suit nor a trump in hand: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
            }
            
            // Eğer ikinci veya üçüncü oyuncu koz çıkarttıysa kozu vuramamak şartı kalkıyor. Manuel olarak burda ayarlıyoruz
            if (IkinciOyuncuKozCakti || UcuncuOyuncuKozCakti)
            {
                // İkinci oyuncu yeniden koz çıkartırsa koz kozuyla vurulur, üçüncü oyuncu yeniden koz çıkarttıysa en büyük koz kartı geçerlidir.
                if (ucuncuKart.Type == Koz && ikinciKart.Type == Koz)
                {
                    // Example: with trump kupa, second card kupa 6 and third card kupa 11 give
                    // enBuyuk = kupa 11. When only one of them is a trump, the else branch takes
                    // the third card if it is the trump, and the second card otherwise.
                    enBuyuk = ikinciKart.No > ucuncuKart.No ? ikinciKart : ucuncuKart;
                }
                else
                {
                    enBuyuk = ucuncuKart.Type == Koz ? ucuncuKart : ikinciKart;
                }
                
                // Any card of the lead suit is allowed, whatever its rank, as in UcuncuAtan's
                // trumped block.
                foreach (var kart in kartlar)
                {
                    if (kart.GetComponent<Card>().Type == YerdekiKart1.Type)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                        kart.GetComponent<KartTiklama>().Yasak = true;
                    }
                }

                
                // Without the lead suit, a trump above enBuyuk comes first.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == Koz && kart.GetComponent<Card>().No > enBuyuk.No)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                        }    
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            kart.GetComponent<KartTiklama>().Yasak = true;
                        }                    
                    }
                }

                // No overtrump is possible, so any trump is still required before a free discard.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        if (kart.GetComponent<Card>().Type == Koz)
                        {
                            kart.GetComponent<Image>().color = new Color(1, 1, 1);
                            kart.GetComponent<KartTiklama>().Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.GetComponent<Image>().color = new Color(.7f, .7f, .7f);
                            kart.GetComponent<KartTiklama>().Yasak = true;
                        }
                    }                
                }

                // Neither the lead suit nor a trump in hand: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in kartlar)
                    {
                        kart.GetComponent<Image>().color = new Color(1, 1, 1);
                        kart.GetComponent<KartTiklama>().Yasak = false;
                    }
                }
            }
            
            // The trick's trump flags end here, so the next trick starts with both of them false.
            KartHazir = false;
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
        }

        // Yapay zeka kartları
        internal void YzBirinciAtan(List<Card2> yzKartlari)
        {
            // Applies BirinciAtan's lead rules to an AI seat's Card2 list. Here Yasak alone marks
            // legality and nothing is tinted. The list then goes straight to YzYerineBirinciOyna,
            // which chooses from the unlocked cards and sends one.
            foreach (var kart in yzKartlari)
            {
                kart.Yasak = true;
            }
            
            if (!KozCikti)
            {
                foreach (var kart in yzKartlari)
                {
                    // Before any trump has been played, a card is locked exactly when it is a
                    // trump.
                    kart.Yasak = kart.Type == Koz;
                }
            }
            else if (KozCikti)
            {
                foreach (var kart in yzKartlari)
                {
                    kart.Yasak = false;
                }
            }

            // Counts the locked cards to find a hand that holds only trumps.
            byte sayac = 0;
            foreach (var kart in yzKartlari)
            {
                if (kart.Yasak)
                {
                    sayac++;
                }
            }

            // Only trumps left, or an empty list: unlock everything and mark trump as played, as
            // BirinciAtan does.
            if (yzKartlari.Count == sayac)
            {
                foreach (var kart in yzKartlari)
                {
                    kart.Yasak = false;
                }
                KozCikti = true;
                photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
            }

            // The chooser considers only cards with Yasak false, so the rule passes above must
            // leave at least one card unlocked.
            YzYerineBirinciOyna(yzKartlari);
        }

        /// <summary>
        /// Mirrors IkinciAtan on an AI Card2 list: beat the lead in its suit, else follow suit,
        /// else trump, else anything. A trump sets the same flags and sends the same RPCs as
        /// IkinciAtan. YzYerineIkinciOyna then chooses among the unlocked cards.
        /// </summary>
        internal void YzIkinciAtan(List<Card2> yzKartlari)
        {
            KartHazir = false;
                        
            foreach (var kart in yzKartlari)
            {
                kart.Yasak = true;
            }

            // First pass: same suit as the lead and a higher rank.
            foreach (var kart in yzKartlari)
            {
                if (kart.Type == YerdekiKart1.Type && kart.No > YerdekiKart1.No)
                {
                    kart.Yasak = false;
                    KartHazir = true;
                }
                else
                {
                    kart.Yasak = true;
                }
            }
            
            // Nothing beats the lead, so any card of the lead suit is allowed.
            if (!KartHazir)
            {
                foreach (var kart in yzKartlari)
                {
                    if (kart.Type == YerdekiKart1.Type)
                    {
                        kart.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.Yasak = true;
                    }
                }
            }
            
            // No lead suit in hand, so trumps are allowed, and playing one is recorded as a
            // second-player trump.
            if (!KartHazir)
            {
                foreach (var kart in yzKartlari)
                {
                    if (kart.Type == Koz)
                    {
                        kart.Yasak = false;
                        KartHazir = true;
                        KozCikti = true;
                        IkinciOyuncuKozCakti = true;
                        photonView.RPC("IkinciOyuncuKozCaktiGonder", PhotonTargets.Others);
                        photonView.RPC("UcuncuOyuncuKozCaktiGonder", PhotonTargets.Others);
                        photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                    }
                    else
                    {
                        kart.Yasak = true;
                    }
                }
            }
            
            // Neither the lead suit nor a trump: every card is free.
            if (!KartHazir)
            {
                foreach (var kart in yzKartlari)
                {
                    kart.Yasak = false;
                }
            }
            
            // Cleared before the choice so the flag does not leak into the next rule method.
            KartHazir = false;
            YzYerineIkinciOyna(yzKartlari);
        }

        /// <summary>
        /// Mirrors UcuncuAtan for an AI seat, with the same two mutually exclusive blocks. In the
        /// trumped block, the passes only unlock cards; cards that match no pass stay locked from
        /// the opening loop.
        /// </summary>
        internal void YzUcuncuAtan(List<Card2> yzKartlari)
        {
            KartHazir = false;
            
            foreach (var kart in yzKartlari)
            {
                kart.Yasak = true;
            }

            Card2 enBuyuk;
            Card2 ilkKart = YerdekiKart1;
            Card2 ikinciKart = YerdekiKart2;

            // Eğer ikinci oyuncu koz çıkartmadıysa normal şekilde hareket et.   
            if (!IkinciOyuncuKozCakti)
            {
                    
                // enBuyuk is the higher of the first two cards when they share the lead suit,
                // otherwise the lead, exactly as in UcuncuAtan.
                if (ilkKart.Type == ikinciKart.Type)
                {
                    enBuyuk = ilkKart.No > ikinciKart.No ? ilkKart : ikinciKart;
                }
                else
                {
                    enBuyuk = ilkKart;
                }

                // First pass: only cards of the lead suit above enBuyuk.
                foreach (var kart in yzKartlari)
                {
                    if (kart.Type == enBuyuk.Type && kart.No > enBuyuk.No)
                    {
                        kart.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.Yasak = true;
                    }
                }

                // Nothing beats enBuyuk, so any card of the lead suit is allowed.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == enBuyuk.Type)
                        {
                            kart.Yasak = false;
                            KartHazir = true;                            
                        }
                        else
                        {
                            kart.Yasak = true;
                        }
                    }
                }

                // No lead suit in hand. A trump here sets UcuncuOyuncuKozCakti for the fourth
                // seat's rules.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == Koz)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC("UcuncuOyuncuKozCaktiGonder", PhotonTargets.Others);
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.Yasak = true;
                        }
                    }                
                }

                // Neither the lead suit nor a trump: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        kart.Yasak = false;
                    }
                }
            }

            // Eğer ikinci oyuncu koz çıkarttıysa kozu vuramamak şartı kalkıyor. Manuel olarak burda ayarlıyoruz.
            if (IkinciOyuncuKozCakti)
            {
                // After a second-player trump, any card of the lead suit is allowed, whatever its
                // rank.
                foreach (var kart in yzKartlari)
                {
                    if (kart.Type == YerdekiKart1.Type)
                    {
                        kart.Yasak = false;
                        KartHazir = true;
                    }
                }

                // No lead suit: first try trumps above the second player's trump.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == Koz && kart.No > YerdekiKart2.No)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                        }               
                    }
                }

                // No overtrump is possible: any trump is allowed.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == Koz)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            UcuncuOyuncuKozCakti = true;
                            photonView.RPC("UcuncuOyuncuKozCaktiGonder", PhotonTargets.Others);
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }            
                    }                
                }

                // Neither the lead suit nor a trump: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        kart.Yasak = false;
                    }
                }

                KartHazir = false;
            }
            
            // Cleared in both paths before the chooser runs.
            KartHazir = false;
            YzYerineUcuncuOyna(yzKartlari);
        }

        /// <summary>
        /// Mirrors DorduncuAtan for an AI seat. It clears both trumped flags before
        /// YzYerineDorduncuOyna runs; that chooser does not read them.
        /// </summary>
        internal void YzDorduncuAtan(List<Card2> yzKartlari)
        {
            KartHazir = false;
            
            foreach (var kart in yzKartlari)
            {
                kart.Yasak = true;
            }

            Card2 enBuyuk;
            Card2 ilkKart = YerdekiKart1;
            Card2 ikinciKart = YerdekiKart2;
            Card2 ucuncuKart = YerdekiKart3;
            
            // Eğer iki veya üçüncü oyuncu koz çıkartmadıysa normal şekilde hareket et.   
            if (!(IkinciOyuncuKozCakti || UcuncuOyuncuKozCakti))
            {
                // The card to beat is the highest lead-suit card among the three table cards,
                // built as in DorduncuAtan.
                if (ilkKart.Type == ikinciKart.Type)
                {
                    if (ilkKart.No > ikinciKart.No)
                    {
                        enBuyuk = ilkKart.Type == ucuncuKart.Type ? (ilkKart.No > ucuncuKart.No ? ilkKart : ucuncuKart) : ilkKart;
                    }
                    else
                    {
                        enBuyuk = ikinciKart.Type == ucuncuKart.Type ? (ikinciKart.No > ucuncuKart.No ? ikinciKart : ucuncuKart) : ikinciKart;
                    }
                }
                else
                {
                    enBuyuk = ilkKart.Type == ucuncuKart.Type ? (ilkKart.No > ucuncuKart.No ? ilkKart : ucuncuKart) : ilkKart;
                }

                // First pass: only cards of the lead suit that outrank enBuyuk.
                foreach (var kart in yzKartlari)
                {
                    if (kart.Type == enBuyuk.Type && kart.No > enBuyuk.No)
                    {
                        kart.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.Yasak = true;
                    }
                }

                // Nothing beats enBuyuk, so any card of the lead suit is allowed.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == enBuyuk.Type)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                        }
                        else
                        {
                            kart.Yasak = true;
                        }
                    }                
                }

                // No lead suit in hand, so any trump is allowed, and KozCikti is set.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == Koz)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.Yasak = true;
                        }
                    }                
                }

                // Neither the lead suit nor a trump: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        kart.Yasak = false;
                    }
                }
            }
            
            // Eğer ikinci veya üçüncü oyuncu koz çıkarttıysa kozu vuramamak şartı kalkıyor. Manuel olarak burda ayarlıyoruz
            if (IkinciOyuncuKozCakti || UcuncuOyuncuKozCakti)
            {
                // İkinci oyuncu yeniden koz çıkartırsa koz kozuyla vurulur, üçüncü oyuncu yeniden koz çıkarttıysa en büyük koz kartı geçerlidir.
                if (ucuncuKart.Type == Koz && ikinciKart.Type == Koz)
                {
                    // Of the second and third cards, the higher trump is the card to beat when
                    // both are trumps; otherwise the one that is a trump.
                    enBuyuk = ikinciKart.No > ucuncuKart.No ? ikinciKart : ucuncuKart;
                }
                else
                {
                    enBuyuk = ucuncuKart.Type == Koz ? ucuncuKart : ikinciKart;
                }
                
                // Any card of the lead suit is allowed, whatever its rank.
                foreach (var kart in yzKartlari)
                {
                    if (kart.Type == YerdekiKart1.Type)
                    {
                        kart.Yasak = false;
                        KartHazir = true;
                    }
                    else
                    {
                        kart.Yasak = true;
                    }
                }

                
                // No lead suit: first try trumps above enBuyuk.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == Koz && kart.No > enBuyuk.No)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                        }    
                        else
                        {
                            kart.Yasak = true;
                        }                    
                    }
                }

                // No overtrump is possible: any trump is allowed.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        if (kart.Type == Koz)
                        {
                            kart.Yasak = false;
                            KartHazir = true;
                            KozCikti = true;
                            photonView.RPC("KozCiktiGonder", PhotonTargets.Others);
                        }
                        else
                        {
                            kart.Yasak = true;
                        }
                    }                
                }

                // Neither the lead suit nor a trump: every card is free.
                if (!KartHazir)
                {
                    foreach (var kart in yzKartlari)
                    {
                        kart.Yasak = false;
                    }
                }
            }
            
            KartHazir = false;
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
            
            YzYerineDorduncuOyna(yzKartlari);
        }

        /// <summary>
        /// Chooses the AI's lead from its unlocked cards, ranked from high to low across all suits.
        /// An ace (14) is led at once. Otherwise the top card is led only if its rank is the first
        /// entry of its suit's unseen list, meaning no higher card of that suit is still out; in
        /// every other case the lowest-ranked allowed card goes. Example: with maca 14 and 13
        /// already played, MacaKalanlar starts at 12, so an AI whose best allowed card is maca 12
        /// leads it. If its best card is maca 10, it leads its lowest card.
        /// </summary>
        private void YzYerineBirinciOyna(List<Card2> yzKartlari)
        {
            // Collects only the cards that the rule pass left unlocked.
            var atilabilecekler = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                var kart = yzKartlari[i];
                if (!kart.Yasak)
                {
                    atilabilecekler.Add(kart);
                }
            }

            // OrderByDescending is stable, so cards of equal rank keep their list order, and
            // LastOrDefault takes the last of the lowest rank. The list must hold at least one
            // card, because indexing an empty list with 0 throws.
            var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(k => k.No).ToList();

            Card2 atilacakKart = null;
            
            if (buyuktenKucugeSirala[0].No == 14)
            {
                atilacakKart = buyuktenKucugeSirala[0];
            }
            else
            {
                // The switch only selects the unseen list of the top card's own suit. A Type
                // outside the four constants leaves atilacakKart null.
                switch (buyuktenKucugeSirala[0].Type)
                {
                    // En büyük kart mı akılda kalan maçada en büyük ?
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == MacaKalanlar[0])
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == SinekKalanlar[0])
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KaroKalanlar[0])
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KupaKalanlar[0])
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                }                
            }            
            
            // The card is sent by a coroutine that first waits one second, so this method returns
            // before the RPC goes out.
            StartCoroutine(YzninKartiGonder(atilacakKart));
        }

        /// <summary>
        /// Chooses the AI's second card. If its best allowed card is a trump while the lead is not,
        /// it plays its lowest card. If the lead is a trump, or the best card follows the lead
        /// suit, it plays the best card only when that card beats the lead and is the highest
        /// unseen rank of its suit; otherwise it plays its lowest card. Example: lead kupa 9 (not
        /// trump), allowed kupa 13 and kupa 4, with KupaKalanlar still starting at 14: 13 is not
        /// the top unseen rank, so kupa 4 goes.
        /// </summary>
        private void YzYerineIkinciOyna(List<Card2> yzKartlari)
        {
            var atilabilecekler = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                var kart = yzKartlari[i];
                if (!kart.Yasak)
                {
                    atilabilecekler.Add(kart);
                }
            }

            var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(k => k.No).ToList();

            Card2 atilacakKart = null;
            
            // Sorting is by rank across suits, so index 0 is the highest allowed card of any suit.
            // When that card is a trump over a non-trump lead, the rule pass allowed only trumps
            // (it reaches them only without the lead suit), so the lowest trump goes.
            if (buyuktenKucugeSirala[0].Type == Koz && YerdekiKart1.Type != Koz)
            {
                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
            }
            else if (YerdekiKart1.Type == Koz)
            {
                if (buyuktenKucugeSirala[0].Type == Koz)
                {
                    // Inside this branch the top card is a trump, so the switch selects the trump
                    // suit's unseen list.
                    switch (buyuktenKucugeSirala[0].Type)
                    {
                        // En büyük kart mı akılda kalan maçada en büyük ?
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Varsa sonuncuyu çektir
                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                }
            }
            else if (buyuktenKucugeSirala[0].Type == YerdekiKart1.Type)
            {
                // The top card follows the lead suit. It is played only if it outranks the lead
                // and no higher card of that suit is still unseen.
                switch (buyuktenKucugeSirala[0].Type)
                {
                    // En büyük kart mı akılda kalan maçada en büyük ?
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                }
            }
            else
            {
                // Varsa sonuncuyu çektir
                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
            }
            
            // As in the other choosers, a one-second coroutine sends the card and removes it from
            // the AI list.
            StartCoroutine(YzninKartiGonder(atilacakKart));
        }

        /// <summary>
        /// Chooses the AI's third card. When the lead or the second card is a trump, the AI plays
        /// its best trump only if that is the highest unseen trump and outranks both table cards by
        /// No; any other case with a trump on the table plays the lowest card. With no trump on the
        /// table, a best card that is a trump or off the lead suit gives way to the lowest card,
        /// and a best card of the lead suit is played under the same two tests. Example: lead sinek
        /// 6, second sinek 13, best allowed sinek 14 with SinekKalanlar starting at 14: 14 beats 6
        /// and 13, so sinek 14 is played.
        /// </summary>
        private void YzYerineUcuncuOyna(List<Card2> yzKartlari)
        {
            var atilabilecekler = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                var kart = yzKartlari[i];
                if (!kart.Yasak)
                {
                    atilabilecekler.Add(kart);
                }
            }

            var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(k => k.No).ToList();

            Card2 atilacakKart = null;
            
            // The lead is a trump. The best card is tested against both table ranks before it is
            // played.
            if (YerdekiKart1.Type == Koz)
            {
                if (buyuktenKucugeSirala[0].Type == Koz)
                {
                    switch (buyuktenKucugeSirala[0].Type)
                    {
                        // En büyük kart mı akılda kalan maçada en büyük ?
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                }
            }
            else if (YerdekiKart2.Type == Koz)
            {
                if (buyuktenKucugeSirala[0].Type == Koz)
                {
                    switch (buyuktenKucugeSirala[0].Type)
                    {
                        // En büyük kart mı akılda kalan maçada en büyük ?
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala[0];
                                }
                                else
                                {
                                    // Varsa sonuncuyu çektir
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                }
            }
            else if (buyuktenKucugeSirala[0].Type == Koz)
            {
                // Varsa sonuncuyu çektir
                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
            } 
            else if (buyuktenKucugeSirala[0].Type != YerdekiKart1.Type)
            {
                // Varsa sonuncuyu çektir
                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
            }
            else
            {
                // The best card is in the lead suit and no trump is on the table.
                switch (buyuktenKucugeSirala[0].Type)
                {
                    // En büyük kart mı akılda kalan maçada en büyük ?
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala[0];
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                }                
            }
            
            StartCoroutine(YzninKartiGonder(atilacakKart));
        }

        /// <summary>
        /// Chooses the AI's fourth card. Every assignment in this method takes LastOrDefault of the
        /// rank-sorted allowed cards, so each branch that reaches an assignment plays the
        /// lowest-ranked allowed card.
        /// </summary>
        private void YzYerineDorduncuOyna(List<Card2> yzKartlari)
        {
            var atilabilecekler = new List<Card2>();
            for (int i = 0; i < yzKartlari.Count; i++)
            {
                var kart = yzKartlari[i];
                if (!kart.Yasak)
                {
                    atilabilecekler.Add(kart);
                }
            }

            var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(k => k.No).ToList();

            Card2 atilacakKart = null;
            
            // At least one trump is already on the table.
            if (YerdekiKart1.Type == Koz || YerdekiKart2.Type == Koz || YerdekiKart3.Type == Koz)
            {
                if (YerdekiKart1.Type == Koz)
                {
                    if (buyuktenKucugeSirala[0].Type == Koz)
                    {
                        switch (buyuktenKucugeSirala[0].Type)
                        {
                            // En büyük kart mı akılda kalan maçada en büyük ?
                            case Maca:
                                if (MacaKalanlar != null)
                                {
                                    if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                    }
                                    else
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                    }
                                }
                                break;
                            case Sinek:
                                if (SinekKalanlar != null)
                                {
                                    if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                    }
                                    else
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();

                                    }
                                }
                                break;
                            case Karo:
                                if (KaroKalanlar != null)
                                {
                                    if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                    }
                                    else
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                    }
                                }
                                break;
                            case Kupa:
                                if (KupaKalanlar != null)
                                {
                                    if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                    }
                                    else
                                    {
                                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();

                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                    }
                }
                else if (buyuktenKucugeSirala[0].Type == Koz)
                {
                    switch (buyuktenKucugeSirala[0].Type)
                    {
                        // En büyük kart mı akılda kalan maçada en büyük ?
                        case Maca:
                            if (MacaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                                else
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Sinek:
                            if (SinekKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                                else
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Karo:
                            if (KaroKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                                else
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                        case Kupa:
                            if (KupaKalanlar != null)
                            {
                                if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                                else
                                {
                                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                                }
                            }
                            break;
                    }
                }
                else
                {
                    atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                }
            }
            else if (buyuktenKucugeSirala[0].Type == Koz)
            {
                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
            } 
            else if (buyuktenKucugeSirala[0].Type != YerdekiKart1.Type)
            {
                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
            }
            else
            {
                switch (buyuktenKucugeSirala[0].Type)
                {
                    // En büyük kart mı akılda kalan maçada en büyük ?
                    case Maca:
                        if (MacaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == MacaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Sinek:
                        if (SinekKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == SinekKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Karo:
                        if (KaroKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KaroKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                    case Kupa:
                        if (KupaKalanlar != null)
                        {
                            if (buyuktenKucugeSirala[0].No == KupaKalanlar[0] && YerdekiKart1.No < buyuktenKucugeSirala[0].No && YerdekiKart2.No < buyuktenKucugeSirala[0].No && YerdekiKart3.No < buyuktenKucugeSirala[0].No)
                            {
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                            else
                            {
                                // Varsa sonuncuyu çektir
                                atilacakKart = buyuktenKucugeSirala.LastOrDefault();
                            }
                        }
                        break;
                }  
            }
            
            // Sent after the one-second pause in YzninKartiGonder.
            StartCoroutine(YzninKartiGonder(atilacakKart));
        }

        /// <summary>
        /// Sends an AI card to every client after a one-second pause. Rpc.SonOynayanOyuncu is
        /// checked and written before the wait, so another request for the same seat is dropped
        /// while that field still holds the seat's number. After the RPC, the card is removed from
        /// the AI's list through Main.YzAtilanKartiListedenSil.
        /// </summary>
        private IEnumerator YzninKartiGonder(Card2 atilanKart)
        {
            if (GetComponent<Rpc>().SonOynayanOyuncu == atilanKart.PlayerNo)
            {
                Debug.Log("2.kez yz yerine oyna geldi, iptal edildi");
                yield break;
            }
            
            // Written before the pause, so a duplicate call made during the wait already sees this
            // seat as the last player.
            GetComponent<Rpc>().SonOynayanOyuncu = atilanKart.PlayerNo;
            yield return new WaitForSeconds(1f);
            // PhotonTargets.All includes this client, so the master also receives BenOynadim for
            // its own AI card.
            photonView.RPC("BenOynadim", PhotonTargets.All, atilanKart.PlayerNo, atilanKart.Type,
                atilanKart.No);
            GetComponent<Main>().YzAtilanKartiListedenSil(atilanKart);
        }

        /// <summary>
        /// Starts the display for the trump choice. When benMi is true and sececekOyuncu is 0, the
        /// local player is choosing: KozZamaniDoldu is scheduled for 16 seconds later and the local
        /// clock is shown. Otherwise Rpc's connection-error handling is closed and started again,
        /// and the clock appears at the chooser's seat relative to the local player. A seat that is
        /// not right, top or left shows no clock.
        /// </summary>
        internal void KozSeciliyor(bool benMi, byte sececekOyuncu)
        {
            if (benMi && sececekOyuncu == 0)
            {
                // The overload ZamanlayiciAnimasyonlariniKapat(true) cancels this pending call, so
                // a trump choice made in time must close the timer through it to stop the
                // automatic pick.
                Invoke("KozZamaniDoldu", 16);
                SaatBen.SetActive(true);
            }
            else
            {
                GetComponent<Rpc>().BaglantiHatasiKapat();
                GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();

                // Yerler.Neremde turns an absolute player number into a seat relative to the local
                // player number.
                byte yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, sececekOyuncu);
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
        /// Gives the local client the turn, for its own hand or, when kendiAdimaMi is false, for
        /// the partner's hand. Timers are closed first because that call cancels any pending
        /// ZamanDoldu. Scheduling the new 16-second timeout before it would cancel the timeout as
        /// well.
        /// </summary>
        internal void SiraBende(bool kendiAdimaMi)
        {
            KendiAdimaMi = kendiAdimaMi;
            ZamanlayiciAnimasyonlariniKapat();
            KartAtmakYasak = false;
            Invoke("ZamanDoldu", 16);
            SaatBen.SetActive(true);
        }

        /// <summary>
        /// Handles another seat's turn: it closes the timers, restarts Rpc's connection-error
        /// handling, locks local play and shows the clock at that seat. On the master client, if
        /// that seat belongs to an AI, it also runs the AI's move. Seat numbers 1 to 4 select the
        /// AI hand from Main, and the first free table slot selects the rule method. Example: slots
        /// 1 and 2 filled and slot 3 "bos" means YzUcuncuAtan. A number outside 1 to 4 leaves
        /// yzKartlari null.
        /// </summary>
        internal void SiraBaskasinda(byte playerNo)
        {
            ZamanlayiciAnimasyonlariniKapat();
            GetComponent<Rpc>().BaglantiHatasiKapat();
            GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
            
            KartAtmakYasak = true;
            byte yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, playerNo);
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
            
            // Sensiz Yapay zeka varsa
            if (PhotonNetwork.isMasterClient && GetComponent<Main>().OyundaYapayZekaVar)
            {
                // The master client alone drives AI seats, so each AI card is chosen and sent once
                // for the whole room.
                if (GetComponent<Main>().YzOyuncular.Contains(playerNo))
                {
                    // Yapay Zekanın Kartlarını çek
                    List<Card2> yzKartlari = null;
                    switch (playerNo)
                    {
                        case 1:
                            yzKartlari = GetComponent<Main>().Yz1Kartlari;
                            break;
                        case 2:
                            yzKartlari = GetComponent<Main>().Yz2Kartlari;
                            break;
                        case 3:
                            yzKartlari = GetComponent<Main>().Yz3Kartlari;
                            break;
                        case 4:
                            yzKartlari = GetComponent<Main>().Yz4Kartlari;
                            break;
                    }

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
        }

        /// <summary>
        /// True only when all four slots hold a card. A single "bos" slot means the trick is still
        /// open.
        /// </summary>
        internal bool TurBittiMi()
        {
            return YerdekiKart1.Type != "bos" && YerdekiKart2.Type != "bos" && YerdekiKart3.Type != "bos" && YerdekiKart4.Type != "bos";
        }

        /// <summary>
        /// Picks trump automatically when the chooser's time runs out. It counts each suit in the
        /// local hand and takes the most common one, breaking ties in the order maca, kupa, sinek,
        /// karo; a hand with no cards gives all-zero counts and picks maca. Example: maca 3, kupa
        /// 4, sinek 4, karo 2: the maximum is 4, maca does not match, kupa does, so kupa is chosen.
        /// The result goes to IhalePaneli.KozuSec.
        /// </summary>
        internal void KozZamaniDoldu()
        {
            byte macaSayisi = 0, karoSayisi = 0, sinekSayisi = 0, kupaSayisi = 0;
            // The cached hand is refreshed from Main because Resetle may have left it null.
            BenimKartlarim = GetComponent<Main>().BenimKartlarim;

            for (var i = 0; i < BenimKartlarim.Count; i++)
            {
                var kart = BenimKartlarim[i];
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

            GetComponent<IhalePaneli>().KozuSec(koz);
        }

        /// <summary>
        /// Auto-plays when the 16-second turn timer from SiraBende expires, unless ElActim is set.
        /// It takes the highest-ranked unlocked card of the hand in play (the partner's when
        /// KendiAdimaMi is false) and animates it. It then locks all cards, sends BenOynadim to
        /// every client under the matching player number, removes the card from Main's list and
        /// lays the hand out again. At least one card must be unlocked, because index 0 of an empty
        /// list throws.
        /// </summary>
        internal void ZamanDoldu()
        {
            if (ElActim)
            {
                return;
            }

            List<GameObject> kartlar;
            List<GameObject> atilabilecekler = new List<GameObject>();

            if (!KendiAdimaMi)
            {
                kartlar = GetComponent<Main>().EsiminKartlari;

                foreach (var kart in kartlar)
                {
                    if (!kart.GetComponent<KartTiklama>().Yasak)
                    {
                        atilabilecekler.Add(kart);
                    }
                }

                // Highest rank first, so the automatic play throws the strongest allowed card.
                // Example: allowed karo 5 and karo 11 gives karo 11.
                var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(a => (a.GetComponent<Card>().No)).ToList();
                // StartCoroutine runs OtomatikKartAtma up to its first yield at once. The card is
                // therefore reparented to CanvasOyun and tagged before the list removal and
                // re-layout below.
                StartCoroutine(OtomatikKartAtma(buyuktenKucugeSirala[0], false));
                KartAtmayiYasakla();
                // The partner's card is announced under Main.EsiminNumarasi, not under the local
                // player's number.
                photonView.RPC("BenOynadim", PhotonTargets.All, GetComponent<Main>().EsiminNumarasi,
                    buyuktenKucugeSirala[0].GetComponent<Card>().Type,
                    buyuktenKucugeSirala[0].GetComponent<Card>().No);
                GetComponent<Main>().EsiminKartiListedenSil(buyuktenKucugeSirala[0].GetComponent<Card>().Type,
                    buyuktenKucugeSirala[0].GetComponent<Card>().No);
                // Called with true in the partner branch and with false in the own-hand branch.
                GetComponent<KartPozisyonlari>().SiraliKartlarimiAl(true);
            }
            else if (KendiAdimaMi)
            {
                kartlar = GetComponent<Main>().BenimKartlarim;

                foreach (var kart in kartlar)
                {
                    if (!kart.GetComponent<KartTiklama>().Yasak)
                    {
                        atilabilecekler.Add(kart);
                    }
                }

                var buyuktenKucugeSirala = atilabilecekler.OrderByDescending(a => (a.GetComponent<Card>().No)).ToList();
                StartCoroutine(OtomatikKartAtma(buyuktenKucugeSirala[0], true));
                KartAtmayiYasakla();
                photonView.RPC("BenOynadim", PhotonTargets.All, GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum,
                    buyuktenKucugeSirala[0].GetComponent<Card>().Type,
                    buyuktenKucugeSirala[0].GetComponent<Card>().No);
                GetComponent<Main>().AttigimKartiListedenSil(buyuktenKucugeSirala[0].GetComponent<Card>().Type,
                    buyuktenKucugeSirala[0].GetComponent<Card>().No);
                GetComponent<KartPozisyonlari>().SiraliKartlarimiAl(false);
            }
        }

        /// <summary>
        /// Animates an auto-played card toward the table with easing. gecenZaman starts at 0.1 and
        /// grows by a step that starts at 1 and shrinks by a factor of 0.9 each frame. The fraction
        /// gecenZaman / 10 therefore runs 0.01, 0.11, 0.20 and so on, and because the steps add up
        /// to less than 10, the loop stops after 44 frames at about 0.999. The local player's card
        /// goes below the centre and turns to -175 degrees; a partner card goes above the centre,
        /// from a forced 180-degree start to -10.
        /// </summary>
        private IEnumerator OtomatikKartAtma(GameObject atilacakKart, bool benimMi)
        {
            var gecenZaman = 0.1f;
            var artisMiktari = 1f;
            var zaman = 10f;
            
            var atilacakRect = atilacakKart.GetComponent<RectTransform>();
            var originalPosition = atilacakRect.anchoredPosition;
            var originalRotation = atilacakRect.rotation;

            Vector2 targetPosition;
            Quaternion targetRotation;

            if (benimMi)
            {
                targetPosition = new Vector2(0, -80);
                targetRotation = Quaternion.Euler(new Vector3(0, 0, -175));
            }
            else
            {
                targetPosition = new Vector2(0, 80);
                targetRotation = Quaternion.Euler(new Vector3(0, 0, -10));
                // The partner card's starting rotation is replaced with 180 degrees, whatever its
                // current rotation.
                originalRotation = Quaternion.Euler(new Vector3(0, 0, 180));
            }

            // Reparenting with worldPositionStays false keeps the local values, so
            // originalPosition, read under the old parent, becomes the start point inside the
            // canvas. The tag lets the trick-end coroutines find and destroy the card, and
            // SetAsLastSibling puts it after the other canvas children, where they read the played
            // cards by index.
            atilacakKart.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            atilacakKart.transform.SetParent(CanvasOyun.transform, false);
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
        /// Applies a played card on this client. It stores the card in the first free table slot
        /// and shows its face at the player's seat. It animates the local hand when a card is
        /// recorded for the local seat while ElActim is set. It also removes the card from the
        /// face-up hand of the player numbered Main.AcaninNumarasi, when that player is neither the
        /// partner nor the local player. With all four slots already full, the card is shown but
        /// not stored.
        /// </summary>
        internal void KartAtildi(byte oyuncu, string kartTipi, byte kartNo)
        {
            // The slot receives a new Card2 object, so Card2 references taken from the slots
            // earlier are not changed by this play.
            var kart = new Card2 {PlayerNo = oyuncu, Type = kartTipi, No = kartNo};
            if (YerdekiKart1.Type == "bos")
            {
                YerdekiKart1 = kart;
            }
            else if (YerdekiKart2.Type == "bos")
            {
                YerdekiKart2 = kart;
            }
            else if (YerdekiKart3.Type == "bos")
            {
                YerdekiKart3 = kart;
            }
            else if (YerdekiKart4.Type == "bos")
            {
                YerdekiKart4 = kart;
            }

            // Builds a key from suit and rank; for example, "kupa12" selects the KupaQ sprite.
            // Ranks 11 to 14 map to the J, Q, K and As sprites. An unmatched key leaves the
            // previous sprite in place.
            switch (string.Format("{0}{1}", kartTipi, kartNo))
            {
                case "maca2":
                    AtilanKartResmi = GetComponent<Main>().Maca2;
                    break;
                case "maca3":
                    AtilanKartResmi = GetComponent<Main>().Maca3;
                    break;
                case "maca4":
                    AtilanKartResmi = GetComponent<Main>().Maca4;
                    break;
                case "maca5":
                    AtilanKartResmi = GetComponent<Main>().Maca5;
                    break;
                case "maca6":
                    AtilanKartResmi = GetComponent<Main>().Maca6;
                    break;
                case "maca7":
                    AtilanKartResmi = GetComponent<Main>().Maca7;
                    break;
                case "maca8":
                    AtilanKartResmi = GetComponent<Main>().Maca8;
                    break;
                case "maca9":
                    AtilanKartResmi = GetComponent<Main>().Maca9;
                    break;
                case "maca10":
                    AtilanKartResmi = GetComponent<Main>().Maca10;
                    break;
                case "maca11":
                    AtilanKartResmi = GetComponent<Main>().MacaJ;
                    break;
                case "maca12":
                    AtilanKartResmi = GetComponent<Main>().MacaQ;
                    break;
                case "maca13":
                    AtilanKartResmi = GetComponent<Main>().MacaK;
                    break;
                case "maca14":
                    AtilanKartResmi = GetComponent<Main>().MacaAs;
                    break;
                case "karo2":
                    AtilanKartResmi = GetComponent<Main>().Karo2;
                    break;
                case "karo3":
                    AtilanKartResmi = GetComponent<Main>().Karo3;
                    break;
                case "karo4":
                    AtilanKartResmi = GetComponent<Main>().Karo4;
                    break;
                case "karo5":
                    AtilanKartResmi = GetComponent<Main>().Karo5;
                    break;
                case "karo6":
                    AtilanKartResmi = GetComponent<Main>().Karo6;
                    break;
                case "karo7":
                    AtilanKartResmi = GetComponent<Main>().Karo7;
                    break;
                case "karo8":
                    AtilanKartResmi = GetComponent<Main>().Karo8;
                    break;
                case "karo9":
                    AtilanKartResmi = GetComponent<Main>().Karo9;
                    break;
                case "karo10":
                    AtilanKartResmi = GetComponent<Main>().Karo10;
                    break;
                case "karo11":
                    AtilanKartResmi = GetComponent<Main>().KaroJ;
                    break;
                case "karo12":
                    AtilanKartResmi = GetComponent<Main>().KaroQ;
                    break;
                case "karo13":
                    AtilanKartResmi = GetComponent<Main>().KaroK;
                    break;
                case "karo14":
                    AtilanKartResmi = GetComponent<Main>().KaroAs;
                    break;
                case "kupa2":
                    AtilanKartResmi = GetComponent<Main>().Kupa2;
                    break;
                case "kupa3":
                    AtilanKartResmi = GetComponent<Main>().Kupa3;
                    break;
                case "kupa4":
                    AtilanKartResmi = GetComponent<Main>().Kupa4;
                    break;
                case "kupa5":
                    AtilanKartResmi = GetComponent<Main>().Kupa5;
                    break;
                case "kupa6":
                    AtilanKartResmi = GetComponent<Main>().Kupa6;
                    break;
                case "kupa7":
                    AtilanKartResmi = GetComponent<Main>().Kupa7;
                    break;
                case "kupa8":
                    AtilanKartResmi = GetComponent<Main>().Kupa8;
                    break;
                case "kupa9":
                    AtilanKartResmi = GetComponent<Main>().Kupa9;
                    break;
                case "kupa10":
                    AtilanKartResmi = GetComponent<Main>().Kupa10;
                    break;
                case "kupa11":
                    AtilanKartResmi = GetComponent<Main>().KupaJ;
                    break;
                case "kupa12":
                    AtilanKartResmi = GetComponent<Main>().KupaQ;
                    break;
                case "kupa13":
                    AtilanKartResmi = GetComponent<Main>().KupaK;
                    break;
                case "kupa14":
                    AtilanKartResmi = GetComponent<Main>().KupaAs;
                    break;
                case "sinek2":
                    AtilanKartResmi = GetComponent<Main>().Sinek2;
                    break;
                case "sinek3":
                    AtilanKartResmi = GetComponent<Main>().Sinek3;
                    break;
                case "sinek4":
                    AtilanKartResmi = GetComponent<Main>().Sinek4;
                    break;
                case "sinek5":
                    AtilanKartResmi = GetComponent<Main>().Sinek5;
                    break;
                case "sinek6":
                    AtilanKartResmi = GetComponent<Main>().Sinek6;
                    break;
                case "sinek7":
                    AtilanKartResmi = GetComponent<Main>().Sinek7;
                    break;
                case "sinek8":
                    AtilanKartResmi = GetComponent<Main>().Sinek8;
                    break;
                case "sinek9":
                    AtilanKartResmi = GetComponent<Main>().Sinek9;
                    break;
                case "sinek10":
                    AtilanKartResmi = GetComponent<Main>().Sinek10;
                    break;
                case "sinek11":
                    AtilanKartResmi = GetComponent<Main>().SinekJ;
                    break;
                case "sinek12":
                    AtilanKartResmi = GetComponent<Main>().SinekQ;
                    break;
                case "sinek13":
                    AtilanKartResmi = GetComponent<Main>().SinekK;
                    break;
                case "sinek14":
                    AtilanKartResmi = GetComponent<Main>().SinekAs;
                    break;
                default:
                    break;
            }

            // The seat is relative to the local player. A card from the local seat (Yerler.Ben)
            // matches no case here and gets no table image.
            var yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, oyuncu);
            switch (yer)
            {
                case Yerler.Sag:
                    // SetAsLastSibling moves the seat image to the end of CanvasOyun's children,
                    // where the trick-end coroutines look for the four played cards.
                    SagAtilan.GetComponent<Image>().sprite = AtilanKartResmi;
                    SagAtilan.SetActive(true);
                    SagAtilan.transform.SetAsLastSibling();
                    break;
                case Yerler.Ust:
                    // With EsimElActi set, the top seat's table image is not shown.
                    if (!EsimElActi)
                    {
                        UstAtilan.GetComponent<Image>().sprite = AtilanKartResmi;
                        UstAtilan.SetActive(true);
                        UstAtilan.transform.SetAsLastSibling();
                    }
                    break;
                case Yerler.Sol:
                    SolAtilan.GetComponent<Image>().sprite = AtilanKartResmi;
                    SolAtilan.SetActive(true);
                    SolAtilan.transform.SetAsLastSibling();
                    break;
            }

            // With ElActim set, a card recorded for the local seat is found in the local hand and
            // animated by EsimBenimAdimaKartAtti. That method also removes it from the list and
            // lays the hand out again.
            if (ElActim && yer == Yerler.Ben)
            {
                StartCoroutine(EsimBenimAdimaKartAtti(kartTipi, kartNo));
            }
            
            // Only that player's face-up card objects are touched. The first object matching suit
            // and rank is destroyed, its list entry is removed, and the rest are laid out again
            // with 0 for a right seat or 1 for a left seat. A top seat matches neither case and is
            // not laid out again.
            if (oyuncu == GetComponent<Main>().AcaninNumarasi && oyuncu != GetComponent<Main>().EsiminNumarasi && oyuncu != GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                for (int i = 0; i < GetComponent<Main>().AcaninKartlari.Count; i++)
                {
                    var acaninKarti = GetComponent<Main>().AcaninKartlari[i];
                    if (acaninKarti.GetComponent<Card>().Type == kartTipi && acaninKarti.GetComponent<Card>().No == kartNo)
                    {
                        Destroy(acaninKarti);
                        break;
                    }
                }
                GetComponent<Main>().AcaninKartiListedenSil(kartTipi, kartNo);
                switch (yer)
                {
                    case Yerler.Sag:
                        GetComponent<KartPozisyonlari>().AcaninSiraliKartlariniAl(0);
                        break;
                    case Yerler.Sol:
                        GetComponent<KartPozisyonlari>().AcaninSiraliKartlariniAl(1);
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the local hand card with the played suit and rank (the last match if there are
        /// several) and animates it the way OtomatikKartAtma animates the local seat's card. With
        /// no match it stops before touching anything. Unlike ZamanDoldu, this removes the card
        /// from Main's list and lays the hand out again only after the animation has finished.
        /// </summary>
        private IEnumerator EsimBenimAdimaKartAtti(string kartTipi, byte kartNo)
        {
            GameObject atilanKart = null;
            BenimKartlarim = GetComponent<Main>().BenimKartlarim;
            for (var i = 0; i < BenimKartlarim.Count; i++)
            {
                var kart = BenimKartlarim[i];
                var kartDegeri = kart.GetComponent<Card>();
                if (kartDegeri.Type == kartTipi && kartDegeri.No == kartNo)
                {
                    atilanKart = kart;
                }
            }

            var zaman = 10f;
            var gecenZaman = 0.1f;
            var artisMiktari = 1f;
            
            // No matching card in the local hand: nothing is moved or removed.
            if (atilanKart == null)
            {
                yield break;
            }
            var atilanRect = atilanKart.GetComponent<RectTransform>();
            Vector2 originalPosition = atilanRect.anchoredPosition;
            Quaternion originalRotation = atilanRect.rotation;

            Vector2 targetPosition = new Vector2(0, -80);
            Quaternion targetRotation = Quaternion.Euler(new Vector3(0, 0, -175));
            atilanKart.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            KartAtmaSesi.GetComponent<AudioSource>().Play();

            atilanKart.transform.SetParent(CanvasOyun.transform, false);
            atilanKart.tag = "AttigimKart";
            atilanKart.transform.SetAsLastSibling();
            // Same easing as OtomatikKartAtma: 44 frames ending at about 0.999 of the way.
            while (gecenZaman <= zaman)
            {
                atilanRect.anchoredPosition = Vector2.Lerp(originalPosition, targetPosition, gecenZaman / zaman);
                atilanRect.rotation = Quaternion.Lerp(originalRotation, targetRotation, gecenZaman / zaman);
                gecenZaman += artisMiktari;
                artisMiktari *= .9f;
                yield return null;
            }
            GetComponent<Main>().AttigimKartiListedenSil(kartTipi, kartNo);
            GetComponent<KartPozisyonlari>().SiraliKartlarimiAl(false);
        }

        /// <summary>
        /// Hides all four turn clocks, stops the clock sound and cancels a pending ZamanDoldu. A
        /// pending KozZamaniDoldu is left in place.
        /// </summary>
        internal void ZamanlayiciAnimasyonlariniKapat()
        {
            SaatSag.SetActive(false);
            SaatSol.SetActive(false);
            SaatUst.SetActive(false);
            SaatBen.SetActive(false);
            SaatSesiObjesi.GetComponent<AudioSource>().Stop();
            CancelInvoke("ZamanDoldu");             
        }
        
        /// <summary>
        /// Variant for the trump phase. It does nothing unless kozStageMi is true, and it cancels
        /// KozZamaniDoldu instead of ZamanDoldu.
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
            CancelInvoke("KozZamaniDoldu");
        }

        /// <summary>
        /// Puts the three seat images back to the layout saved in Start, hides them and restores
        /// full opacity. The images are reused for the next trick, so the move and fade from the
        /// trick-end coroutines would otherwise carry over.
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
            
            SagAtilan.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            UstAtilan.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            SolAtilan.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }

        /// <summary>
        /// Starts the sweep of the finished trick toward the winner's seat, relative to the local
        /// player, with a duration value of 7. A winner seat that matches none of the four cases
        /// starts no sweep, and then YeniTuraHazirim is not sent.
        /// </summary>
        internal void TurBittiCoroutineCalistir(byte kazananOyuncu)
        {
            var yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, kazananOyuncu);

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
        /// Sweeps the four played cards toward the bottom edge (the local seat) while fading them
        /// out, then cleans up and tells every client this one is ready. After a 1.5-second pause,
        /// it reads four consecutive CanvasOyun children starting at index 3, or at index 4 when
        /// EsimElActi is set. gecenZaman / zaman starts at 1/7 ≈ 0.14 and rises by 0.2/7 each
        /// frame, so the sweep lasts about 30 frames.
        /// </summary>
        private IEnumerator TurBittiKartlariBanaVer(float zaman)
        {
            byte ilkKartinSirasi = 3;
            if (EsimElActi)
            {
                ilkKartinSirasi = 4;
            }
            yield return new WaitForSeconds(1.5f);
            var gecenZaman = 1f;
            var kart1 = CanvasOyun.transform.GetChild(ilkKartinSirasi).gameObject;
            var kart2 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 1).gameObject;
            var kart3 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 2).gameObject;
            var kart4 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 3).gameObject; 
            
            // Turning each card off and on leaves it active, whatever its earlier state.
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            
            var kart1Rect = kart1.GetComponent<RectTransform>();
            var kart2Rect = kart2.GetComponent<RectTransform>();
            var kart3Rect = kart3.GetComponent<RectTransform>();
            var kart4Rect = kart4.GetComponent<RectTransform>();
            
            var kart1Image = kart1.GetComponent<Image>();
            var kart2Image = kart2.GetComponent<Image>();
            var kart3Image = kart3.GetComponent<Image>();
            var kart4Image = kart4.GetComponent<Image>();
            
            var originalPos1 = kart1Rect.anchoredPosition;
            var originalPos2 = kart2Rect.anchoredPosition;
            var originalPos3 = kart3Rect.anchoredPosition;
            var originalPos4 = kart4Rect.anchoredPosition;
            
            var targetPosition = new Vector2(0, -400);
            
            var originalColor = new Color32(255, 255, 255, 255);
            var targetColor = new Color32(255, 255, 255, 0);
            
            while (gecenZaman <= zaman)
            {
                kart1Rect.anchoredPosition = Vector2.Lerp(originalPos1, targetPosition, gecenZaman / zaman);
                kart2Rect.anchoredPosition = Vector2.Lerp(originalPos2, targetPosition, gecenZaman / zaman);
                kart3Rect.anchoredPosition = Vector2.Lerp(originalPos3, targetPosition, gecenZaman / zaman);
                kart4Rect.anchoredPosition = Vector2.Lerp(originalPos4, targetPosition, gecenZaman / zaman);
                
                // Only the alpha changes, from 255 to 0, so the cards fade to transparent as they
                // move.
                kart1Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart2Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart3Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                kart4Image.color = Color.Lerp(originalColor, targetColor, gecenZaman / zaman);
                
                gecenZaman += .2f;
                yield return null;
            }
            // The seat images are reset for reuse, while the hand cards tagged "AttigimKart" are
            // destroyed. YeniTuraHazirim goes to every client, this one included.
            KartAtmaAnimasyonlariniSifirla();

            var attigimKartlar = GameObject.FindGameObjectsWithTag("AttigimKart");
            foreach (var k in attigimKartlar)
            {
                Destroy(k);
            }
            photonView.RPC("YeniTuraHazirim", PhotonTargets.All);
        }

        /// <summary>
        /// Same sweep as TurBittiKartlariBanaVer, aimed at the right seat at (770, 49).
        /// </summary>
        private IEnumerator TurBittiKartlariSagaVer(float zaman)
        {
            byte ilkKartinSirasi = 3;
            if (EsimElActi)
            {
                ilkKartinSirasi = 4;
            }

            yield return new WaitForSeconds(1.5f);
            var gecenZaman = 1f;
            var kart1 = CanvasOyun.transform.GetChild(ilkKartinSirasi).gameObject;
            var kart2 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 1).gameObject;
            var kart3 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 2).gameObject;
            var kart4 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 3).gameObject;
            
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            
            var kart1Rect = kart1.GetComponent<RectTransform>();
            var kart2Rect = kart2.GetComponent<RectTransform>();
            var kart3Rect = kart3.GetComponent<RectTransform>();
            var kart4Rect = kart4.GetComponent<RectTransform>();
            
            var kart1Image = kart1.GetComponent<Image>();
            var kart2Image = kart2.GetComponent<Image>();
            var kart3Image = kart3.GetComponent<Image>();
            var kart4Image = kart4.GetComponent<Image>();
            
            var originalPos1 = kart1Rect.anchoredPosition;
            var originalPos2 = kart2Rect.anchoredPosition;
            var originalPos3 = kart3Rect.anchoredPosition;
            var originalPos4 = kart4Rect.anchoredPosition;
            
            var targetPosition = new Vector2(770, 49);
            
            var originalColor = new Color32(255, 255, 255, 255);
            var targetColor = new Color32(255, 255, 255, 0);
            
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
                
                gecenZaman += .2f;
                yield return null;
            }
            KartAtmaAnimasyonlariniSifirla();
            
            var attigimKartlar = GameObject.FindGameObjectsWithTag("AttigimKart");
            foreach (var k in attigimKartlar)
            {
                Destroy(k);
            }
            photonView.RPC("YeniTuraHazirim", PhotonTargets.All);
        }

        /// <summary>
        /// Same sweep as TurBittiKartlariBanaVer, aimed at the top seat at (2, 390).
        /// </summary>
        private IEnumerator TurBittiKartlariUsteVer(float zaman)
        {
            byte ilkKartinSirasi = 3;
            if (EsimElActi)
            {
                ilkKartinSirasi = 4;
            }

            yield return new WaitForSeconds(1.5f);
            var gecenZaman = 1f;
            var kart1 = CanvasOyun.transform.GetChild(ilkKartinSirasi).gameObject;
            var kart2 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 1).gameObject;
            var kart3 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 2).gameObject;
            var kart4 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 3).gameObject;

            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            
            var kart1Rect = kart1.GetComponent<RectTransform>();
            var kart2Rect = kart2.GetComponent<RectTransform>();
            var kart3Rect = kart3.GetComponent<RectTransform>();
            var kart4Rect = kart4.GetComponent<RectTransform>();
            
            var kart1Image = kart1.GetComponent<Image>();
            var kart2Image = kart2.GetComponent<Image>();
            var kart3Image = kart3.GetComponent<Image>();
            var kart4Image = kart4.GetComponent<Image>();
            
            var originalPos1 = kart1Rect.anchoredPosition;
            var originalPos2 = kart2Rect.anchoredPosition;
            var originalPos3 = kart3Rect.anchoredPosition;
            var originalPos4 = kart4Rect.anchoredPosition;
            
            var targetPosition = new Vector2(2, 390);
            
            var originalColor = new Color32(255, 255, 255, 255);
            var targetColor = new Color32(255, 255, 255, 0);
            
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
                
                gecenZaman += .2f;
                yield return null;
            }
            KartAtmaAnimasyonlariniSifirla();

            var attigimKartlar = GameObject.FindGameObjectsWithTag("AttigimKart");
            foreach (var k in attigimKartlar)
            {
                Destroy(k);
            }
            photonView.RPC("YeniTuraHazirim", PhotonTargets.All);
        }

        /// <summary>
        /// Same sweep as TurBittiKartlariBanaVer, aimed at the left seat at (-780, 49).
        /// </summary>
        private IEnumerator TurBittiKartlariSolaVer(float zaman)
        {
            byte ilkKartinSirasi = 3;
            if (EsimElActi)
            {
                ilkKartinSirasi = 4;
            }
            yield return new WaitForSeconds(1.5f);
            var gecenZaman = 1f;
            var kart1 = CanvasOyun.transform.GetChild(ilkKartinSirasi).gameObject;
            var kart2 = CanvasOyun.transform.GetChild(ilkKartinSirasi  + 1).gameObject;
            var kart3 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 2).gameObject;
            var kart4 = CanvasOyun.transform.GetChild(ilkKartinSirasi + 3).gameObject; 
            
            kart1.SetActive(false);
            kart1.SetActive(true);
            kart2.SetActive(false);
            kart2.SetActive(true);
            kart3.SetActive(false);
            kart3.SetActive(true);
            kart4.SetActive(false);
            kart4.SetActive(true);
            
            var kart1Rect = kart1.GetComponent<RectTransform>();
            var kart2Rect = kart2.GetComponent<RectTransform>();
            var kart3Rect = kart3.GetComponent<RectTransform>();
            var kart4Rect = kart4.GetComponent<RectTransform>();
            
            var kart1Image = kart1.GetComponent<Image>();
            var kart2Image = kart2.GetComponent<Image>();
            var kart3Image = kart3.GetComponent<Image>();
            var kart4Image = kart4.GetComponent<Image>();
            
            var originalPos1 = kart1Rect.anchoredPosition;
            var originalPos2 = kart2Rect.anchoredPosition;
            var originalPos3 = kart3Rect.anchoredPosition;
            var originalPos4 = kart4Rect.anchoredPosition;
            
            var targetPosition = new Vector2(-780, 49);
            
            var originalColor = new Color32(255, 255, 255, 255);
            var targetColor = new Color32(255, 255, 255, 0);
            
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
                
                gecenZaman += .2f;
                yield return null;
            }
            KartAtmaAnimasyonlariniSifirla();

            var attigimKartlar = GameObject.FindGameObjectsWithTag("AttigimKart");
            foreach (var k in attigimKartlar)
            {
                Destroy(k);
            }
            photonView.RPC("YeniTuraHazirim", PhotonTargets.All);
        }

        /// <summary>
        /// Caches both hand lists and the trump suit from Main and Rpc. It must run after those are
        /// set for the hand, and before the rule methods that read Koz and before BenimSiramGecti
        /// or KartAtmayiYasakla iterate the cached hands.
        /// </summary>
        internal void KartlarimiVeKozuAl()
        {
            BenimKartlarim = GetComponent<Main>().BenimKartlarim;
            EsiminKartlari = GetComponent<Main>().EsiminKartlari;
            Koz = GetComponent<Rpc>().Koz;
        }

        /// <summary>
        /// Ends the local turn: every local card is locked and whitened, so cards greyed by a rule
        /// pass stop looking different, and throwing is blocked. BenimKartlarim must be non-null.
        /// </summary>
        internal void BenimSiramGecti()
        {
            foreach (var kart in BenimKartlarim)
            {
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(1, 1, 1);
            }
            KartAtmakYasak = true;
            
        }

        /// <summary>
        /// Resets the four current slot objects through Card2.Sifirla. The free-slot checks
        /// elsewhere look for the Type "bos".
        /// </summary>
        internal void YerdekiKartlariTemizle()
        {
            YerdekiKart1.Sifirla();
            YerdekiKart2.Sifirla();
            YerdekiKart3.Sifirla();
            YerdekiKart4.Sifirla();
        }

        /// <summary>
        /// Locks every card in both cached hands and clears the grey tint. A null partner list is
        /// skipped, but BenimKartlarim must be set.
        /// </summary>
        internal void KartAtmayiYasakla()
        {
            KartAtmakYasak = true;
            for (int i = 0; i < BenimKartlarim.Count; i++)
            {
                var kart = BenimKartlarim[i];
                kart.GetComponent<KartTiklama>().Yasak = true;
                kart.GetComponent<Image>().color = new Color(1, 1, 1);
            }

            if (EsiminKartlari == null)
            {
                return;
            }
            
            for (int i = 0; i < EsiminKartlari.Count; i++)
            {
                EsiminKartlari[i].GetComponent<KartTiklama>().Yasak = true;
                EsiminKartlari[i].GetComponent<Image>().color = new Color(1, 1, 1);
            }
        }

        /// <summary>
        /// Clears the same per-trick trump flags that DorduncuAtan clears, plus the scratch flag
        /// KartHazir.
        /// </summary>
        internal void TurSonuKozCaktilariResetle()
        {
            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;
            KartHazir = false;
        }

        /// <summary>
        /// Removes a played rank from its suit's unseen list. List.Remove takes out the first match
        /// and ignores a value that is absent, so recording the same card twice changes nothing,
        /// and an unknown suit is ignored. Example: after kupa 14 and kupa 13 are recorded,
        /// KupaKalanlar begins with 12.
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
        /// Returns the per-hand state to its start values. It clears the cached hands and the trump
        /// suit, rebuilds the four unseen-rank lists in full, resets the table slots, clears every
        /// trump and ElActim/EsimElActi flag, and sets KendiAdimaMi back to true. Timers and table
        /// images are left as they are.
        /// </summary>
        internal void Resetle()
        {
            BenimKartlarim = null;
            EsiminKartlari = null;
            KartAtmakYasak = true;
            Koz = null;

            // New lists in descending order, so index 0 is the ace again for the AI choosers.
            MacaKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};
            SinekKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};
            KupaKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};
            KaroKalanlar = new List<byte> {14, 13, 12, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2};

            YerdekiKartlariTemizle();

            KozCikti = false;
            KartHazir = false;

            IkinciOyuncuKozCakti = false;
            UcuncuOyuncuKozCakti = false;

            ElActim = false;
            EsimElActi = false;
            
            KendiAdimaMi = true;
        }
    }
}
