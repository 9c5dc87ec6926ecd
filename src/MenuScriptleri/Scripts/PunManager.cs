/*
 * Runs the menu's online play over Photon PUN. It connects with the local player's profile as
 * custom properties, then either joins or creates a public four-player room for quick matchmaking,
 * or creates a hidden room that a party fills seat by seat. The PartiHazirlikStage flag decides
 * which path the shared room callbacks (join, leave, player connect and disconnect, failures)
 * take. Party members toggle readiness by RPC, and when the master client counts every player
 * ready, the party either starts at four or reopens the room to search for opponents. A game
 * starts through the OyunuBaslat RPC, sent by the master client when the room fills or a countdown
 * fires.
 */
using KullaniciTanimliScriptler;
using LoadingScreenScriptleri;
using MenuScriptleri.PartiScriptleri;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.Scripts
{
    /// <summary>
    /// Needs a ChatManager and an OyunSahnesiYukle on the same GameObject, since many methods fetch
    /// them with GetComponent, and a photonView for the RPCs it sends and receives.
    /// </summary>
    public class PunManager : Photon.PunBehaviour {

        /// <summary>
        /// Passed to ConnectUsingSettings as the game version, so only clients using the same
        /// string are matched with each other.
        /// </summary>
        protected const string PhotonVersiyonu = "1.12";

        /// <summary>
        /// Values stored under the room property "gm". They choose the scene variant in OyunuBaslat
        /// and the labels on the party and search screens.
        /// </summary>
        protected const string Tekli = "tekli";
        protected const string Esli  = "esli";
        /// <summary>
        /// Mode chosen for quick play. It is read by the room-creation fallbacks when no random
        /// room is found, and DegiskenleriResetle sets it back to null.
        /// </summary>
        internal string OyunModu = null;

        public AudioSource SesOyunBasliyor;

        /// <summary>
        /// True while a party room is being created or used. OnJoinedRoom, OnLeftRoom, the join and
        /// create failure callbacks and the player connect and disconnect callbacks all branch on
        /// it.
        /// </summary>
        public bool PartiHazirlikStage;
        /// <summary>
        /// This client's own ready toggle. HazirGonder flips it, and every reset of the ready count
        /// sets it back to false.
        /// </summary>
        protected bool PartideBaslamayaHazirDurumum = false;

        public  Sprite MisafirResmi;

        /// <summary>
        /// Ready count as this client sees it, changed by each PartideHazirim RPC including this
        /// client's own. PartiRakipAramayaHazirMi compares it with the room's player count.
        /// </summary>
        protected int PartidekiHazirOyuncuSayisi = 0;

        /// <summary>
        /// Local profile taken from the KullaniciBilgileri component. It is read again before
        /// connecting and on every chip check.
        /// </summary>
        protected Player Ben;
        public  GameObject KullaniciBilgileriObjesi;

        public GameObject ArkadaslarEkrani;
        public GameObject ArkadaslarButton;

        public  GameObject PartiHazirButton;

        public GameObject BilgiMesaji;
        public GameObject PartiEkrani;
        public GameObject HataEkrani;
        public GameObject OynaEkrani;

        public GameObject TecrubeResmi;
        public GameObject TextAdSoyad;
        public GameObject BaloncukTecrube;
        public GameObject Cip;
        public GameObject Tas;

        public GameObject RakipAraniyor;
        public GameObject RakipAraniyorIptalButton;
        public GameObject HemenOynaButton;

        /// <summary>
        /// Seats of the party screen. Each seat has a Koltuk whose Fuid is empty while the seat is
        /// free; child 0/0 holds the picture Image, child 2 the name Text and child 3 the ready
        /// marker.
        /// </summary>
        public GameObject Oyuncu1;
        public GameObject Oyuncu2;
        public GameObject Oyuncu3;
        public GameObject Oyuncu4;

        void Start()
        {
            // Found by object name once at start, and every later lookup of Ben goes through this
            // reference.
            KullaniciBilgileriObjesi = GameObject.Find("KullaniciBilgileri");
            PhotonBaglan();
        }
        void PhotonBaglan()
        {
            // Connection settings are applied on each call, before any connect attempt.
            PhotonNetwork.CrcCheckEnabled = true;
            PhotonNetwork.MaxResendsBeforeDisconnect = 7;
            PhotonNetwork.BackgroundTimeout = 5;

            if (!PhotonNetwork.connected)
            {
                Ben = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben;
                // Guests publish 0 as "fuid" and use their display name as the Photon player name,
                // while other players use their Fuid for both.
                if (!Ben.isMisafir)
                {
                    PhotonNetwork.playerName = Ben.Fuid;
                    ExitGames.Client.Photon.Hashtable oyuncuOzellikleri = new ExitGames.Client.Photon.Hashtable()
                    {
                        { "ad"   , Ben.AdSoyad },
                        { "fuid" , Ben.Fuid    },
                        { "cip"  , Ben.Cip     },
                        { "xp"   , Ben.Tecrube },
                        { "kazOyun" , Ben.KazanilanOyun },
                        { "batOyun" , Ben.BatilanOyun },
                        { "tOyun" , Ben.ToplamOyun },
                    };
                    // Properties are set before connecting so they go with the player into any
                    // room; other clients read "fuid" and "ad" from them to fill seats.
                    PhotonNetwork.SetPlayerCustomProperties(oyuncuOzellikleri);
                    PhotonNetwork.ConnectUsingSettings(PhotonVersiyonu);
                }
                else
                {
                    PhotonNetwork.playerName = Ben.AdSoyad;
                    ExitGames.Client.Photon.Hashtable oyuncuOzellikleri = new ExitGames.Client.Photon.Hashtable()
                    {
                        { "ad"   , Ben.AdSoyad },
                        { "fuid" , 0           },
                        { "cip"  , Ben.Cip     },
                        { "xp"   , Ben.Tecrube },
                        { "kazOyun" , Ben.KazanilanOyun },
                        { "batOyun" , Ben.BatilanOyun },
                        { "tOyun" , Ben.ToplamOyun },
                    };
                    PhotonNetwork.SetPlayerCustomProperties(oyuncuOzellikleri);
                    PhotonNetwork.ConnectUsingSettings(PhotonVersiyonu);
                }
            }
            else
            {
                Debug.Log("photon networke zaten bağlanmış durumdayız");
                // When already connected, OnConnectedToPhoton will not fire again, so the play
                // button is opened here instead.
                Ben = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben;
                HemenOynaButtonAc();
            }
        }
        /// <summary>
        /// Refreshes Ben and returns false with an info message when the player has fewer than 250
        /// chips. The message is switched off before being switched on again so it is re-enabled
        /// even if it is already showing.
        /// </summary>
        public bool CipKontrolu()
        {
            Ben = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>().Ben;
            if (Ben.Cip < 250)
            {
                BilgiMesaji.SetActive(false);
                BilgiMesaji.transform.GetChild(1).GetComponent<Text>().text = "Yeterli çipin yok!";
                BilgiMesaji.SetActive(true);
                return false;
            }
            return true;
        }
        public void HemenOyna(string oyunModu)
        {
            // Matchmaking starts only when connected to the master server and not in a room; any
            // other state just asks the player to retry.
            if (!PhotonNetwork.connected || PhotonNetwork.inRoom || PhotonNetwork.connectionStateDetailed != ClientState.ConnectedToMaster)
            {
                BilgiMesajiYayinla("Tekrar dene!");
                return;
            }
            if (!CipKontrolu()) return;

            HemenOynaButtonKapat();

            // Clears the party flag among others, so the room callbacks that follow take the
            // matchmaking path.
            DegiskenleriResetle();

            // The cancel button stays disabled until OnJoinedRoom enables it, so a search cannot
            // be cancelled while the join is still in progress.
            RakipAraniyorIptalButton.GetComponent<BoxCollider2D>().enabled = false;

            GetComponent<ChatManager>().Cevrimdisiyim();

            OyunModu = oyunModu;

            ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties = new ExitGames.Client.Photon.Hashtable(1);
            expectedCustomRoomProperties.Add("gm", OyunModu); // gm "game mode"

            // Looks for an open room of up to 4 players whose "gm" equals the chosen mode, using
            // FillRoom matchmaking. When none is found, OnPhotonRandomJoinFailed creates one.
            PhotonNetwork.JoinRandomRoom(expectedCustomRoomProperties, 4, MatchmakingMode.FillRoom, null, null, null);

            RakipAraniyorAc(OyunModu);
        }
        /// <summary>
        /// Creates an invisible room under the given name, so only clients that know the name can
        /// join it. "gm" is listed for the lobby so that, once PartiRakipAramayaBasliyor makes the
        /// room visible, random joiners can match it by mode.
        /// </summary>
        internal void PartiOdasiKur(string oyunModu,string odaAdi)
        {
            if (!PhotonNetwork.connected) return;

            // Set before CreateRoom so that OnJoinedRoom or OnPhotonCreateRoomFailed take the
            // party branch.
            PartiHazirlikStage = true;

            GetComponent<ChatManager>().Cevrimdisiyim();

            RoomOptions odaAyarlari = new RoomOptions()
            {
                IsOpen = true,
                IsVisible = false,
                EmptyRoomTtl = 10,
                PlayerTtl = 10,
                MaxPlayers = 4,
                PublishUserId = true,
                CustomRoomPropertiesForLobby = new string[] {  "gm" },
                CustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "gm", oyunModu } }
            };

            PhotonNetwork.CreateRoom(odaAdi, odaAyarlari, null);
            Debug.Log("[PARTY] " + oyunModu + " oda kuruluyor.");
        }
        /// <summary>
        /// Leaves the room if in one, then resets the party UI right away without waiting for the
        /// leave to finish. PartiHazirlikStage is still true when OnLeftRoom arrives, so that
        /// callback shows the "left party" message and clears the flag.
        /// </summary>
        public void PartiOdasindanCik()
        {
            if (PhotonNetwork.connected)
            {
                if (PhotonNetwork.inRoom)
                {
                    PhotonNetwork.LeaveRoom();
                }
            }
            PartiOdasiniResetle();
            HemenOynaButtonAc();
            GetComponent<ChatManager>().Cevrimiciyim();
        }
        /// <summary>
        /// Puts all four seats back to the guest picture and "Boş", leaves the party chat and
        /// resets the ready state.
        /// </summary>
        private void PartiOdasiniResetle()
        {
            PartiEkrani.SetActive(false);
            Oyuncu1.GetComponent<Koltuk>().Fuid = string.Empty;
            Oyuncu2.GetComponent<Koltuk>().Fuid = string.Empty;
            Oyuncu3.GetComponent<Koltuk>().Fuid = string.Empty;
            Oyuncu4.GetComponent<Koltuk>().Fuid = string.Empty;
            Oyuncu1.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = MisafirResmi;
            Oyuncu2.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = MisafirResmi;
            Oyuncu3.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = MisafirResmi;
            Oyuncu4.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = MisafirResmi;
            Oyuncu1.transform.GetChild(2).GetComponent<Text>().text = "Boş";
            Oyuncu2.transform.GetChild(2).GetComponent<Text>().text = "Boş";
            Oyuncu3.transform.GetChild(2).GetComponent<Text>().text = "Boş";
            Oyuncu4.transform.GetChild(2).GetComponent<Text>().text = "Boş";
            GetComponent<ChatManager>().PartiChatOdasindanAyril();
            PartidekiHazirOyuncuSayisiSifirla();
        }
        /// <summary>
        /// Puts a player into the first free seat, checking Oyuncu1 to Oyuncu4 in that order. For
        /// example, with seats 1 and 3 taken the player goes to seat 2. With all four taken,
        /// nothing changes except a log line.
        /// </summary>
        void BosKoltukKontrolEt(string fuid, string adSoyad)
        {
            if (string.IsNullOrEmpty(Oyuncu1.GetComponent<Koltuk>().Fuid))
                StartCoroutine( KoltugaOyuncuyuDoldur(Oyuncu1, fuid, adSoyad));
            else if (string.IsNullOrEmpty(Oyuncu2.GetComponent<Koltuk>().Fuid))
                StartCoroutine(KoltugaOyuncuyuDoldur(Oyuncu2, fuid, adSoyad));
            else if (string.IsNullOrEmpty(Oyuncu3.GetComponent<Koltuk>().Fuid))
                StartCoroutine(KoltugaOyuncuyuDoldur(Oyuncu3, fuid, adSoyad));
            else if (string.IsNullOrEmpty(Oyuncu4.GetComponent<Koltuk>().Fuid))
                StartCoroutine(KoltugaOyuncuyuDoldur(Oyuncu4, fuid, adSoyad));
            else
                Debug.Log("Tüm koltuklar doludur.");
        }
        /// <summary>
        /// The local player gets their own picture at once. For others, the name is shown first,
        /// then the picture is taken from a ChatManager friend entry with the same Fuid. Without
        /// one, a 235x213 image is downloaded by Fuid, and any exception while loading it falls
        /// back to MisafirResmi.
        /// </summary>
        IEnumerator KoltugaOyuncuyuDoldur(GameObject koltuk, string fuid, string adSoyad)
        {
            if (fuid == Ben.Fuid)
            {
                koltuk.GetComponent<Koltuk>().Fuid = fuid;
                koltuk.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = Ben.ProfilResmi;
                koltuk.transform.GetChild(2).GetComponent<Text>().text = adSoyad;
            }
            else
            {
                // The Fuid is written before the coroutine yields, so BosKoltukKontrolEt calls
                // made during the download already see this seat as taken.
                koltuk.GetComponent<Koltuk>().Fuid = fuid;
                koltuk.transform.GetChild(2).GetComponent<Text>().text = adSoyad;
                List<GameObject> arkadaslar = GetComponent<ChatManager>().Arkadaslar;
                Sprite arkadasinResmi = null;
                for (int i = 0; i < arkadaslar.Count; i++)
                {
                    if (arkadaslar[i].GetComponent<Arkadas>().Fuid != fuid) continue;
                    arkadasinResmi = arkadaslar[i].GetComponent<Arkadas>().ProfilResmi;
                }
                if (arkadasinResmi == null)
                {
                    WWW resimIstegi = new WWW("https://graph.facebook.com/" + fuid + "/picture?type=square&height=213&width=235");
                    Texture2D resimDokusu = new Texture2D(235, 213, TextureFormat.ARGB32, false);
                    // Suspends the coroutine until the download completes; the seat keeps its
                    // previous picture until then.
                    yield return resimIstegi;
                    try
                    {
                        resimIstegi.LoadImageIntoTexture(resimDokusu);
                        arkadasinResmi = Sprite.Create(resimDokusu, new Rect(0, 0, 235, 213), new Vector2());
                    }
                    catch (System.Exception ex)
                    {
                        Debug.Log(ex.Message);
                        arkadasinResmi = MisafirResmi;
                        Destroy(resimDokusu);
                    }
                    resimIstegi.Dispose();
                }
                if (arkadasinResmi != null)
                {
                    koltuk.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = arkadasinResmi;
                }
            }
        }
        /// <summary>
        /// Frees the seat whose Fuid matches. When no seat matches, nothing is freed, but the chat
        /// notice about the player leaving is still written.
        /// </summary>
        void CikaninKoltugunuKontrolEt(string fuid, string adSoyad)
        {
            if (Oyuncu1.GetComponent<Koltuk>().Fuid == fuid)
                OyuncuyuKoltuktanKaldir(Oyuncu1);
            else if (Oyuncu2.GetComponent<Koltuk>().Fuid == fuid)
                OyuncuyuKoltuktanKaldir(Oyuncu2);
            else if (Oyuncu3.GetComponent<Koltuk>().Fuid == fuid)
                OyuncuyuKoltuktanKaldir(Oyuncu3);
            else if (Oyuncu4.GetComponent<Koltuk>().Fuid == fuid)
                OyuncuyuKoltuktanKaldir(Oyuncu4);
            GetComponent<ChatManager>().BilgiMesajiYazdir(adSoyad, false);
        }
        void OyuncuyuKoltuktanKaldir(GameObject koltuk)
        {
            koltuk.GetComponent<Koltuk>().Fuid = string.Empty;
            koltuk.transform.GetChild(0).transform.GetChild(0).GetComponent<Image>().sprite = MisafirResmi;
            koltuk.transform.GetChild(2).GetComponent<Text>().text = "Boş";
        }
        public override void OnJoinedRoom()
        {
            // Party path: label the mode, seat the local player and then everyone already present,
            // show the party screen, join the chat, clear all readiness and decide whether the
            // ready button is shown.
            if (PartiHazirlikStage) {
                Debug.Log("Parti odasına katıldım.");
                string oyunModu = PhotonNetwork.room.CustomProperties["gm"].ToString();
                Debug.Log("Odanın oyun modu : " + oyunModu);
                switch (oyunModu)
                {
                    case Tekli:
                        PartiEkrani.transform.GetChild(1).GetComponent<Text>().text = "Tekli";
                        break;
                    case Esli:
                        PartiEkrani.transform.GetChild(1).GetComponent<Text>().text = "Eşli";
                        break;
                }
                // The local player is seated before the others, so if all seats are empty they
                // take Oyuncu1.
                BosKoltukKontrolEt(Ben.Fuid, Ben.AdSoyad);
                foreach (PhotonPlayer oyuncu in PhotonNetwork.otherPlayers)
                {
                    string fuid    = oyuncu.CustomProperties["fuid"].ToString();
                    string adSoyad = oyuncu.CustomProperties["ad"].ToString();
                    BosKoltukKontrolEt(fuid, adSoyad);
                }
                PartiEkrani.SetActive(true);
                HemenOynaButtonKapat();
                GetComponent<ChatManager>().ChatOdasinaGir();
                PartidekiHazirOyuncuSayisiSifirla();
                PartiHazirButonuAcilsinMi();
            }
            else
            {
                // Matchmaking path: enable cancel and schedule the start countdown in 10 seconds.
                // OyunBaslatGeriSayim acts only on the master client, so other clients' countdowns
                // just log.
                Debug.Log("Oyun odasına katıldım. Odanın oyun modu : " + OdaninOyunModu());
                RakipAraniyorIptalButton.GetComponent<BoxCollider2D>().enabled = true;
                Invoke("OyunBaslatGeriSayim", 10f);
            }
        }
        public override void OnLeftRoom()
        {
            if (PartiHazirlikStage)
            {
                Debug.Log("Parti odasından ayrıldım.");
                PartiHazirlikStage = false;
                GetComponent<ChatManager>().Cevrimiciyim();
                BilgiMesajiYayinla("Partiden ayrıldın.");
            }
            else
            {
                Debug.Log("Oyun odasından ayrıldım.");
            }
        }
        /// <summary>
        /// For party joins, the listed error codes each get their own message and other codes show
        /// nothing. Any failure clears the party flag and sets chat back to online.
        /// </summary>
        public override void OnPhotonJoinRoomFailed(object[] codeAndMsg)
        {
            if ( PartiHazirlikStage)
            {
                if (codeAndMsg[0].ToString() == "32765")
                {
                    BilgiMesajiYayinla("Parti dolu.");
                }
                else if (codeAndMsg[0].ToString() == "32764")
                {
                    BilgiMesajiYayinla("Parti odası kapanmış.");
                }else if (codeAndMsg[0].ToString() == "32758")
                {
                    BilgiMesajiYayinla("Parti odası kapanmış");
                }
            }
            PartiHazirlikStage = false;
            GetComponent<ChatManager>().Cevrimiciyim();
        }
        /// <summary>
        /// Called when JoinRandomRoom finds no match. Creates a visible room with a null name,
        /// which Photon fills in, tagged with OyunModu as "gm" so later random joins for the same
        /// mode can find it.
        /// </summary>
        public void OnPhotonRandomJoinFailed()
        {
            RoomOptions odaAyarlari = new RoomOptions()
            {
                IsOpen = true,
                IsVisible = true,
                EmptyRoomTtl = 10,
                PlayerTtl = 10,
                MaxPlayers = 4,
                PublishUserId = true,
                CustomRoomPropertiesForLobby = new string[] { "gm" },
                CustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "gm", OyunModu } }
            };
            PhotonNetwork.CreateRoom(null, odaAyarlari, null);
            Debug.Log(OyunModu + " açık random oda bulunamadı, yeni oluşturuluyor");
        }
        /// <summary>
        /// A failed party creation is abandoned with a retry message. A failed matchmaking creation
        /// is retried once with the same settings as OnPhotonRandomJoinFailed.
        /// </summary>
        public override void OnPhotonCreateRoomFailed(object[] codeAndMsg)
        {
            if (PartiHazirlikStage)
            {
                PartiHazirlikStage = false;
                GetComponent<ChatManager>().Cevrimiciyim();
                BilgiMesajiYayinla("Tekrar dene!");
                return;
            }
            RoomOptions odaAyarlari = new RoomOptions()
            {
                IsOpen = true,
                IsVisible = true,
                EmptyRoomTtl = 10,
                PlayerTtl = 10,
                MaxPlayers = 4,
                PublishUserId = true,
                CustomRoomPropertiesForLobby = new string[] { "gm" },
                CustomRoomProperties = new ExitGames.Client.Photon.Hashtable() { { "gm", OyunModu } }
            };
            PhotonNetwork.CreateRoom(null, odaAyarlari, null);
            Debug.Log(OyunModu + " açık random oda bulunamadı, yeni oluşturuluyor");
        }
        public override void OnPhotonPlayerConnected(PhotonPlayer girenOyuncu)
        {
            // Reads the newcomer's "fuid" and "ad" properties, which PhotonBaglan published when
            // that client connected.
            string fuid    = girenOyuncu.CustomProperties["fuid"].ToString();
            string adSoyad = girenOyuncu.CustomProperties["ad"].ToString();

            // In a party, the newcomer is seated and announced, and everyone's ready state is
            // reset so all members must confirm again with the new line-up.
            if (PartiHazirlikStage)
            {
                Debug.Log("Parti odasına " + adSoyad + " katıldı.");
                BosKoltukKontrolEt(fuid, adSoyad);
                GetComponent<ChatManager>().BilgiMesajiYazdir(adSoyad, true);
                PartidekiHazirOyuncuSayisiSifirla();
                PartiHazirButonuAcilsinMi();
            }
            else
            {
                Debug.Log("Oyun odasına " + adSoyad + " katıldı.");
                // Outside a party, each arrival checks whether the room is now full enough to
                // start at once.
                OyunBaslamayaHazirMi();
            }
        }
        public override void OnPhotonPlayerDisconnected(PhotonPlayer cikanOyuncu)
        {
            string fuid    = cikanOyuncu.CustomProperties["fuid"].ToString();
            string adSoyad = cikanOyuncu.CustomProperties["ad"].ToString();
            Debug.Log("Parti odasından " + adSoyad + " ayrıldı.");
            // Outside party setup, a leaving player only produces the log line.
            if (!PartiHazirlikStage) return;
            CikaninKoltugunuKontrolEt( fuid, adSoyad);
            PartidekiHazirOyuncuSayisiSifirla();
            PartiHazirButonuAcilsinMi();
        }
        /// <summary>
        /// Toggles this client's readiness and sends it to All, including itself, so the local
        /// count changes through the same RPC as on the other clients. The button is greyed while
        /// ready.
        /// </summary>
        public void HazirGonder()
        {
            PartideBaslamayaHazirDurumum = !PartideBaslamayaHazirDurumum;
            photonView.RPC("PartideHazirim", PhotonTargets.All,Ben.Fuid, PartideBaslamayaHazirDurumum);
            PartiHazirButton.GetComponent<Image>().color = (PartideBaslamayaHazirDurumum) ? new Color(0.5f, 0.5f, 0.5f, 1f) : new Color(1f, 1f, 1f, 1f);
        }
        /// <summary>
        /// Adds or subtracts one from the ready count and shows or hides the ready marker on the
        /// seat with the matching Fuid. The start check runs only when a player turns ready.
        /// </summary>
        [PunRPC]
        public void PartideHazirim(string fuid, bool isReady)
        {
            if (isReady)
            {
                PartidekiHazirOyuncuSayisi++;
                PartiRakipAramayaHazirMi();
                Debug.Log("Birisi rakip aramaya hazır..[Parti]");
                Debug.Log("Rakip aramaya güncel oyuncu sayısı : " + PartidekiHazirOyuncuSayisi);
            }
            else
            {
                PartidekiHazirOyuncuSayisi--;
                Debug.Log("Birisi rakip aramaya hazır değil..[Parti]");
                Debug.Log("Rakip aramaya güncel oyuncu sayısı : " + PartidekiHazirOyuncuSayisi);
            }
            if (Oyuncu1.GetComponent<Koltuk>().Fuid == fuid)
            {
                Oyuncu1.transform.GetChild(3).gameObject.SetActive(isReady);
            }
            else if (Oyuncu2.GetComponent<Koltuk>().Fuid == fuid)
            {
                Oyuncu2.transform.GetChild(3).gameObject.SetActive(isReady);
            }
            else if (Oyuncu3.GetComponent<Koltuk>().Fuid == fuid)
            {
                Oyuncu3.transform.GetChild(3).gameObject.SetActive(isReady);
            }
            else if (Oyuncu4.GetComponent<Koltuk>().Fuid == fuid)
            {
                Oyuncu4.transform.GetChild(3).gameObject.SetActive(isReady);
            }
        }
        void PartidekiHazirOyuncuSayisiSifirla()
        {
            PartidekiHazirOyuncuSayisi = 0;
            PartiHazirButton.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            PartideBaslamayaHazirDurumum = false;
            Oyuncu1.transform.GetChild(3).gameObject.SetActive(false);
            Oyuncu2.transform.GetChild(3).gameObject.SetActive(false);
            Oyuncu3.transform.GetChild(3).gameObject.SetActive(false);
            Oyuncu4.transform.GetChild(3).gameObject.SetActive(false);
            Debug.Log("Partideki hazır oyuncu sayısı SIFIRLANDI.");
        }
        /// <summary>
        /// In Tekli mode the button shows with two or more players. In any other mode it shows only
        /// at exactly 2 or 4 players; for example, 3 players hide it.
        /// </summary>
        void PartiHazirButonuAcilsinMi() {
            if (OdaninOyunModu() == Tekli)
            {
                PartiHazirButton.SetActive(PhotonNetwork.room.PlayerCount > 1);
            }
            else
            {
                if (PhotonNetwork.room.PlayerCount == 2 || PhotonNetwork.room.PlayerCount == 4)
                {
                    PartiHazirButton.SetActive(true);
                }
                else
                {
                    PartiHazirButton.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Only the master client decides. For example, in a 3-player party the third ready RPC
        /// makes the count 3, which equals PlayerCount, so the search starts for everyone.
        /// </summary>
        void PartiRakipAramayaHazirMi()
        {
            if (!PhotonNetwork.isMasterClient) return;
            if (PartidekiHazirOyuncuSayisi != PhotonNetwork.room.PlayerCount) return;
            Debug.Log("Parti rakip aramaya başlıyor..");
            photonView.RPC("PartiRakipAramayaBasliyor", PhotonTargets.All);
        }
        /// <summary>
        /// Runs on every client. The party flag is cleared first so later arrivals follow the
        /// matchmaking path.
        /// </summary>
        [PunRPC]
        public void PartiRakipAramayaBasliyor()
        {
            PartiHazirlikStage = false;

            PartiOdasiniResetle();

            // A full party of 4 skips the search and the master starts the game at once.
            if (PhotonNetwork.room.PlayerCount == 4)
            {
                if (!PhotonNetwork.isMasterClient) return;
                photonView.RPC("OyunuBaslat", PhotonTargets.All, OdaninOyunModu());
            }
            else
            {
                // With fewer than 4 players, every client starts a 10-second countdown and the
                // search screen. The master makes the room open and visible so random joiners of
                // the same "gm" can fill it.
                Invoke("OyunBaslatGeriSayim", 10f);
                RakipAraniyorAc(OdaninOyunModu());

                if (!PhotonNetwork.isMasterClient) return;
                PhotonNetwork.room.IsOpen = true;
                PhotonNetwork.room.IsVisible = true;
            }
        }
        /// <summary>
        /// Hides the profile widgets and shows the search panel; any mode other than Tekli gets the
        /// Eşli label.
        /// </summary>
        public void RakipAraniyorAc(string oyunModu)
        {
            TecrubeResmi.SetActive(false);
            TextAdSoyad.SetActive(false);
            BaloncukTecrube.SetActive(false);
            Cip.SetActive(false);
            Tas.SetActive(false);
            RakipAraniyor.transform.GetChild(1).GetComponent<Text>().text = (oyunModu == Tekli) ? "Rakip aranıyor.. [Tekli]" : "Rakip aranıyor.. [Eşli]";
            RakipAraniyor.SetActive(true);
            HemenOynaButtonKapat();
        }
        /// <summary>
        /// Cancels the pending countdown, resets the shared state, restores the menu and leaves the
        /// room if one is joined.
        /// </summary>
        public void RakipAraniyorKapat()
        {
            CancelInvoke("OyunBaslatGeriSayim");
            DegiskenleriResetle();
            TecrubeResmi.SetActive(true);
            TextAdSoyad.SetActive(true);
            Cip.SetActive(true);
            Tas.SetActive(true);
            HemenOynaButtonAc();
            if (PhotonNetwork.connected)
            {
                if (PhotonNetwork.inRoom)
                {
                    PhotonNetwork.LeaveRoom();
                }
            }
            GetComponent<ChatManager>().Cevrimiciyim();
            RakipAraniyor.SetActive(false);
        }
        /// <summary>
        /// Called on each arrival outside a party. Only the master client acts, and only at exactly
        /// 4 players: it locks the room, closes chat and starts the game for everyone.
        /// </summary>
        void OyunBaslamayaHazirMi()
        {
            Debug.Log("Oyun başlamaya hazır mı kontrol ediliyor");
            if (PhotonNetwork.room.PlayerCount != 4) return;
            if (!PhotonNetwork.isMasterClient) return;
            Debug.Log("Evet, odada 4 kişi bulunuyor hemen masayı başlatıyoruz.");
            OdayiKilitle();
            ChatiKapat();
            photonView.RPC("OyunuBaslat", PhotonTargets.All, PhotonNetwork.room.CustomProperties["gm"].ToString());
        }
        /// <summary>
        /// Runs when a countdown expires. The master client starts the game with however many
        /// players the room holds at that moment.
        /// </summary>
        void OyunBaslatGeriSayim()
        {
            if (PhotonNetwork.isMasterClient)
            {
                Debug.Log("OYUN BAŞLIYOR");
                OdayiKilitle();
                photonView.RPC("OyunuBaslat", PhotonTargets.All, OdaninOyunModu());
            }
            else
            {
                Debug.Log("MasterClient olmadığımız için oyun başlatılamadı");
            }
        }
        /// <summary>
        /// Runs on every client. Cancelling the pending countdown here stops it from sending a
        /// second start.
        /// </summary>
        [PunRPC]
        public void OyunuBaslat(string oyunModu)
        {
            RakipAraniyorIptalButton.GetComponent<BoxCollider2D>().enabled = false;
            CancelInvoke("OyunBaslatGeriSayim");
            OdayiKilitle();
            ChatiKapat();
            SesOyunBasliyor.Play();

            // Esli passes true to the scene loader and Tekli passes false; any other value loads
            // nothing.
            switch (oyunModu)
            {
                case Tekli:
                    GetComponent<OyunSahnesiYukle>().SahneYukle(false);
                    break;
                case Esli:
                    GetComponent<OyunSahnesiYukle>().SahneYukle(true);
                    break;
            }
        }
        /// <summary>
        /// Returns null when not connected or not in a room. Callers that compare the result with
        /// Tekli then treat it as the non-Tekli case.
        /// </summary>
        internal string OdaninOyunModu()
        {
            if (!PhotonNetwork.connected) return null;
            if (!PhotonNetwork.inRoom) return null;
            return PhotonNetwork.room.CustomProperties["gm"].ToString();
        }
        void DegiskenleriResetle()
        {
            OyunModu = null;
            PartiHazirlikStage = false;
            PartidekiHazirOyuncuSayisi = 0;
            PartideBaslamayaHazirDurumum = false;
        }
        /// <summary>
        /// Disconnects the chat client and clears the reference, so later calls do nothing.
        /// </summary>
        void ChatiKapat()
        {
            if (GetComponent<ChatManager>().Cclient == null) return;
            GetComponent<ChatManager>().Cclient.Disconnect();
            GetComponent<ChatManager>().Cclient = null;
        }
        /// <summary>
        /// Only the master client changes the room. Hiding and closing it stops further random
        /// joins.
        /// </summary>
        void OdayiKilitle()
        {
            if (!PhotonNetwork.isMasterClient) return;
            PhotonNetwork.room.IsVisible = false;
            PhotonNetwork.room.IsOpen = false;
        }
        public void BilgiMesajiYayinla(string mesaj)
        {
            BilgiMesaji.SetActive(false);
            BilgiMesaji.transform.GetChild(1).GetComponent<Text>().text = mesaj;
            BilgiMesaji.SetActive(true);
        }
        public void HemenOynaButtonKapat()
        {
            OynaEkrani.SetActive(false);
            HemenOynaButton.GetComponent<BoxCollider2D>().enabled = false;
            // The grey tint matches the disabled collider, and HemenOynaButtonAc restores white.
            HemenOynaButton.GetComponent<Image>().color = new Color32(126, 126, 126, 255);
        }
        public void HemenOynaButtonAc()
        {
            HemenOynaButton.GetComponent<BoxCollider2D>().enabled = true;
            HemenOynaButton.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
        }
        public override void OnConnectedToPhoton()
        {
            // Makes other clients follow scene loads that the master client makes through
            // PhotonNetwork.LoadLevel.
            PhotonNetwork.automaticallySyncScene = true;
            HemenOynaButtonAc();
            Debug.Log("Photon bağlandı");
        }
        /// <summary>
        /// On disconnect, closes the search UI (which also resets the shared state) and starts a
        /// new connection at once through PhotonBaglan.
        /// </summary>
        public override void OnDisconnectedFromPhoton()
        {
            Debug.Log("photon disconnected");
            HemenOynaButtonKapat();
            RakipAraniyorKapat();
            PhotonBaglan();
        }
        public override void OnMasterClientSwitched(PhotonPlayer newMasterClient)
        {
            // When this client becomes master outside party setup, it schedules its own start in 4
            // seconds, so a matchmaking room still reaches OyunuBaslat.
            if (PhotonNetwork.isMasterClient)
            {
                if (!(PartiHazirlikStage))
                {
                    Invoke("OyunBaslatGeriSayim", 4f);
                }
            }
        }
        public override void OnFailedToConnectToPhoton(DisconnectCause cause)
        {
            int hataKodu;
            // Turns the cause into a number shown on the error screen; causes not listed get the
            // default number.
            switch (cause)
            {
                case DisconnectCause.AuthenticationTicketExpired : hataKodu = ErrorCode.AuthenticationTicketExpired;
                    break;
                case DisconnectCause.DisconnectByClientTimeout   : hataKodu = 12331;
                    break;
                case DisconnectCause.DisconnectByServerTimeout   : hataKodu = 14331;
                    break;
                case DisconnectCause.DisconnectByServerUserLimit : hataKodu = 55612;
                    break;
                case DisconnectCause.InvalidAuthentication       : hataKodu = ErrorCode.InvalidAuthentication;
                    break;
                case DisconnectCause.MaxCcuReached               : hataKodu = ErrorCode.MaxCcuReached;
                    break;
                default                                          : hataKodu = 89912;
                    break;
            }
            HataOlustu("Oyun sunucusuna bağlantı gerçekleştirilemiyor, lütfen sonra tekrar deneyin!\n Hata Kodu: " + hataKodu);
        }

        void OnApplicationQuit()
        {
            // Disconnects from Photon when the application quits.
            PhotonNetwork.Disconnect();
        }
        void HataOlustu(string mesaj)
        {
            // Writes the message into the Text of the error screen's child 4 and shows the screen.
            HataEkrani.transform.GetChild(4).GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
        }
    }
}
