/*
 * Runs one four-seat partnership card game over Photon RPCs, from readiness and dealing through
 * bidding, trump choice, trick play and the end after 13 tricks. Every client runs the same RPCs,
 * so the stage flags, bid fields and turn byte stay in step, and the master client alone deals
 * cards and plays for seats on the AI list. Each stage hands off to the next in a fixed order:
 * deal readiness, start readiness, bidding, trump, then tricks. The class also tracks disconnects,
 * handing a departed seat to the AI or ending the game during setup, and shows delayed connection
 * warnings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using KullaniciTanimliScriptler;
using LitJson;
using UnityEngine.UI;
using UnityEngine;

namespace OyunEkraniScriptleri.Esli
{
    public class Rpc : Photon.PunBehaviour
    {
        /// <summary>
        /// Seat number (1 to 4) holding the highest bid so far; set to the starting bidder if
        /// everyone passes.
        /// </summary>
        protected byte IhaleKazananOyuncu;
        internal string Koz;
        public GameObject Orta;
        protected bool DagitimBasladi;
        public bool OyundanCikisSerbest;
        public GameObject OyuncuUst, BilgiMesaji, HataEkrani;
        public Text BaglantiHatasiText;
        public GameObject OyuncuSag, OyuncuSol;
        /// <summary>
        /// Count of connected human players, lowered on each disconnect and compared against
        /// YeniTuraHazirSayisi before the next trick may start.
        /// </summary>
        internal int GercekOyuncuSayisi = 0;
        internal int YeniTuraHazirSayisi = 0;
        internal bool KozStage;
        internal bool OyunStage;
        internal bool IhaleStage;
        internal bool YeniOyunBasliyor;
        /// <summary>
        /// Seat (1 to 4) whose action is expected now; it wraps from 4 back to 1 and is reset to
        /// the bid winner or trick winner at stage changes.
        /// </summary>
        protected byte SimdiOynayacakOyuncu;
        internal byte SonOynayanOyuncu;
        /// <summary>
        /// While true, SiraKimde does nothing, so no turn is handed out until every real player
        /// reports ready for the next trick.
        /// </summary>
        internal bool YeniTurArasiMi;
        /// <summary>
        /// Replaced wholesale by the received hand in OyuncularinKartlariniGonder, so its initial
        /// 13 slots only matter before dealing.
        /// </summary>
        string[] _kartlarim = new string[13];
        /// <summary>
        /// Per-seat bid state: 1 means the seat has not bid yet, 0 means it passed or did not beat
        /// the current high bid, and any other value is its accepted bid.
        /// </summary>
        protected byte P1Ihale = 1;
        protected byte P2Ihale = 1;
        protected byte P3Ihale = 1;
        protected byte P4Ihale = 1;
        /// <summary>
        /// Highest accepted bid; starting at 1 lets any bid of 2 or more beat it, and a value still
        /// at 1 after everyone acts means all passed.
        /// </summary>
        protected byte KazananIhale = 1;
        protected bool Oyuncu1Hazir;
        protected bool Oyuncu2Hazir;
        protected bool Oyuncu3Hazir;
        protected bool Oyuncu4Hazir;

        protected bool O1DagitimaHazir;
        protected bool O2DagitimaHazir;
        protected bool O3DagitimaHazir;
        protected bool O4DagitimaHazir;
        internal bool HazirlikStage = true;
        /// <summary>
        /// Tricks completed in this game; reaching 13 triggers scoring and stops further next-trick
        /// readiness handling.
        /// </summary>
        internal byte KacElOynandi = 0;

        /// <summary>
        /// Marks a seat as ready for dealing. Every client that sees all four flags broadcasts
        /// HerkesHazirMaster, so the master may receive that call several times.
        /// </summary>
        [PunRPC]
        public void KartDagitiminaHazirim(byte kim)
        {
            switch (kim)
            {
                case 1:
                    O1DagitimaHazir = true;
                    break;
                case 2:
                    O2DagitimaHazir = true;
                    break;
                case 3:
                    O3DagitimaHazir = true;
                    break;
                case 4:
                    O4DagitimaHazir = true;
                    break;
            }

            if (O1DagitimaHazir && O2DagitimaHazir && O3DagitimaHazir && O4DagitimaHazir)
            {
                photonView.RPC("HerkesHazirMaster", PhotonTargets.AllViaServer);
            }
        }

        /// <summary>
        /// Only the master acts, and DagitimBasladi makes it send the deal start once even though
        /// several clients may each have announced that everyone is ready.
        /// </summary>
        [PunRPC]
        public void HerkesHazirMaster()
        {
            if (PhotonNetwork.isMasterClient && !DagitimBasladi)
            {
                DagitimBasladi = true;
                photonView.RPC("KartDagitimiBasliyor", PhotonTargets.AllViaServer);
            }
        }

        /// <summary>
        /// Only the master shuffles and sends hands through Main, while every client starts the
        /// centre and dealing animations.
        /// </summary>
        [PunRPC]
        public void KartDagitimiBasliyor()
        {
            if (PhotonNetwork.isMasterClient)
            {
                GetComponent<Main>().KartlariDagit();
            }
            Orta.GetComponent<Animator>().SetBool("dagitimBasladi", true);
            GetComponent<DagitimAnimasyonu>().KartDagitimAnimBaslat();
        }

        /// <summary>
        /// Every client receives all four hands. It keeps the one matching its own seat for display
        /// and passes all four to Main so the AI can play any seat later.
        /// </summary>
        [PunRPC]
        public void OyuncularinKartlariniGonder(string[] kartlar1, string[] kartlar2, string[] kartlar3, string[] kartlar4)
        {
            switch (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                case 1:
                    _kartlarim = kartlar1;
                    break;
                case 2:
                    _kartlarim = kartlar2;
                    break;
                case 3:
                    _kartlarim = kartlar3;
                    break;
                case 4:
                    _kartlarim = kartlar4;
                    break;
            }

            GetComponent<Main>().YzIcinKartlariTut(1, kartlar1);
            GetComponent<Main>().YzIcinKartlariTut(2, kartlar2);
            GetComponent<Main>().YzIcinKartlariTut(3, kartlar3);
            GetComponent<Main>().YzIcinKartlariTut(4, kartlar4);

            gameObject.GetComponent<Main>().DagitilanKartlarimiGoster(_kartlarim);
        }

        /// <summary>
        /// Records a seat as ready to start. Only the master checks that all four are set and, once
        /// they are, tells every client to start bidding.
        /// </summary>
        [PunRPC]
        public void BaslamayaHazirim(byte kim)
        {
            switch (kim)
            {
                case 1:
                    Oyuncu1Hazir = true;
                    break;
                case 2:
                    Oyuncu2Hazir = true;
                    break;
                case 3:
                    Oyuncu3Hazir = true;
                    break;
                case 4:
                    Oyuncu4Hazir = true;
                    break;
            }

            if (PhotonNetwork.isMasterClient && Oyuncu1Hazir && Oyuncu2Hazir && Oyuncu3Hazir && Oyuncu4Hazir)
            {
                photonView.RPC("OyunBasliyor", PhotonTargets.AllViaServer);
            }
        }

        /// <summary>
        /// Moves from setup to bidding and clears both sets of readiness flags so the next game can
        /// collect them again.
        /// </summary>
        [PunRPC]
        public void OyunBasliyor()
        {
            HazirlikStage = false;
            IhaleStage = true;
            SimdiOynayacakOyuncu = GetComponent<IhalePaneli>().IhaleyeBaslayacakOyuncu;

            Oyuncu1Hazir = false;
            Oyuncu2Hazir = false;
            Oyuncu3Hazir = false;
            Oyuncu4Hazir = false;

            O1DagitimaHazir = false;
            O2DagitimaHazir = false;
            O3DagitimaHazir = false;
            O4DagitimaHazir = false;

            GetComponent<IhalePaneli>().IhaleBaslat();

            // Partners sit opposite each other: seats 1 and 3 form one team and seats 2 and 4 the
            // other. For example, seat 2 gets partner 4 and team {2, 4}.
            switch (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                case 1:
                    GetComponent<Main>().EsiminNumarasi = 3;
                    GetComponent<Main>().Biz.Add(1);
                    GetComponent<Main>().Biz.Add(3);
                    break;
                case 2:
                    GetComponent<Main>().EsiminNumarasi = 4;
                    GetComponent<Main>().Biz.Add(2);
                    GetComponent<Main>().Biz.Add(4);
                    break;
                case 3:
                    GetComponent<Main>().EsiminNumarasi = 1;
                    GetComponent<Main>().Biz.Add(1);
                    GetComponent<Main>().Biz.Add(3);
                    break;
                case 4:
                    GetComponent<Main>().EsiminNumarasi = 2;
                    GetComponent<Main>().Biz.Add(2);
                    GetComponent<Main>().Biz.Add(4);
                    break;
            }
        }

        /// <summary>
        /// Handles one seat's bid on every client. A bid that does not beat KazananIhale is stored
        /// as 0 (a pass). Example: with the high bid at 8 held by seat 2, seat 3 sending 8 is
        /// stored as 0 and seat 2 stays the winner.
        /// </summary>
        [PunRPC]
        public void IhaleGonder(byte no, byte gonderenId)
        {
            GetComponent<IhalePaneli>().ZamanlayiciAnimasyonlariniKapat();
            BaglantiHatasiKapat();

            SonOynayanOyuncu = gonderenId;

            // Bid values and pass markers are never 1, so once a seat sends, its P*Ihale field can
            // no longer equal 1; this is what lets the checks below detect who has not yet acted.
            if (no > KazananIhale)
            {
                KazananIhale = no;
                IhaleKazananOyuncu = gonderenId;
            }
            else
            {
                no = 0;
            }

            // The sender's own screen already shows its bid, so only the other three clients draw
            // the bubble at the sender's position relative to themselves.
            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum != gonderenId)
            {
                byte pozisyon = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, gonderenId);

                if (pozisyon == Yerler.Sag)
                {
                    GetComponent<IhalePaneli>().SagIhale(no);
                }
                else if (pozisyon == Yerler.Ust)
                {
                    GetComponent<IhalePaneli>().UstIhale(no);
                }
                else if (pozisyon == Yerler.Sol)
                {
                    GetComponent<IhalePaneli>().SolIhale(no);
                }
            }

            // Any sender id other than 1, 2 or 3 is written to seat 4's slot.
            switch (gonderenId)
            {
                case 1:
                    P1Ihale = no;
                    break;
                case 2:
                    P2Ihale = no;
                    break;
                case 3:
                    P3Ihale = no;
                    break;
                default:
                    P4Ihale = no;
                    break;
            }

            // A bid of 13 ends bidding at once in the else branch below. Otherwise, while some
            // seat still holds 1, the turn passes to the next seat, with 4 wrapping to 1.
            if (no != 13)
            {
                if (P1Ihale == 1 || P2Ihale == 1 || P3Ihale == 1 || P4Ihale == 1)
                {
                    byte siradakiOyuncu;
                    if (gonderenId == 4)
                    {
                        siradakiOyuncu = 1;
                    }
                    else
                    {
                        siradakiOyuncu = (byte) (gonderenId + 1);
                    }
                    SimdiOynayacakOyuncu = siradakiOyuncu;
                    if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == siradakiOyuncu)
                    {
                        // Before this client's turn, bids up to the current high are blocked on
                        // its bidding panel so it cannot enter a losing value.
                        GetComponent<IhalePaneli>().GirilenIhaleyiYasakla(KazananIhale);
                        GetComponent<IhalePaneli>().IhaleSirasiBende();
                    }
                    else
                    {
                        GetComponent<IhalePaneli>().IhaleSirasiBaskasinda(siradakiOyuncu);
                    }
                }
            }

            if (no != 13)
            {
                // Bidding closes once every seat has acted, so at most four bids are made. If all
                // four passed, the contract defaults to 7 for the seat that started bidding.
                if (P1Ihale != 1 && P2Ihale != 1 && P3Ihale != 1 && P4Ihale != 1)
                {
                    if (KazananIhale == 1)
                    {
                        KazananIhale = 7;
                        IhaleKazananOyuncu = GetComponent<IhalePaneli>().IhaleyeBaslayacakOyuncu;
                    }
                    IhaleyiKazananBelirlendi(KazananIhale, IhaleKazananOyuncu);
                }
            }
            else
            {
                IhaleyiKazananBelirlendi(KazananIhale, IhaleKazananOyuncu);
            }
        }

        /// <summary>
        /// Ends bidding on this client. The winner picks trump, either on its own screen or, for an
        /// AI seat, through the master. The winner's partner becomes the player whose hand is laid
        /// open (AcaninNumarasi).
        /// </summary>
        private void IhaleyiKazananBelirlendi(byte ihale, byte oyuncu)
        {
            SonOynayanOyuncu = 0;
            IhaleStage = false;
            KozStage = true;
            SimdiOynayacakOyuncu = oyuncu;
            GetComponent<IhalePaneli>().IhaleBaloncuklariniKapat();
            GetComponent<IhalePaneli>().ZamanlayiciAnimasyonlariniKapat();
            GetComponent<IhalePaneli>().IhaleEkrani.SetActive(false);
            GetComponent<IhalePaneli>().IhaleleriEkranaYazdir(oyuncu, ihale);

            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == oyuncu)
            {
                // On the winner's client this records that its partner is the one laying down its
                // hand, which SiraKimde later uses to let this client play the partner's cards.
                GetComponent<Rules>().EsimElActi = true;
                GetComponent<Rules>().KozSeciliyor(true, 0);
                GetComponent<IhalePaneli>().IhaleBen.SetActive(false);
                GetComponent<IhalePaneli>().KozEkrani.SetActive(true);
            }
            else
            {
                GetComponent<Rules>().KozSeciliyor(false, oyuncu);
                // Only the master chooses trump for an AI winner, so the choice is made and
                // broadcast once.
                if (PhotonNetwork.isMasterClient && GetComponent<Main>().OyundaYapayZekaVar && GetComponent<Main>().YzOyuncular.Contains(oyuncu))
                {
                    GetComponent<IhalePaneli>().YzYerineKozSec(oyuncu);
                }
            }

            // Opener is the winner's partner: 1 gives 3, 3 gives 1, 2 gives 4 and 4 gives 2. The
            // value stays 0 if IhaleKazananOyuncu is outside 1 to 4.
            byte acaninNumarasi = 0;
            switch (IhaleKazananOyuncu)
            {
                case 1:
                    acaninNumarasi = 3;
                    break;
                case 3:
                    acaninNumarasi = 1;
                    break;
                case 2:
                    acaninNumarasi = 4;
                    break;
                case 4:
                    acaninNumarasi = 2;
                    break;
            }

            GetComponent<Main>().AcaninNumarasi = acaninNumarasi;

            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == acaninNumarasi)
            {
                GetComponent<Rules>().ElActim = true;
            }
            else
            {
                GetComponent<Main>().AcaninKartlariniHazirla();
            }
        }

        /// <summary>
        /// Applies the chosen trump on every client and starts trick play. The bid winner leads the
        /// first trick, and the opener's cards are revealed afterwards.
        /// </summary>
        [PunRPC]
        public void KozuGonder(string koz, byte ihaleyiKazanan)
        {
            KozBelirlenmedenCikanVarMi(ihaleyiKazanan);

            GetComponent<Rules>().ZamanlayiciAnimasyonlariniKapat(true);
            GetComponent<IhalePaneli>().IhaleBaloncuklariniKapat2();
            BaglantiHatasiKapat();

            KozStage = false;
            OyunStage = true;
            SimdiOynayacakOyuncu = ihaleyiKazanan;
            SonOynayanOyuncu = 0;
            Koz = koz;
            // The winner's seat position relative to this client is passed straight through to
            // pick where the trump bubble appears.
            switch (Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, ihaleyiKazanan))
            {
                case 1:
                    GetComponent<IhalePaneli>().KozBaloncuguOynat(koz, 1);
                    break;
                case 2:
                    GetComponent<IhalePaneli>().KozBaloncuguOynat(koz, 2);
                    break;
                case 3:
                    GetComponent<IhalePaneli>().KozBaloncuguOynat(koz, 3);
                    break;
                case 0:
                    GetComponent<IhalePaneli>().KozBaloncuguOynat(koz, 0);
                    break;
            }
            GetComponent<IhalePaneli>().WoodeniKozIleGuncelle(koz);

            GetComponent<Rules>().KartlarimiVeKozuAl();

            // The first lead goes to IhaleKazananOyuncu, the field set during bidding, rather than
            // to the parameter. Both carry the same winner when bidding ran on this client.
            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == IhaleKazananOyuncu)
            {
                GetComponent<Rules>().SiraBende(true);
                GetComponent<Rules>().BirinciAtan(true);
            }
            else
            {
                GetComponent<Rules>().SiraBaskasinda(IhaleKazananOyuncu);
            }
            AcaninKartlariniGoster(ihaleyiKazanan);
        }

        /// <summary>
        /// Keeps a partnership's control consistent before play. If the bid winner is on the AI
        /// list, its partner is added too, so the AI plays both hands. If the winner is human, its
        /// partner is removed from the AI list so the human can play the opened hand.
        /// </summary>
        private void KozBelirlenmedenCikanVarMi(byte ihaleyiKazanan)
        {
            if (GetComponent<Main>().YzOyuncular.Contains(ihaleyiKazanan))
            {
                byte kazananinEsi = 0;

                switch (ihaleyiKazanan)
                {
                    case 1:
                        kazananinEsi = 3;
                        break;
                    case 2:
                        kazananinEsi = 4;
                        break;
                    case 3:
                        kazananinEsi = 1;
                        break;
                    case 4:
                        kazananinEsi = 2;
                        break;
                }

                if (kazananinEsi != 0 &&! GetComponent<Main>().YzOyuncular.Contains(kazananinEsi))
                {
                    GetComponent<Main>().YzOyuncular.Add(kazananinEsi);
                }
            }
            else
            {
                byte kazananinEsi = 0;

                switch (ihaleyiKazanan)
                {
                    case 1:
                        kazananinEsi = 3;
                        break;
                    case 2:
                        kazananinEsi = 4;
                        break;
                    case 3:
                        kazananinEsi = 1;
                        break;
                    case 4:
                        kazananinEsi = 2;
                        break;
                }

                if (GetComponent<Main>().YzOyuncular.Contains(kazananinEsi))
                {
                    Debug.Log("silim öncesi yapay zekalar:");
                    foreach (byte yz in GetComponent<Main>().YzOyuncular)
                    {
                        Debug.Log("Yapay Zeka No: " + yz);
                    }
                    Debug.Log("kazananın eşi yapay zeka listesinden çıkarıldı.");
                    GetComponent<Main>().YzOyuncular.Remove(kazananinEsi);
                    Debug.Log("silim sonrası yapay zekalar:");
                    foreach (byte yz in GetComponent<Main>().YzOyuncular)
                    {
                        Debug.Log("Yapay Zeka No: " + yz);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only for clients that are not the opener. For the winner's own team, the partner's
        /// cards are shown in place of the top player panel. For the other team, the opener's cards
        /// are shown and the opener's side counter text is turned off.
        /// </summary>
        private void AcaninKartlariniGoster(byte ihaleyiKazanan)
        {
            if (!GetComponent<Rules>().ElActim)
            {
                if (Esler.BizMiyiz(ihaleyiKazanan, GetComponent<Main>().Biz))
                {
                    for (int i = 0; i < GetComponent<Main>().EsiminKartlari.Count; i++)
                    {
                        GetComponent<Main>().EsiminKartlari[i].SetActive(true);
                        OyuncuUst.SetActive(false);
                    }
                }
                else
                {
                    for (int i = 0; i < GetComponent<Main>().AcaninKartlari.Count; i++)
                    {
                        GetComponent<Main>().AcaninKartlari[i].SetActive(true);
                    }
                    //açanın arkasından (ekranda görünmeyen) sayaç yayınlamak true kalıyordu
                    switch (Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, ihaleyiKazanan))
                    {
                        case Yerler.Sag:
                            OyuncuSol.transform.GetChild(5).GetComponent<Text>().enabled = false;
                            break;
                        case Yerler.Sol:
                            OyuncuSag.transform.GetChild(5).GetComponent<Text>().enabled = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Processes a played card on every client. Rules records it on the table and in card
        /// memory, Main removes it from the AI's copy of that hand, and the turn moves to the next
        /// seat, with 4 wrapping to 1, before the end-of-trick check.
        /// </summary>
        [PunRPC]
        public void BenOynadim(byte oyuncu, string kartTipi, byte kartNo)
        {
            BaglantiHatasiKapat();
            SonOynayanOyuncu = oyuncu;

            GetComponent<Rules>().KartAtildi(oyuncu, kartTipi, kartNo);
            GetComponent<Rules>().AtilanKartiAkildaTut(kartTipi, kartNo);
            GetComponent<Main>().YzAtilanKartiListedenSil(oyuncu, kartTipi, kartNo);

            byte siradakiOyuncu;
            if (oyuncu == 4)
            {
                siradakiOyuncu = 1;
            }
            else
            {
                siradakiOyuncu = (byte)(oyuncu + 1);
            }
            SimdiOynayacakOyuncu = siradakiOyuncu;

            bool turBittiMi = GetComponent<Rules>().TurBittiMi();
            if (turBittiMi)
            {
                TurBitti();
            }
            else
            {
                SiraKimde();
            }
        }

        /// <summary>
        /// Decides who acts next on this client. The first table slot whose Type is "bos" picks the
        /// lead, second, third or fourth playing position. Example: slots 1 and 2 filled and slot 3
        /// empty calls UcuncuAtan.
        /// </summary>
        private void SiraKimde()
        {
            if (YeniTurArasiMi)
            {
                return;
            }

            if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == SimdiOynayacakOyuncu)
            {
                GetComponent<Rules>().SiraBende(true);
                // The opener never plays its own open hand; the bid winner plays it from the
                // partner's client. When the opener's partner is AI, the turn is shown as someone
                // else's.
                if (!GetComponent<Rules>().ElActim)
                {
                    if (GetComponent<Rules>().YerdekiKart1.Type == "bos")
                    {
                        GetComponent<Rules>().BirinciAtan(true);
                    }
                    else if (GetComponent<Rules>().YerdekiKart2.Type == "bos")
                    {
                        GetComponent<Rules>().IkinciAtan(true);
                    }
                    else if (GetComponent<Rules>().YerdekiKart3.Type == "bos")
                    {
                        GetComponent<Rules>().UcuncuAtan(true);
                    }
                    else if (GetComponent<Rules>().YerdekiKart4.Type == "bos")
                    {
                        GetComponent<Rules>().DorduncuAtan(true);
                    }
                }
                else
                {
                    if (GetComponent<Main>().YzOyuncular.Contains(GetComponent<Main>().EsiminNumarasi))
                    {
                        GetComponent<Rules>().SiraBaskasinda(SimdiOynayacakOyuncu);
                    }
                }
            }
            else
            {
                // A client whose partner opened plays the partner's cards too. When the next seat
                // is in its team and is not itself, it is the opened hand, so the client gets the
                // turn with the false flag instead of true.
                if (GetComponent<Rules>().EsimElActi)
                {
                    if (Esler.BizMiyiz(SimdiOynayacakOyuncu, GetComponent<Main>().Biz))
                    {
                        GetComponent<Rules>().SiraBende(false);
                        if (GetComponent<Rules>().YerdekiKart1.Type == "bos")
                        {
                            GetComponent<Rules>().BirinciAtan(false);
                        }
                        else if (GetComponent<Rules>().YerdekiKart2.Type == "bos")
                        {
                            GetComponent<Rules>().IkinciAtan(false);
                        }
                        else if (GetComponent<Rules>().YerdekiKart3.Type == "bos")
                        {
                            GetComponent<Rules>().UcuncuAtan(false);
                        }
                        else if (GetComponent<Rules>().YerdekiKart4.Type == "bos")
                        {
                            GetComponent<Rules>().DorduncuAtan(false);
                        }
                    }
                    else
                    {
                        GetComponent<Rules>().SiraBaskasinda(SimdiOynayacakOyuncu);
                    }
                }
                else
                {
                    GetComponent<Rules>().SiraBaskasinda(SimdiOynayacakOyuncu);
                }
            }
        }

        /// <summary>
        /// Blocks play and turn hand-offs by raising YeniTurArasiMi, then clears per-trick trump
        /// flags, scores the trick and starts the Rules coroutine that follows up on the trick
        /// winner.
        /// </summary>
        private void TurBitti()
        {
            YeniTurArasiMi = true;
            GetComponent<Rules>().ZamanlayiciAnimasyonlariniKapat();
            GetComponent<Rules>().KartAtmayiYasakla();
            GetComponent<Rules>().TurSonuKozCaktilariResetle();
            byte turuKazanan = GetComponent<TuruKazananiBelirle>().KazananiBelirle();
            TuruKazananBelirlendi(turuKazanan);
            GetComponent<Rules>().TurBittiCoroutineCalistir(turuKazanan);
        }

        /// <summary>
        /// The trick winner leads next. After the 13th trick the game is scored with the contract
        /// holder, the winning bid and the total prize.
        /// </summary>
        internal void TuruKazananBelirlendi(byte kazananOyuncu)
        {
            KacElOynandi++;
            SimdiOynayacakOyuncu = kazananOyuncu;
            GetComponent<IhalePaneli>().IhaleGuncelle(kazananOyuncu);
            GetComponent<Rules>().YerdekiKartlariTemizle();
            if (KacElOynandi == 13)
            {
                BaglantiHatasiKapat();
                GetComponent<OyunBitti>().SonuclariHesapla(IhaleKazananOyuncu, KazananIhale, GetComponent<Main>().ToplamOdul);
            }
        }

        /// <summary>
        /// Counts one real player ready for the next trick. Each call schedules a warning check 2
        /// seconds later, and once the count reaches GercekOyuncuSayisi, every pending check is
        /// cancelled, the counter is reset and the next turn is handed out.
        /// </summary>
        [PunRPC]
        public void YeniTuraHazirim()
        {
            if (KacElOynandi == 13)
            {
                return;
            }
            YeniTuraHazirSayisi++;
            Invoke("BirOyuncuBaglantiHatasiYasiyor", 2);
            if (GercekOyuncuSayisi <= YeniTuraHazirSayisi)
            {
                CancelInvoke("BirOyuncuBaglantiHatasiYasiyor");
                BaglantiHatasiKapat();
                YeniTurArasiMi = false;
                YeniTuraHazirSayisi = 0;
                SonOynayanOyuncu = 0;
                SiraKimde();
            }
        }

        /// <summary>
        /// Repeats the next-trick readiness check without counting anyone. After a disconnect
        /// lowers GercekOyuncuSayisi, the players already counted may now be enough to continue.
        /// </summary>
        private void KalanOyuncularYeniTuraHazirMi()
        {
            if (KacElOynandi == 13)
            {
                return;
            }

            Invoke("BirOyuncuBaglantiHatasiYasiyor", 2);
            if (GercekOyuncuSayisi <= YeniTuraHazirSayisi)
            {
                CancelInvoke("BirOyuncuBaglantiHatasiYasiyor");
                BaglantiHatasiKapat();
                YeniTurArasiMi = false;
                YeniTuraHazirSayisi = 0;
                SonOynayanOyuncu = 0;
                SiraKimde();
            }
        }

        /// <summary>
        /// The warning is shown only during trick play; in other stages the scheduled call has no
        /// effect.
        /// </summary>
        private void BirOyuncuBaglantiHatasiYasiyor()
        {
            if (!OyunStage)
            {
                return;
            }
            BaglantiHatasiYayinla();
        }

        /// <summary>
        /// Handles a departed player according to the stage. During new-game setup the seat is
        /// vacated. During dealing and readiness the game ends with a refund message. Between
        /// tricks the seat goes to the AI and readiness is rechecked. Mid-trick the seat goes to
        /// the AI, which may play at once.
        /// </summary>
        public override void OnPhotonPlayerDisconnected(PhotonPlayer cikanOyuncu)
        {
            GercekOyuncuSayisi--;
            GetComponent<Main>().OyundaYapayZekaVar = true;
            string cikaninAdi = cikanOyuncu.CustomProperties["ad"].ToString();

            if (YeniOyunBasliyor)
            {
                GetComponent<OyuncuProfilleri>().OyuncuMasadanKalkti(cikanOyuncu.ID, cikaninAdi);
                return;
            }
            if (HazirlikStage)
            {
                HataOlustu("Üzgünüz! Oyunculardan biri bağlanamadı, menüye dönüp tekrar oyun arayabilirsin. Giriş bedeli hesabına geri yüklendi.");
            }
            else
            {
                if (YeniTurArasiMi)
                {
                    CikanOyuncuyuIsaretle(cikanOyuncu, false, cikaninAdi);
                    KalanOyuncularYeniTuraHazirMi();
                }
                else
                {
                    CikanOyuncuyuIsaretle(cikanOyuncu, true, cikaninAdi);
                }
            }
        }

        /// <summary>
        /// Queues a penalty of twice the entry fee for the given player's account through a form
        /// POST. The early return happens only on non-master clients after exit has been allowed.
        /// </summary>
        public void CezaGonder(PhotonPlayer cezaAlanOyuncu)
        {
            if (!PhotonNetwork.isMasterClient&&OyundanCikisSerbest)
            {
                return;
            }

            string id = cezaAlanOyuncu.CustomProperties["fuid"].ToString();
            int cip = GetComponent<Main>().GirisBedeli*2;
            string url = "https://www.cardgame.example/CipGuncelle.aspx";

            WWWForm form = new WWWForm();
            form.AddField("kontrol", "ceza");
            //1 = Ceza, 0 = Odul
            form.AddField("id", 1);
            form.AddField("fuid", id);
            form.AddField("cip", cip);

            WWW www = new WWW(url, form);
            StartCoroutine(CezaCallBack(www));
        }

        /// <summary>
        /// Waits for the request and only logs an error; a failed penalty is not retried.
        /// </summary>
        IEnumerator CezaCallBack(WWW www)
        {
            yield return www;
            if (www.error != null) Debug.Log(www.error);
        }

        /// <summary>
        /// Maps the Photon player id to a seat by comparing it with seats 1 to 3, so any id that
        /// matches none of them is treated as seat 4.
        /// </summary>
        void CikanOyuncuyuIsaretle(PhotonPlayer cikanOyuncu, bool oynanacakMi, string cikaninAdi)
        {
            var gelenId = cikanOyuncu.ID;
            byte oyuncuNo;
            OyuncuProfilleri profiller = GetComponent<OyuncuProfilleri>();
            if (gelenId == profiller.Oyuncu1.OyuncuId)
            {
                oyuncuNo = 1;
            }
            else if (gelenId == profiller.Oyuncu2.OyuncuId)
            {
                oyuncuNo = 2;
            }
            else if (gelenId == profiller.Oyuncu3.OyuncuId)
            {
                oyuncuNo = 3;
            }
            else
            {
                oyuncuNo = 4;
            }

            GetComponent<OyuncuProfilleri>().MasadanSil(oyuncuNo, cikaninAdi);

            // A departing opener needs no replacement, because its hand is played by the bid
            // winner's client.
            if (oyuncuNo == GetComponent<Main>().AcaninNumarasi)
            {
                return;
            }
            // If the contract holder leaves, both its seat and the opener's seat go on the AI
            // list, since the opened hand was being played from the winner's client.
            if (oyuncuNo == IhaleKazananOyuncu)
            {
                GetComponent<Main>().YzOyuncular.Add(IhaleKazananOyuncu);
                GetComponent<Main>().YzOyuncular.Add(GetComponent<Main>().AcaninNumarasi);
                if (oynanacakMi)
                {
                    CikanOyuncuOynaKontrol();
                }
            }
            else
            {
                GetComponent<Main>().YzOyuncular.Add(oyuncuNo);
                if (oynanacakMi)
                {
                    CikanOyuncuOynaKontrol();
                }
            }

        }

        /// <summary>
        /// Only the master plays for AI seats, and only when the seat whose turn it is now is on
        /// the AI list.
        /// </summary>
        private void CikanOyuncuOynaKontrol()
        {
            if (PhotonNetwork.isMasterClient && GetComponent<Main>().YzOyuncular.Contains(SimdiOynayacakOyuncu))
            {
                //cikan ya da YZ oyuncunun sırası
                OyuncuVeyaYzYerineOyna();
            }
        }

        /// <summary>
        /// Acts for the current seat in whatever stage is running: a bid, a trump choice, or a card
        /// from that seat's AI hand. The first empty table slot picks the playing position, as in
        /// SiraKimde.
        /// </summary>
        private void OyuncuVeyaYzYerineOyna()
        {
            if (IhaleStage)
            {
                GetComponent<IhalePaneli>().YzYerineIhaleSec(SimdiOynayacakOyuncu);
            }
            else if (KozStage)
            {
                GetComponent<IhalePaneli>().YzYerineKozSec(SimdiOynayacakOyuncu);
            }
            else if (OyunStage)
            {
                List<Card2> yzKartlari = null;

                switch (SimdiOynayacakOyuncu)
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

                if (GetComponent<Rules>().YerdekiKart1.Type == "bos")
                {
                    GetComponent<Rules>().YzBirinciAtan(yzKartlari);
                }
                else if (GetComponent<Rules>().YerdekiKart2.Type == "bos")
                {
                    GetComponent<Rules>().YzIkinciAtan(yzKartlari);
                }
                else if (GetComponent<Rules>().YerdekiKart3.Type == "bos")
                {
                    GetComponent<Rules>().YzUcuncuAtan(yzKartlari);
                }
                else if (GetComponent<Rules>().YerdekiKart4.Type == "bos")
                {
                    GetComponent<Rules>().YzDorduncuAtan(yzKartlari);
                }
            }
        }

        /// <summary>
        /// Broadcast flag setters for Rules' trick state; the flags are cleared again through
        /// TurSonuKozCaktilariResetle at the end of each trick.
        /// </summary>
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

        /// <summary>
        /// A lost server connection shows the error screen unless leaving the game has already been
        /// allowed.
        /// </summary>
        public override void OnDisconnectedFromPhoton()
        {
            if (OyundanCikisSerbest)
            {
                return;
            }
            HataEkrani.SetActive(true);
        }

        private void OnApplicationQuit()
        {
            PhotonNetwork.Disconnect();
        }

        /// <summary>
        /// Pausing stops Photon from dispatching queued messages, and resuming restarts it, so RPCs
        /// received while paused wait until the app returns.
        /// </summary>
        private void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                PhotonNetwork.isMessageQueueRunning = false;
            }
            else
            {
                PhotonNetwork.isMessageQueueRunning = true;
            }
        }

        /// <summary>
        /// Shows the connection warning if nothing cancels it within 14 seconds; the incoming RPC
        /// handlers cancel it through BaglantiHatasiKapat.
        /// </summary>
        internal void BaglantiHatasiInvokeBaslat()
        {
            Invoke("BaglantiHatasiYayinla",14);
        }
        void BaglantiHatasiYayinla()
        {
            BaglantiHatasiText.gameObject.SetActive(true);
        }

        /// <summary>
        /// Always cancels the pending warning, even when the text is already hidden.
        /// </summary>
        internal void BaglantiHatasiKapat()
        {
            CancelInvoke("BaglantiHatasiYayinla");
            if (!BaglantiHatasiText.gameObject.activeInHierarchy)
            {
                return;
            }
            BaglantiHatasiText.gameObject.SetActive(false);
        }

        /// <summary>
        /// Starts loading the menu, refunds the entry fee, writes the message into the error
        /// panel's second child, and shows only the sixth child of the last three before revealing
        /// the panel.
        /// </summary>
        private void HataOlustu(string mesaj)
        {
            StartCoroutine(GetComponent<OyunBitti>().MenuyuYuklemeyeBasla());
            GetComponent<Main>().GirisBedeliniIadeEt();
            HataEkrani.transform.GetChild(1).gameObject.GetComponent<Text>().text = mesaj;
            HataEkrani.transform.GetChild(3).gameObject.SetActive(false);
            HataEkrani.transform.GetChild(4).gameObject.SetActive(false);
            HataEkrani.transform.GetChild(5).gameObject.SetActive(true);
            HataEkrani.SetActive(true);
        }
        /// <summary>
        /// Returns the per-game bidding, trump, stage and trick fields to their starting values for
        /// a new game; HazirlikStage goes back to true so disconnects are again treated as setup
        /// failures.
        /// </summary>
        internal void Resetle()
        {
            OyuncuUst.SetActive(true);
            _kartlarim = new string[13];
            P1Ihale = 1;
            P2Ihale = 1;
            P3Ihale = 1;
            P4Ihale = 1;
            KazananIhale = 1;
            IhaleKazananOyuncu = 0;
            Koz = null;
            DagitimBasladi = false;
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
}
}
