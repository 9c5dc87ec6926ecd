/*
 * Runs one card table for this client over Photon. On Start it reads the player's profile, sets
 * and charges an entry fee, fills the menu panel, loads the sprite set for the chosen card skin,
 * and announces that this seat is ready for the deal. KartlariDagit shuffles 52 card names into
 * four 13-name arrays and broadcasts them in a single RPC. DagitilanKartlarimiGoster turns this
 * client's names into sorted card GameObjects, YzIcinKartlariTut keeps computer-played seats as
 * plain Card2 records, and the ListedenSil methods drop thrown cards from those lists. The hand
 * lists, name arrays and deal counters fill forward and are not cleared by dealing, so Resetle
 * must run before YeniOyunBasliyor starts another deal.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using OyunEkraniScriptleri.Boosterlar;
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Tekli
{
    /// <summary>
    /// Derives from Photon.PunBehaviour so photonView is available for the RPCs below, and
    /// HerseyiResetle is virtual so a derived class can change what a new round resets.
    /// </summary>
    public class Main : Photon.PunBehaviour
    {
        /// <summary>
        /// Card GameObjects of this client's hand, in the order they were added; KartlariSirala
        /// sorts a separate copy and moves the objects on screen without reordering this list.
        /// AttigimKartiListedenSil removes thrown cards, and Resetle swaps in a new empty list.
        /// </summary>
        public List<GameObject> BenimKartlarim = new List<GameObject>();
        /// <summary>
        /// The 53 sprite fields below (13 per suit plus Joker) are filled at run time by
        /// KartSkiniKontrol from one skin set of KartSpritelari; NonSerialized keeps them out of
        /// the Inspector, so they start null until that method runs.
        /// </summary>
        [NonSerialized] public Sprite Maca2;
        [NonSerialized] public Sprite Maca3;
        [NonSerialized] public Sprite Maca4;
        [NonSerialized] public Sprite Maca5;
        [NonSerialized] public Sprite Maca6;
        [NonSerialized] public Sprite Maca7;
        [NonSerialized] public Sprite Maca8;
        [NonSerialized] public Sprite Maca9;
        [NonSerialized] public Sprite Maca10;
        [NonSerialized] public Sprite MacaJ;
        [NonSerialized] public Sprite MacaQ;
        [NonSerialized] public Sprite MacaK;
        [NonSerialized] public Sprite MacaAs;
        [NonSerialized] public Sprite Karo2;
        [NonSerialized] public Sprite Karo3;
        [NonSerialized] public Sprite Karo4;
        [NonSerialized] public Sprite Karo5;
        [NonSerialized] public Sprite Karo6;
        [NonSerialized] public Sprite Karo7;
        [NonSerialized] public Sprite Karo8;
        [NonSerialized] public Sprite Karo9;
        [NonSerialized] public Sprite Karo10;
        [NonSerialized] public Sprite KaroJ;
        [NonSerialized] public Sprite KaroQ;
        [NonSerialized] public Sprite KaroK;
        [NonSerialized] public Sprite KaroAs;
        [NonSerialized] public Sprite Sinek2;
        [NonSerialized] public Sprite Sinek3;
        [NonSerialized] public Sprite Sinek4;
        [NonSerialized] public Sprite Sinek5;
        [NonSerialized] public Sprite Sinek6;
        [NonSerialized] public Sprite Sinek7;
        [NonSerialized] public Sprite Sinek8;
        [NonSerialized] public Sprite Sinek9;
        [NonSerialized] public Sprite Sinek10;
        [NonSerialized] public Sprite SinekJ;
        [NonSerialized] public Sprite SinekQ;
        [NonSerialized] public Sprite SinekK;
        [NonSerialized] public Sprite SinekAs;
        [NonSerialized] public Sprite Kupa2;
        [NonSerialized] public Sprite Kupa3;
        [NonSerialized] public Sprite Kupa4;
        [NonSerialized] public Sprite Kupa5;
        [NonSerialized] public Sprite Kupa6;
        [NonSerialized] public Sprite Kupa7;
        [NonSerialized] public Sprite Kupa8;
        [NonSerialized] public Sprite Kupa9;
        [NonSerialized] public Sprite Kupa10;
        [NonSerialized] public Sprite KupaJ;
        [NonSerialized] public Sprite KupaQ;
        [NonSerialized] public Sprite KupaK;
        [NonSerialized] public Sprite KupaAs;
        [NonSerialized] public Sprite Joker;
        /// <summary>
        /// Suit names stored in Card.Type and Card2.Type and used as prefixes of dealt card names
        /// such as "kupa12"; KartlariSirala swaps them for one-letter keys while sorting, so a new
        /// suit string needs an entry in both of its mappings.
        /// </summary>
        internal const string Maca = "maca";
        internal const string Karo = "karo";
        internal const string Kupa = "kupa";
        internal const string Sinek = "sinek";
        /// <summary>
        /// Entry fee for the current chip tier, set by GirisBedeliHesapla, which also sets
        /// ToplamOdul to six times it, e.g. a fee of 400 gives a prize of 2400.
        /// </summary>
        public int GirisBedeli;
        public int ToplamOdul;
        /// <summary>
        /// Activated for a guest right after the local deduction, and for a registered player only
        /// once the server's decrypted reply matches the expected success text.
        /// </summary>
        public GameObject GirisBedeliSlider;
        public GameObject KullaniciBilgileriObjesi;
        public GameObject Kart;
        public GameObject CanvasOyunBenimKartlarim;
        public GameObject MenuEkrani;
        public GameObject Orta;
        /// <summary>
        /// Level badge sprites chosen by MenuYerlestir for the level strings "1" to "10".
        /// </summary>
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

        internal bool OyundaYapayZekaVar;

        // ReSharper disable once InconsistentNaming
        protected byte Oyuncu1KartlarListeNo;
        // ReSharper disable once InconsistentNaming
        protected byte Oyuncu2KartlarListeNo;
        // ReSharper disable once InconsistentNaming
        protected byte Oyuncu3KartlarListeNo;
        // ReSharper disable once InconsistentNaming
        protected byte Oyuncu4KartlarListeNo;

        /// <summary>
        /// Hands of seats played by the computer, held as plain Card2 records rather than
        /// GameObjects; YzIcinKartlariTut fills them by seat number 1 to 4 and
        /// YzAtilanKartiListedenSil trims them.
        /// </summary>
        internal List<Card2> Yz1Kartlari = new List<Card2>(13);
        internal List<Card2> Yz2Kartlari = new List<Card2>(13);
        internal List<Card2> Yz3Kartlari = new List<Card2>(13);
        internal List<Card2> Yz4Kartlari = new List<Card2>(13);
        /// <summary>
        /// Seat numbers played by the computer; the master client sends one ready message for each
        /// in YzIcinHazirGonder, and Resetle leaves this list as it is.
        /// </summary>
        internal List<byte> YzOyuncular = new List<byte>();
        /// <summary>
        /// Dealt card names per seat, 13 slots each, written by KartlariDagit at the index held by
        /// the matching Oyuncu1KartlarListeNo to Oyuncu4KartlarListeNo counter.
        /// </summary>
        internal string[] P1Kartlari = new string[13];
        internal string[] P2Kartlari = new string[13];
        internal string[] P3Kartlari = new string[13];
        internal string[] P4Kartlari = new string[13];

        /// <summary>
        /// Endpoint that receives the encrypted chip change for both the fee charge and its refund.
        /// </summary>
        private const string Url1Oe = "https://www.game-server.example/GuncelleCip.aspx";

        public GameObject KartSesi;
        public GameObject BilgiMesaji;
        public GameObject CanvasOyun;
        public GameObject BoosterOnayEvetButton;

        /// <summary>
        /// Order matters here: KullaniciBilgileriObjesi must be found before GirisBedeliHesapla
        /// reads the profile from it, and the skin sprites are loaded before the ready message goes
        /// out. The screen is also kept awake and the frame rate set to 60 for the table.
        /// </summary>
        private void Start()
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = 60;
            // Looked up by name in the scene; GirisBedeliHesapla, MenuYerlestir and the fee
            // methods need it to exist, while KartSkiniKontrol falls back to default settings when
            // it is null.
            KullaniciBilgileriObjesi = GameObject.Find("KullaniciBilgileri");
            GirisBedeliHesapla();
            KartSkiniKontrol();
            // The ready message is sent 1.2 seconds after Start through Invoke, not in this frame;
            // Invoke finds the method by its name, which nameof keeps in step with a rename.
            Invoke(nameof(DagitimaHazirOldugumuGonder), 1.2f);
        }

        /// <summary>
        /// Tells every client, through the server, that this client's seat number
        /// (BenKacinciOyuncuyum from OyuncuProfilleri) is ready to be dealt; AllViaServer also
        /// routes the RPC back to the sender, in the same order the others receive it.
        /// </summary>
        private void DagitimaHazirOldugumuGonder()
        {
            photonView.RPC("KartDagitiminaHazirim", PhotonTargets.AllViaServer, GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
        }

        /// <summary>
        /// Sends the same ready RPC on behalf of each computer seat, passing that seat's number
        /// instead of this client's.
        /// </summary>
        internal void YzIcinHazirGonder()
        {
            // Only the master client speaks for computer seats, so each of their ready messages is
            // sent once per round and not once per connected client; with no computer seats the
            // loop sends nothing.
            if (PhotonNetwork.isMasterClient)
            {
                for (int i = 0; i < YzOyuncular.Count; i++)
                {
                    photonView.RPC("KartDagitiminaHazirim", PhotonTargets.AllViaServer, YzOyuncular[i]);
                }
            }
        }

        /// <summary>
        /// Picks the sprite set from the saved Skin setting: 0 gives classic, 1 gives Kraliyet only
        /// if the player owns it, 2 gives Suratlar only if owned, and any other value or an unowned
        /// choice falls back to classic.
        /// </summary>
        private void KartSkiniKontrol()
        {
            AyarlarJson kulAyarlari;
            // Requires a KartSpritelari component on the same GameObject, since every branch reads
            // from it.
            KartSpritelari kartSpritelari = GetComponent<KartSpritelari>();
            var ownRoyaleSkin = false;
            var ownSuratlarSkin = false;
            // Without the profile object a default AyarlarJson is built and both ownership flags
            // stay false, so only the classic sprites can be chosen.
            if (KullaniciBilgileriObjesi != null)
            {
                kulAyarlari = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ayarlar;
                ownRoyaleSkin = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben.SkinKraliyet;
                ownSuratlarSkin = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben.SkinSuratlar;
            }
            else
            {
                kulAyarlari = new AyarlarJson(true, true, 0);
            }

            // Each branch sets all 53 fields; a new card sprite needs an assignment in all four
            // branches, or the field stays null or keeps the value from an earlier call.
            if (kulAyarlari.Skin == 0)
            {
                Maca2 = kartSpritelari.KlasikMaca2;
                Maca3 = kartSpritelari.KlasikMaca3;
                Maca4 = kartSpritelari.KlasikMaca4;
                Maca5 = kartSpritelari.KlasikMaca5;
                Maca6 = kartSpritelari.KlasikMaca6;
                Maca7 = kartSpritelari.KlasikMaca7;
                Maca8 = kartSpritelari.KlasikMaca8;
                Maca9 = kartSpritelari.KlasikMaca9;
                Maca10 = kartSpritelari.KlasikMaca10;
                MacaJ = kartSpritelari.KlasikMacaJ;
                MacaQ = kartSpritelari.KlasikMacaQ;
                MacaK = kartSpritelari.KlasikMacaK;
                MacaAs = kartSpritelari.KlasikMacaAs;
                Karo2 = kartSpritelari.KlasikKaro2;
                Karo3 = kartSpritelari.KlasikKaro3;
                Karo4 = kartSpritelari.KlasikKaro4;
                Karo5 = kartSpritelari.KlasikKaro5;
                Karo6 = kartSpritelari.KlasikKaro6;
                Karo7 = kartSpritelari.KlasikKaro7;
                Karo8 = kartSpritelari.KlasikKaro8;
                Karo9 = kartSpritelari.KlasikKaro9;
                Karo10 = kartSpritelari.KlasikKaro10;
                KaroJ = kartSpritelari.KlasikKaroJ;
                KaroQ = kartSpritelari.KlasikKaroQ;
                KaroK = kartSpritelari.KlasikKaroK;
                KaroAs = kartSpritelari.KlasikKaroAs;
                Kupa2 = kartSpritelari.KlasikKupa2;
                Kupa3 = kartSpritelari.KlasikKupa3;
                Kupa4 = kartSpritelari.KlasikKupa4;
                Kupa5 = kartSpritelari.KlasikKupa5;
                Kupa6 = kartSpritelari.KlasikKupa6;
                Kupa7 = kartSpritelari.KlasikKupa7;
                Kupa8 = kartSpritelari.KlasikKupa8;
                Kupa9 = kartSpritelari.KlasikKupa9;
                Kupa10 = kartSpritelari.KlasikKupa10;
                KupaJ = kartSpritelari.KlasikKupaJ;
                KupaQ = kartSpritelari.KlasikKupaQ;
                KupaK = kartSpritelari.KlasikKupaK;
                KupaAs = kartSpritelari.KlasikKupaAs;
                Sinek2 = kartSpritelari.KlasikSinek2;
                Sinek3 = kartSpritelari.KlasikSinek3;
                Sinek4 = kartSpritelari.KlasikSinek4;
                Sinek5 = kartSpritelari.KlasikSinek5;
                Sinek6 = kartSpritelari.KlasikSinek6;
                Sinek7 = kartSpritelari.KlasikSinek7;
                Sinek8 = kartSpritelari.KlasikSinek8;
                Sinek9 = kartSpritelari.KlasikSinek9;
                Sinek10 = kartSpritelari.KlasikSinek10;
                SinekJ = kartSpritelari.KlasikSinekJ;
                SinekQ = kartSpritelari.KlasikSinekQ;
                SinekK = kartSpritelari.KlasikSinekK;
                SinekAs = kartSpritelari.KlasikSinekAs;
                Joker = kartSpritelari.KlasikJoker;
            }
            else if (kulAyarlari.Skin == 1 && ownRoyaleSkin)
            {
                // Same assignments as the classic branch, taken from the Kraliyet set.
                Maca2 = kartSpritelari.KraliyetMaca2;
                Maca3 = kartSpritelari.KraliyetMaca3;
                Maca4 = kartSpritelari.KraliyetMaca4;
                Maca5 = kartSpritelari.KraliyetMaca5;
                Maca6 = kartSpritelari.KraliyetMaca6;
                Maca7 = kartSpritelari.KraliyetMaca7;
                Maca8 = kartSpritelari.KraliyetMaca8;
                Maca9 = kartSpritelari.KraliyetMaca9;
                Maca10 = kartSpritelari.KraliyetMaca10;
                MacaJ = kartSpritelari.KraliyetMacaJ;
                MacaQ = kartSpritelari.KraliyetMacaQ;
                MacaK = kartSpritelari.KraliyetMacaK;
                MacaAs = kartSpritelari.KraliyetMacaAs;
                Karo2 = kartSpritelari.KraliyetKaro2;
                Karo3 = kartSpritelari.KraliyetKaro3;
                Karo4 = kartSpritelari.KraliyetKaro4;
                Karo5 = kartSpritelari.KraliyetKaro5;
                Karo6 = kartSpritelari.KraliyetKaro6;
                Karo7 = kartSpritelari.KraliyetKaro7;
                Karo8 = kartSpritelari.KraliyetKaro8;
                Karo9 = kartSpritelari.KraliyetKaro9;
                Karo10 = kartSpritelari.KraliyetKaro10;
                KaroJ = kartSpritelari.KraliyetKaroJ;
                KaroQ = kartSpritelari.KraliyetKaroQ;
                KaroK = kartSpritelari.KraliyetKaroK;
                KaroAs = kartSpritelari.KraliyetKaroAs;
                Kupa2 = kartSpritelari.KraliyetKupa2;
                Kupa3 = kartSpritelari.KraliyetKupa3;
                Kupa4 = kartSpritelari.KraliyetKupa4;
                Kupa5 = kartSpritelari.KraliyetKupa5;
                Kupa6 = kartSpritelari.KraliyetKupa6;
                Kupa7 = kartSpritelari.KraliyetKupa7;
                Kupa8 = kartSpritelari.KraliyetKupa8;
                Kupa9 = kartSpritelari.KraliyetKupa9;
                Kupa10 = kartSpritelari.KraliyetKupa10;
                KupaJ = kartSpritelari.KraliyetKupaJ;
                KupaQ = kartSpritelari.KraliyetKupaQ;
                KupaK = kartSpritelari.KraliyetKupaK;
                KupaAs = kartSpritelari.KraliyetKupaAs;
                Sinek2 = kartSpritelari.KraliyetSinek2;
                Sinek3 = kartSpritelari.KraliyetSinek3;
                Sinek4 = kartSpritelari.KraliyetSinek4;
                Sinek5 = kartSpritelari.KraliyetSinek5;
                Sinek6 = kartSpritelari.KraliyetSinek6;
                Sinek7 = kartSpritelari.KraliyetSinek7;
                Sinek8 = kartSpritelari.KraliyetSinek8;
                Sinek9 = kartSpritelari.KraliyetSinek9;
                Sinek10 = kartSpritelari.KraliyetSinek10;
                SinekJ = kartSpritelari.KraliyetSinekJ;
                SinekQ = kartSpritelari.KraliyetSinekQ;
                SinekK = kartSpritelari.KraliyetSinekK;
                SinekAs = kartSpritelari.KraliyetSinekAs;
                Joker = kartSpritelari.KraliyetJoker;
            }
            else if (kulAyarlari.Skin == 2 && ownSuratlarSkin)
            {
                // Same assignments again, taken from the Suratlar set.
                Maca2 = kartSpritelari.SuratlarMaca2;
                Maca3 = kartSpritelari.SuratlarMaca3;
                Maca4 = kartSpritelari.SuratlarMaca4;
                Maca5 = kartSpritelari.SuratlarMaca5;
                Maca6 = kartSpritelari.SuratlarMaca6;
                Maca7 = kartSpritelari.SuratlarMaca7;
                Maca8 = kartSpritelari.SuratlarMaca8;
                Maca9 = kartSpritelari.SuratlarMaca9;
                Maca10 = kartSpritelari.SuratlarMaca10;
                MacaJ = kartSpritelari.SuratlarMacaJ;
                MacaQ = kartSpritelari.SuratlarMacaQ;
                MacaK = kartSpritelari.SuratlarMacaK;
                MacaAs = kartSpritelari.SuratlarMacaAs;
                Karo2 = kartSpritelari.SuratlarKaro2;
                Karo3 = kartSpritelari.SuratlarKaro3;
                Karo4 = kartSpritelari.SuratlarKaro4;
                Karo5 = kartSpritelari.SuratlarKaro5;
                Karo6 = kartSpritelari.SuratlarKaro6;
                Karo7 = kartSpritelari.SuratlarKaro7;
                Karo8 = kartSpritelari.SuratlarKaro8;
                Karo9 = kartSpritelari.SuratlarKaro9;
                Karo10 = kartSpritelari.SuratlarKaro10;
                KaroJ = kartSpritelari.SuratlarKaroJ;
                KaroQ = kartSpritelari.SuratlarKaroQ;
                KaroK = kartSpritelari.SuratlarKaroK;
                KaroAs = kartSpritelari.SuratlarKaroAs;
                Kupa2 = kartSpritelari.SuratlarKupa2;
                Kupa3 = kartSpritelari.SuratlarKupa3;
                Kupa4 = kartSpritelari.SuratlarKupa4;
                Kupa5 = kartSpritelari.SuratlarKupa5;
                Kupa6 = kartSpritelari.SuratlarKupa6;
                Kupa7 = kartSpritelari.SuratlarKupa7;
                Kupa8 = kartSpritelari.SuratlarKupa8;
                Kupa9 = kartSpritelari.SuratlarKupa9;
                Kupa10 = kartSpritelari.SuratlarKupa10;
                KupaJ = kartSpritelari.SuratlarKupaJ;
                KupaQ = kartSpritelari.SuratlarKupaQ;
                KupaK = kartSpritelari.SuratlarKupaK;
                KupaAs = kartSpritelari.SuratlarKupaAs;
                Sinek2 = kartSpritelari.SuratlarSinek2;
                Sinek3 = kartSpritelari.SuratlarSinek3;
                Sinek4 = kartSpritelari.SuratlarSinek4;
                Sinek5 = kartSpritelari.SuratlarSinek5;
                Sinek6 = kartSpritelari.SuratlarSinek6;
                Sinek7 = kartSpritelari.SuratlarSinek7;
                Sinek8 = kartSpritelari.SuratlarSinek8;
                Sinek9 = kartSpritelari.SuratlarSinek9;
                Sinek10 = kartSpritelari.SuratlarSinek10;
                SinekJ = kartSpritelari.SuratlarSinekJ;
                SinekQ = kartSpritelari.SuratlarSinekQ;
                SinekK = kartSpritelari.SuratlarSinekK;
                SinekAs = kartSpritelari.SuratlarSinekAs;
                Joker = kartSpritelari.SuratlarJoker;
            }
            else
            {
                // Fallback, identical to the Skin 0 branch, reached for unknown skin values or
                // skins the player doesn't own.
                Maca2 = kartSpritelari.KlasikMaca2;
                Maca3 = kartSpritelari.KlasikMaca3;
                Maca4 = kartSpritelari.KlasikMaca4;
                Maca5 = kartSpritelari.KlasikMaca5;
                Maca6 = kartSpritelari.KlasikMaca6;
                Maca7 = kartSpritelari.KlasikMaca7;
                Maca8 = kartSpritelari.KlasikMaca8;
                Maca9 = kartSpritelari.KlasikMaca9;
                Maca10 = kartSpritelari.KlasikMaca10;
                MacaJ = kartSpritelari.KlasikMacaJ;
                MacaQ = kartSpritelari.KlasikMacaQ;
                MacaK = kartSpritelari.KlasikMacaK;
                MacaAs = kartSpritelari.KlasikMacaAs;
                Karo2 = kartSpritelari.KlasikKaro2;
                Karo3 = kartSpritelari.KlasikKaro3;
                Karo4 = kartSpritelari.KlasikKaro4;
                Karo5 = kartSpritelari.KlasikKaro5;
                Karo6 = kartSpritelari.KlasikKaro6;
                Karo7 = kartSpritelari.KlasikKaro7;
                Karo8 = kartSpritelari.KlasikKaro8;
                Karo9 = kartSpritelari.KlasikKaro9;
                Karo10 = kartSpritelari.KlasikKaro10;
                KaroJ = kartSpritelari.KlasikKaroJ;
                KaroQ = kartSpritelari.KlasikKaroQ;
                KaroK = kartSpritelari.KlasikKaroK;
                KaroAs = kartSpritelari.KlasikKaroAs;
                Kupa2 = kartSpritelari.KlasikKupa2;
                Kupa3 = kartSpritelari.KlasikKupa3;
                Kupa4 = kartSpritelari.KlasikKupa4;
                Kupa5 = kartSpritelari.KlasikKupa5;
                Kupa6 = kartSpritelari.KlasikKupa6;
                Kupa7 = kartSpritelari.KlasikKupa7;
                Kupa8 = kartSpritelari.KlasikKupa8;
                Kupa9 = kartSpritelari.KlasikKupa9;
                Kupa10 = kartSpritelari.KlasikKupa10;
                KupaJ = kartSpritelari.KlasikKupaJ;
                KupaQ = kartSpritelari.KlasikKupaQ;
                KupaK = kartSpritelari.KlasikKupaK;
                KupaAs = kartSpritelari.KlasikKupaAs;
                Sinek2 = kartSpritelari.KlasikSinek2;
                Sinek3 = kartSpritelari.KlasikSinek3;
                Sinek4 = kartSpritelari.KlasikSinek4;
                Sinek5 = kartSpritelari.KlasikSinek5;
                Sinek6 = kartSpritelari.KlasikSinek6;
                Sinek7 = kartSpritelari.KlasikSinek7;
                Sinek8 = kartSpritelari.KlasikSinek8;
                Sinek9 = kartSpritelari.KlasikSinek9;
                Sinek10 = kartSpritelari.KlasikSinek10;
                SinekJ = kartSpritelari.KlasikSinekJ;
                SinekQ = kartSpritelari.KlasikSinekQ;
                SinekK = kartSpritelari.KlasikSinekK;
                SinekAs = kartSpritelari.KlasikSinekAs;
                Joker = kartSpritelari.KlasikJoker;
            }
        }

        /// <summary>
        /// Deals a full deck. Each of 52 steps draws a random remaining card and a random remaining
        /// entry of the player list, gives the card to the seat that entry names, and removes both.
        /// A seat therefore gets as many cards as its number appears in the player list; with 13
        /// entries each for 1 to 4, every array fills exactly.
        /// </summary>
        internal void KartlariDagit()
        {
            // Both lists are indexed with rnd.Next(0, toplamKart), and toplamKart starts at 52 and
            // drops by one per step, so each list must hold at least 52 entries; the shrinking
            // bound keeps every index inside the lists as items are removed.
            List<byte> playerList = PreGame.CreatePlayerList();
            ListKeyValue cardList = PreGame.CreateCardsList();

            byte toplamKart = 52;

            // The parameterless constructor seeds from the clock, so a deal cannot be replayed
            // from a seed.
            System.Random rnd = new System.Random();
            for (int i = 0; i < 52; i++)
            {
                int randomIndex = rnd.Next(0, toplamKart);
                int playerRandomIndex = rnd.Next(0, toplamKart);
                // Entry values 1, 2 and 3 choose seats one to three; any other value, not only 4,
                // lands in seat four.
                switch (playerList[playerRandomIndex])
                {
                    case 1:
                        // The name is Key followed by Value with nothing between, e.g. a pair of
                        // "maca" and 14 becomes "maca14", the form KartObjesiOlustur and
                        // YzIcinKartlariTut switch on.
                        string oyuncu1Kart = string.Format("{0}{1}", cardList[randomIndex].Key, cardList[randomIndex].Value);
                        // The counter is the next free slot of the 13-slot array; a fourteenth
                        // card for one seat would run past the array and throw, and a counter left
                        // from an earlier deal starts writing at its old position, which is why
                        // Resetle zeroes all four.
                        P1Kartlari.SetValue(oyuncu1Kart, Oyuncu1KartlarListeNo);
                        Oyuncu1KartlarListeNo++;
                        break;
                    case 2:
                        string oyuncu2Kart = string.Format("{0}{1}", cardList[randomIndex].Key, cardList[randomIndex].Value);
                        P2Kartlari.SetValue(oyuncu2Kart, Oyuncu2KartlarListeNo);
                        Oyuncu2KartlarListeNo++;
                        break;
                    case 3:
                        string oyuncu3Kart = string.Format("{0}{1}", cardList[randomIndex].Key, cardList[randomIndex].Value);
                        P3Kartlari.SetValue(oyuncu3Kart, Oyuncu3KartlarListeNo);
                        Oyuncu3KartlarListeNo++;
                        break;
                    default:
                        string oyuncu4Kart = string.Format("{0}{1}", cardList[randomIndex].Key, cardList[randomIndex].Value);
                        P4Kartlari.SetValue(oyuncu4Kart, Oyuncu4KartlarListeNo);
                        Oyuncu4KartlarListeNo++;
                        break;
                }

                // These removals make the draw without replacement; without them the same card or
                // the same seat entry could be drawn again.
                cardList.RemoveAt(randomIndex);
                playerList.RemoveAt(playerRandomIndex);

                toplamKart--;
            }

            // One RPC carries all four arrays to every client, the sender included, through the
            // server.
            photonView.RPC("OyuncularinKartlariniGonder", PhotonTargets.AllViaServer, P1Kartlari, P2Kartlari, P3Kartlari, P4Kartlari);
        }

        /// <summary>
        /// Sorts the hand by suit in the order maca, kupa, sinek, karo, and within a suit from high
        /// to low number, then lays the cards out left to right. The suit names don't sort in that
        /// order as written, so each Type is swapped for a one-letter key before the sort and
        /// restored afterwards.
        /// </summary>
        private void KartlariSirala()
        {
            // Keys are maca a, kupa b, sinek c and karo d; the ifs run in sequence, which is
            // harmless because no key equals a later suit name.
            foreach (GameObject btn in BenimKartlarim)
            {
                if (btn.GetComponent<Card>().Type == Maca)
                {
                    btn.GetComponent<Card>().Type = "a";
                }
                if (btn.GetComponent<Card>().Type == Karo)
                {
                    btn.GetComponent<Card>().Type = "d";
                }
                if (btn.GetComponent<Card>().Type == Kupa)
                {
                    btn.GetComponent<Card>().Type = "b";
                }
                if (btn.GetComponent<Card>().Type == Sinek)
                {
                    btn.GetComponent<Card>().Type = "c";
                }
            }

            // Thirteen fixed anchored slots on one row, 97 units apart except for a last gap of
            // 96.
            List<Vector2> kartKonumlari = new List<Vector2>();

            kartKonumlari.Add(new Vector2(-572, -422.3f));
            kartKonumlari.Add(new Vector2(-475, -422.3f));
            kartKonumlari.Add(new Vector2(-378, -422.3f));
            kartKonumlari.Add(new Vector2(-281, -422.3f));
            kartKonumlari.Add(new Vector2(-184, -422.3f));
            kartKonumlari.Add(new Vector2(-87, -422.3f));
            kartKonumlari.Add(new Vector2(10, -422.3f));
            kartKonumlari.Add(new Vector2(107, -422.3f));
            kartKonumlari.Add(new Vector2(204, -422.3f));
            kartKonumlari.Add(new Vector2(301, -422.3f));
            kartKonumlari.Add(new Vector2(398, -422.3f));
            kartKonumlari.Add(new Vector2(495, -422.3f));
            kartKonumlari.Add(new Vector2(591, -422.3f));

            // Example: karo 5, maca 3 and maca 14 come out as maca 14, maca 3, karo 5, since a
            // sorts before d and 14 is the higher No. ToList fixes the order before the keys are
            // turned back, so restoring the names cannot change it.
            List<GameObject> liste = BenimKartlarim.OrderBy(a => a.GetComponent<Card>().Type).ThenByDescending(a => a.GetComponent<Card>().No).ToList();
            // Restores the suit names on the same Card components, which BenimKartlarim also
            // references.
            foreach (GameObject btn in liste)
            {
                if (btn.GetComponent<Card>().Type == "a")
                {
                    btn.GetComponent<Card>().Type = Maca;
                }
                if (btn.GetComponent<Card>().Type == "d")
                {
                    btn.GetComponent<Card>().Type = Karo;
                }
                if (btn.GetComponent<Card>().Type == "b")
                {
                    btn.GetComponent<Card>().Type = Kupa;
                }
                if (btn.GetComponent<Card>().Type == "c")
                {
                    btn.GetComponent<Card>().Type = Sinek;
                }
            }

            // Assumes at least 13 cards in the hand, one per slot. j runs 0 to -12, so each later
            // card gets a lower z and is also made the last sibling, which in a Canvas draws it
            // above the cards placed before it.
            for (int i = 0, j = 0; i < 13; j--, i++)
            {
                liste[i].GetComponent<RectTransform>().anchoredPosition = kartKonumlari[i];
                liste[i].transform.SetAsLastSibling();
                // Only z changes here; x and y are carried over from the anchored position just
                // set.
                liste[i].GetComponent<RectTransform>().localPosition = new Vector3(liste[i].GetComponent<RectTransform>().localPosition.x, liste[i].GetComponent<RectTransform>().localPosition.y, j);
            }
        }

        /// <summary>
        /// Builds a card object for each dealt name, adds it to BenimKartlarim, then sorts. The
        /// positions set in this loop, from -555 in steps of 97, are replaced by KartlariSirala's
        /// fixed slots straight after.
        /// </summary>
        internal void DagitilanKartlarimiGoster(string[] kartlarim)
        {
            int posX = -555;
            foreach (string kart in kartlarim)
            {
                // The card comes back inactive, so this method doesn't show any card itself.
                GameObject kartObjesi = KartObjesiOlustur(kart);
                kartObjesi.GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, -421.3f);
                posX += 97;
                BenimKartlarim.Add(kartObjesi);
            }

            // KartlariSirala places exactly 13 cards, so kartlarim together with cards already in
            // BenimKartlarim must give at least 13.
            KartlariSirala();
        }

        /// <summary>
        /// A card of mine, face up and hidden, from its dealt name such as "maca14".
        /// </summary>
        protected GameObject KartObjesiOlustur(string kart)
        {
            // Instantiated at the origin; the position is set later by the caller and by
            // KartlariSirala.
            GameObject kartObjesi = Instantiate(Kart, new Vector2(0, 0), Quaternion.identity);
            // Owner is the local Photon player's ID narrowed to a byte.
            kartObjesi.GetComponent<Card>().PlayerNo = (byte)PhotonNetwork.player.ID;
            // SetParent with worldPositionStays false keeps the prefab's local layout under the
            // hand canvas instead of holding its world position.
            kartObjesi.transform.SetParent(CanvasOyunBenimKartlarim.transform, false);
            kartObjesi.SetActive(false);
            // Names are a suit followed by a number from 2 to 14, where 11, 12, 13 and 14 use the
            // J, Q, K and As sprites; e.g. "kupa12" sets Type kupa, No 12 and the KupaQ sprite.
            switch (kart)
            {
                case "maca2":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 2;
                    kartObjesi.GetComponent<Image>().sprite = Maca2;
                    break;
                case "maca3":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 3;
                    kartObjesi.GetComponent<Image>().sprite = Maca3;
                    break;
                case "maca4":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 4;
                    kartObjesi.GetComponent<Image>().sprite = Maca4;
                    break;
                case "maca5":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 5;
                    kartObjesi.GetComponent<Image>().sprite = Maca5;
                    break;
                case "maca6":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 6;
                    kartObjesi.GetComponent<Image>().sprite = Maca6;
                    break;
                case "maca7":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 7;
                    kartObjesi.GetComponent<Image>().sprite = Maca7;
                    break;
                case "maca8":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 8;
                    kartObjesi.GetComponent<Image>().sprite = Maca8;
                    break;
                case "maca9":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 9;
                    kartObjesi.GetComponent<Image>().sprite = Maca9;
                    break;
                case "maca10":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 10;
                    kartObjesi.GetComponent<Image>().sprite = Maca10;
                    break;
                case "maca11":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 11;
                    kartObjesi.GetComponent<Image>().sprite = MacaJ;
                    break;
                case "maca12":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 12;
                    kartObjesi.GetComponent<Image>().sprite = MacaQ;
                    break;
                case "maca13":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 13;
                    kartObjesi.GetComponent<Image>().sprite = MacaK;
                    break;
                case "maca14":
                    kartObjesi.GetComponent<Card>().Type = Maca;
                    kartObjesi.GetComponent<Card>().No = 14;
                    kartObjesi.GetComponent<Image>().sprite = MacaAs;
                    break;
                case "karo2":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 2;
                    kartObjesi.GetComponent<Image>().sprite = Karo2;
                    break;
                case "karo3":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 3;
                    kartObjesi.GetComponent<Image>().sprite = Karo3;
                    break;
                case "karo4":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 4;
                    kartObjesi.GetComponent<Image>().sprite = Karo4;
                    break;
                case "karo5":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 5;
                    kartObjesi.GetComponent<Image>().sprite = Karo5;
                    break;
                case "karo6":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 6;
                    kartObjesi.GetComponent<Image>().sprite = Karo6;
                    break;
                case "karo7":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 7;
                    kartObjesi.GetComponent<Image>().sprite = Karo7;
                    break;
                case "karo8":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 8;
                    kartObjesi.GetComponent<Image>().sprite = Karo8;
                    break;
                case "karo9":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 9;
                    kartObjesi.GetComponent<Image>().sprite = Karo9;
                    break;
                case "karo10":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 10;
                    kartObjesi.GetComponent<Image>().sprite = Karo10;
                    break;
                case "karo11":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 11;
                    kartObjesi.GetComponent<Image>().sprite = KaroJ;
                    break;
                case "karo12":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 12;
                    kartObjesi.GetComponent<Image>().sprite = KaroQ;
                    break;
                case "karo13":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 13;
                    kartObjesi.GetComponent<Image>().sprite = KaroK;
                    break;
                case "karo14":
                    kartObjesi.GetComponent<Card>().Type = Karo;
                    kartObjesi.GetComponent<Card>().No = 14;
                    kartObjesi.GetComponent<Image>().sprite = KaroAs;
                    break;
                case "kupa2":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 2;
                    kartObjesi.GetComponent<Image>().sprite = Kupa2;
                    break;
                case "kupa3":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 3;
                    kartObjesi.GetComponent<Image>().sprite = Kupa3;
                    break;
                case "kupa4":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 4;
                    kartObjesi.GetComponent<Image>().sprite = Kupa4;
                    break;
                case "kupa5":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 5;
                    kartObjesi.GetComponent<Image>().sprite = Kupa5;
                    break;
                case "kupa6":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 6;
                    kartObjesi.GetComponent<Image>().sprite = Kupa6;
                    break;
                case "kupa7":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 7;
                    kartObjesi.GetComponent<Image>().sprite = Kupa7;
                    break;
                case "kupa8":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 8;
                    kartObjesi.GetComponent<Image>().sprite = Kupa8;
                    break;
                case "kupa9":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 9;
                    kartObjesi.GetComponent<Image>().sprite = Kupa9;
                    break;
                case "kupa10":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 10;
                    kartObjesi.GetComponent<Image>().sprite = Kupa10;
                    break;
                case "kupa11":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 11;
                    kartObjesi.GetComponent<Image>().sprite = KupaJ;
                    break;
                case "kupa12":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 12;
                    kartObjesi.GetComponent<Image>().sprite = KupaQ;
                    break;
                case "kupa13":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 13;
                    kartObjesi.GetComponent<Image>().sprite = KupaK;
                    break;
                case "kupa14":
                    kartObjesi.GetComponent<Card>().Type = Kupa;
                    kartObjesi.GetComponent<Card>().No = 14;
                    kartObjesi.GetComponent<Image>().sprite = KupaAs;
                    break;
                case "sinek2":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 2;
                    kartObjesi.GetComponent<Image>().sprite = Sinek2;
                    break;
                case "sinek3":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 3;
                    kartObjesi.GetComponent<Image>().sprite = Sinek3;
                    break;
                case "sinek4":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 4;
                    kartObjesi.GetComponent<Image>().sprite = Sinek4;
                    break;
                case "sinek5":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 5;
                    kartObjesi.GetComponent<Image>().sprite = Sinek5;
                    break;
                case "sinek6":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 6;
                    kartObjesi.GetComponent<Image>().sprite = Sinek6;
                    break;
                case "sinek7":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 7;
                    kartObjesi.GetComponent<Image>().sprite = Sinek7;
                    break;
                case "sinek8":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 8;
                    kartObjesi.GetComponent<Image>().sprite = Sinek8;
                    break;
                case "sinek9":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 9;
                    kartObjesi.GetComponent<Image>().sprite = Sinek9;
                    break;
                case "sinek10":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 10;
                    kartObjesi.GetComponent<Image>().sprite = Sinek10;
                    break;
                case "sinek11":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 11;
                    kartObjesi.GetComponent<Image>().sprite = SinekJ;
                    break;
                case "sinek12":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 12;
                    kartObjesi.GetComponent<Image>().sprite = SinekQ;
                    break;
                case "sinek13":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 13;
                    kartObjesi.GetComponent<Image>().sprite = SinekK;
                    break;
                case "sinek14":
                    kartObjesi.GetComponent<Card>().Type = Sinek;
                    kartObjesi.GetComponent<Card>().No = 14;
                    kartObjesi.GetComponent<Image>().sprite = SinekAs;
                    break;
                // An unmatched name leaves the Card's Type, No and sprite as the prefab has them,
                // and the object is still returned.
                default:
                    break;
            }
            return kartObjesi;
        }

        /// <summary>
        /// Drops one thrown card from BenimKartlarim by suit and number; the GameObject itself
        /// isn't destroyed here.
        /// </summary>
        internal void AttigimKartiListedenSil(string type, byte no)
        {
            // SingleOrDefault gives null when no card matches, so nothing is removed, and throws
            // InvalidOperationException if two cards share the same suit and number.
            GameObject atilanKart = BenimKartlarim.SingleOrDefault(x => x.GetComponent<Card>().Type == type && x.GetComponent<Card>().No == no);
            if (atilanKart != null)
            {
                BenimKartlarim.Remove(atilanKart);
            }
        }

        /// <summary>
        /// Matches by value, using the given card's seat, suit and number, so the argument need not
        /// be the same instance held in the list; a PlayerNo outside 1 to 4 is ignored.
        /// </summary>
        internal void YzAtilanKartiListedenSil(Card2 silinecekKart)
        {
            byte playerNo = silinecekKart.PlayerNo;
            string type = silinecekKart.Type;
            byte no = silinecekKart.No;
            switch (playerNo)
            {
                case 1:
                    // Same lookup rule as for the hand: null when absent, an exception on
                    // duplicates.
                    Card2 atilanKart1 = Yz1Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart1 != null)
                    {
                        Yz1Kartlari.Remove(atilanKart1);
                    }
                    break;
                case 2:
                    Card2 atilanKart2 = Yz2Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart2 != null)
                    {
                        Yz2Kartlari.Remove(atilanKart2);
                    }
                    break;
                case 3:
                    Card2 atilanKart3 = Yz3Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart3 != null)
                    {
                        Yz3Kartlari.Remove(atilanKart3);
                    }
                    break;
                case 4:
                    Card2 atilanKart4 = Yz4Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart4 != null)
                    {
                        Yz4Kartlari.Remove(atilanKart4);
                    }
                    break;
            }
        }

        /// <summary>
        /// Same removal as the Card2 overload, with seat, suit and number passed separately.
        /// </summary>
        internal void YzAtilanKartiListedenSil(byte playerNo, string type, byte no)
        {
            switch (playerNo)
            {
                case 1:
                    Card2 atilanKart1 = Yz1Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart1 != null)
                    {
                        Yz1Kartlari.Remove(atilanKart1);
                    }
                    break;
                case 2:
                    Card2 atilanKart2 = Yz2Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart2 != null)
                    {
                        Yz2Kartlari.Remove(atilanKart2);
                    }
                    break;
                case 3:
                    Card2 atilanKart3 = Yz3Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart3 != null)
                    {
                        Yz3Kartlari.Remove(atilanKart3);
                    }
                    break;
                case 4:
                    Card2 atilanKart4 = Yz4Kartlari.SingleOrDefault(x => x.Type == type && x.No == no);
                    if (atilanKart4 != null)
                    {
                        Yz4Kartlari.Remove(atilanKart4);
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets the fee from the player's chip tier given by Matchmaking.CipiAraligaCevir, then
        /// fills the menu and charges the fee. Tiers 1 to 14 map to fees from 100 up to 32000; a
        /// tier outside that range leaves GirisBedeli at its previous value, which is 0 before it
        /// is first set.
        /// </summary>
        private void GirisBedeliHesapla()
        {
            // Reads the current, not yet charged, chip total; when a new round starts this runs
            // again, so the tier can change between rounds.
            int cip = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben.Cip;
            Matchmaking matchmaking = new Matchmaking();
            switch (matchmaking.CipiAraligaCevir(cip))
            {
                case 1:
                    GirisBedeli = 100;
                    break;
                case 2:
                    GirisBedeli = 200;
                    break;
                case 3:
                    GirisBedeli = 400;
                    break;
                case 4:
                    GirisBedeli = 700;
                    break;
                case 5:
                    GirisBedeli = 1100;
                    break;
                case 6:
                    GirisBedeli = 1800;
                    break;
                case 7:
                    GirisBedeli = 3000;
                    break;
                case 8:
                    GirisBedeli = 4500;
                    break;
                case 9:
                    GirisBedeli = 6200;
                    break;
                case 10:
                    GirisBedeli = 9000;
                    break;
                case 11:
                    GirisBedeli = 14000;
                    break;
                case 12:
                    GirisBedeli = 20000;
                    break;
                case 13:
                    GirisBedeli = 25000;
                    break;
                case 14:
                    GirisBedeli = 32000;
                    break;
            }
            // E.g. tier 5 gives a fee of 1100 and a prize of 6600.
            ToplamOdul = GirisBedeli * 6;
            // MenuYerlestir must run before the charge: it shows Ben.Cip minus the fee, and after
            // GirisBedeliniHesabimdanDus has lowered Ben.Cip the fee would be taken off twice on
            // screen.
            MenuYerlestir();
            GirisBedeliniHesabimdanDus();
        }

        /// <summary>
        /// Charges the fee. A registered player's charge is posted to the server as an encrypted
        /// message; a guest's new total is written to the PlayerPrefs key "MCip". In both cases
        /// Ben.Cip is lowered at once, without waiting for any reply.
        /// </summary>
        private void GirisBedeliniHesabimdanDus()
        {
            KullaniciBilgileri kullaniciBilgileri = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>();
            if (!kullaniciBilgileri.Ben.isMisafir)
            {
                // Fields are joined with '*': the kisibasi tag, the Id, the Fuid and the fee, e.g.
                // 400; the refund sends the same fields with the amount negated.
                string duzMetin = "kisibasi*" + kullaniciBilgileri.Ben.Id + "*" + kullaniciBilgileri.Ben.Fuid + "*" + GirisBedeli;
                string sifreliVeri = Sifreleme.EncryptRijndael(duzMetin);
                WWWForm _form = new WWWForm();
                // The whole encrypted text travels in a single form field named a.
                _form.AddField("a", sifreliVeri);
                WWW www = new WWW(Url1Oe, _form);
                StartCoroutine(GirisBedeliRequest(www));
            }
            else
            {
                // Computed from Ben.Cip before the deduction below, so the stored guest total and
                // Ben.Cip end at the same value.
                PlayerPrefs.SetInt("MCip", kullaniciBilgileri.Ben.Cip - GirisBedeli);
                GirisBedeliSlider.SetActive(true);
            }
            // Runs for both player kinds, whatever the server later answers.
            kullaniciBilgileri.Ben.Cip -= GirisBedeli;
        }

        /// <summary>
        /// Waits for the post to finish; the fee slider is shown only when there is no transport
        /// error and the decrypted reply equals "başarılı" exactly. Any other reply or an error
        /// leaves the slider hidden, and the local deduction already made is not undone here.
        /// </summary>
        private System.Collections.IEnumerator GirisBedeliRequest(WWW www)
        {
            yield return www;
            if (www.error == null)
            {
                string desifreVeri = Sifreleme.DecryptRijndael(www.text);
                if (desifreVeri == "başarılı")
                {
                    GirisBedeliSlider.SetActive(true);
                }
                // Waits one more frame before the request is disposed.
                yield return null;
            }
            // Reached on both the success and the error path, so the request is always disposed
            // once it has finished.
            www.Dispose();
        }

        /// <summary>
        /// Undoes GirisBedeliniHesabimdanDus with the same message but the amount GirisBedeli times
        /// -1, e.g. 400 becomes -400, and raises the guest's PlayerPrefs total and Ben.Cip by the
        /// fee. It uses the current GirisBedeli, so it must run before GirisBedeliHesapla sets the
        /// fee for another round.
        /// </summary>
        public void GirisBedeliniIadeEt()
        {
            KullaniciBilgileri kullaniciBilgileri = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>();
            if (!kullaniciBilgileri.Ben.isMisafir)
            {
                string duzMetin = "kisibasi*" + kullaniciBilgileri.Ben.Id + "*" + kullaniciBilgileri.Ben.Fuid + "*" + GirisBedeli * -1;
                string sifreliVeri = Sifreleme.EncryptRijndael(duzMetin);
                WWWForm _form = new WWWForm();
                _form.AddField("a", sifreliVeri);
                WWW www = new WWW(Url1Oe, _form);
                // The server's reply is not read; GirisBedeliIadeRequest only waits for it and
                // disposes the request.
                StartCoroutine(GirisBedeliIadeRequest(www));
            }
            else
            {
                PlayerPrefs.SetInt("MCip", kullaniciBilgileri.Ben.Cip + GirisBedeli);
            }
            kullaniciBilgileri.Ben.Cip += GirisBedeli;
        }

        private System.Collections.IEnumerator GirisBedeliIadeRequest(WWW www)
        {
            yield return www;
            www.Dispose();
        }

        /// <summary>
        /// Fills the menu panel by fixed child index: child 0 of child 2 gets the profile picture
        /// (registered players only), 4 the level badge, 5 the name, 6 the chips after the fee, 7
        /// Tas, 8 the fee and 9 the prize. Reordering the panel's children in the scene sends
        /// values to the wrong places.
        /// </summary>
        private void MenuYerlestir()
        {
            // All numbers below use N0, meaning group separators and no decimals, in this
            // culture's format.
            CultureInfo ci = new CultureInfo("is-IS");

            Player ben = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben;
            if (!ben.isMisafir)
            {
                MenuEkrani.transform.GetChild(2).transform.GetChild(0).GetComponent<Image>().sprite = ben.ProfilResmi;
            }

            // A null level, or one outside "1" to "10", leaves the badge sprite as it was.
            string level = SeviyeHesapla.PuaniCevir(ben.Tecrube);
            if (level != null)
            {
                switch (level)
                {
                    case "1":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L1;
                        break;
                    case "2":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L2;
                        break;
                    case "3":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L3;
                        break;
                    case "4":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L4;
                        break;
                    case "5":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L5;
                        break;
                    case "6":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L6;
                        break;
                    case "7":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L7;
                        break;
                    case "8":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L8;
                        break;
                    case "9":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L9;
                        break;
                    case "10":
                        MenuEkrani.transform.GetChild(4).GetComponent<Image>().sprite = L10;
                        break;
                }
            }

            MenuEkrani.transform.GetChild(5).GetComponent<Text>().text = ben.AdSoyad;
            // Ben.Cip still holds the amount before the charge, so the fee is subtracted for
            // display; e.g. 5000 chips and a 400 fee show the value 4600.
            MenuEkrani.transform.GetChild(6).GetComponent<Text>().text = (ben.Cip - GirisBedeli).ToString("N0", ci);
            MenuEkrani.transform.GetChild(7).GetComponent<Text>().text = ben.Tas.ToString("N0", ci);
            MenuEkrani.transform.GetChild(8).GetComponent<Text>().text = GirisBedeli.ToString("N0", ci);
            MenuEkrani.transform.GetChild(9).GetComponent<Text>().text = ToplamOdul.ToString("N0", ci);
        }

        /// <summary>
        /// Turns one seat's dealt names into Card2 records for a computer-played seat, using the
        /// same name format as KartObjesiOlustur, and appends them to that seat's list. Nothing
        /// here clears the lists, so Resetle must run before the next deal or the old cards stay in
        /// the hand.
        /// </summary>
        internal void YzIcinKartlariTut(byte playerNo, string[] oyuncununKartlari)
        {
            foreach (string kart in oyuncununKartlari)
            {
                // A new Card2 is added even when the name matches no case, keeping its default
                // Type and No and no PlayerNo.
                Card2 kartObjesi = new Card2();
                switch (kart)
                {
                    case "maca2":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 2;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca3":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 3;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca4":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 4;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca5":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 5;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca6":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 6;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca7":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 7;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca8":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 8;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca9":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 9;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca10":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 10;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca11":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 11;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca12":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 12;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca13":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 13;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "maca14":
                        kartObjesi.Type = Maca;
                        kartObjesi.No = 14;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo2":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 2;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo3":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 3;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo4":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 4;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo5":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 5;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo6":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 6;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo7":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 7;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo8":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 8;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo9":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 9;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo10":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 10;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo11":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 11;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo12":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 12;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo13":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 13;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "karo14":
                        kartObjesi.Type = Karo;
                        kartObjesi.No = 14;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa2":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 2;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa3":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 3;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa4":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 4;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa5":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 5;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa6":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 6;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa7":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 7;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa8":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 8;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa9":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 9;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa10":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 10;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa11":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 11;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa12":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 12;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa13":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 13;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "kupa14":
                        kartObjesi.Type = Kupa;
                        kartObjesi.No = 14;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek2":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 2;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek3":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 3;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek4":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 4;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek5":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 5;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek6":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 6;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek7":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 7;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek8":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 8;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek9":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 9;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek10":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 10;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek11":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 11;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek12":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 12;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek13":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 13;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    case "sinek14":
                        kartObjesi.Type = Sinek;
                        kartObjesi.No = 14;
                        kartObjesi.PlayerNo = playerNo;
                        break;
                    default:
                        break;
                }

                // A seat number outside 1 to 4 builds the records but stores none of them.
                switch (playerNo)
                {
                    case 1:
                        Yz1Kartlari.Add(kartObjesi);
                        break;
                    case 2:
                        Yz2Kartlari.Add(kartObjesi);
                        break;
                    case 3:
                        Yz3Kartlari.Add(kartObjesi);
                        break;
                    case 4:
                        Yz4Kartlari.Add(kartObjesi);
                        break;
                }
            }
        }

        /// <summary>
        /// Starts another round in the same scene: clears state, charges the fee again for the
        /// current chip tier, then sends this client's ready message and, on the master client, one
        /// for each computer seat. The reset has to come first, since the deal counters, name
        /// arrays and hand lists would otherwise carry over.
        /// </summary>
        public void YeniOyunBasliyor()
        {
            HerseyiResetle();
            // Repaints the menu and charges the fee again for the new round.
            GirisBedeliHesapla();
            DagitimaHazirOldugumuGonder();
            // Uses YzOyuncular as it stands, which this class's Resetle doesn't touch, so the same
            // computer seats take part in the new round.
            YzIcinHazirGonder();
        }

        /// <summary>
        /// Resets this class first, then the Rules, IhalePaneli and Rpc components on the same
        /// GameObject and the Onayla component on the booster confirm button.
        /// </summary>
        protected virtual void HerseyiResetle()
        {
            Resetle();
            GetComponent<Rules>().Resetle();
            GetComponent<IhalePaneli>().Resetle();
            GetComponent<Rpc>().Resetle();
            BoosterOnayEvetButton.GetComponent<Onayla>().Resetle();
        }

        protected void Resetle()
        {
            // The middle area is switched back on, both its Image and the GameObject.
            Orta.GetComponent<Image>().enabled = true;
            Orta.SetActive(true);
            // New lists replace the old ones; card GameObjects still referenced by the old
            // BenimKartlarim are not destroyed here.
            BenimKartlarim = new List<GameObject>();
            Yz1Kartlari = new List<Card2>(13);
            Yz2Kartlari = new List<Card2>(13);
            Yz3Kartlari = new List<Card2>(13);
            Yz4Kartlari = new List<Card2>(13);
            // Fresh 13-slot arrays so that names from the previous deal don't remain in slots the
            // next deal doesn't overwrite.
            P1Kartlari = new string[13];
            P2Kartlari = new string[13];
            P3Kartlari = new string[13];
            P4Kartlari = new string[13];
            // Zeroed so that the next KartlariDagit writes each seat's cards from slot 0.
            Oyuncu1KartlarListeNo = 0;
            Oyuncu2KartlarListeNo = 0;
            Oyuncu3KartlarListeNo = 0;
            Oyuncu4KartlarListeNo = 0;
        }
    }
}
