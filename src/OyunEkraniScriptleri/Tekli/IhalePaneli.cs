/*
 * Runs the bidding and koz-choice phase of a four-player card game on each Photon client. It shows
 * the bid panel and a 16-second countdown to the player whose turn it is, draws a bid bubble for
 * each seat, greys out bids that may no longer be made, and keeps a taken/needed text for each
 * seat. Local choices leave through the IhaleGonder and KozuGonder RPCs sent with
 * PhotonTargets.All, so they also run on the sending client. On the master client, AI seats get a
 * bid or koz worked out from their hand and sent through the same RPCs after a short random delay;
 * Rpc.SonOynayanOyuncu stops a second send for the same player. Player numbers 1 to 4 are mapped
 * to the seat constants Yerler.Sag, Ust, Sol and Ben with Yerler.Neremde, and Resetle clears round
 * state and moves the opener on.
 */
using System;
using UnityEngine;
using System.Collections;
using KullaniciTanimliScriptler;
using UnityEngine.UI;
using Photon;
using System.Collections.Generic;
namespace OyunEkraniScriptleri
{
    namespace Tekli
    {
        /// <summary>
        /// Every method fetches OyuncuProfilleri, Rpc, Main or IhaleSpritelari with GetComponent,
        /// so those components must sit on the same GameObject or the calls throw
        /// NullReferenceException. The photonView property inherited from PunBehaviour needs a
        /// PhotonView on this object before any RPC call can succeed.
        /// </summary>
        public class IhalePaneli : PunBehaviour
        {
            /// <summary>
            /// Suit strings that are compared with Card2.Type in the AI code, matched in
            /// WoodeniKozIleGuncelle and KozBaloncuguOynat, and sent unchanged as the KozuGonder
            /// payload. Switch matching on strings is exact and case-sensitive, so any other
            /// spelling falls through every case.
            /// </summary>
            protected const string Maca = "maca";
            protected const string Karo = "karo";
            protected const string Kupa = "kupa";
            protected const string Sinek = "sinek";

            //OBJELERİ GİR
            public GameObject IhaleEkrani;
            /// <summary>
            /// Koz-choice panel. KozuSec hides it as soon as the local choice is broadcast.
            /// </summary>
            public GameObject KozEkrani;
            /// <summary>
            /// One bid bubble per seat. SagIhale, UstIhale, SolIhale and BenIhale swap the sprite
            /// and show the bubble, and IhaleBaloncuklariniKapat2 hides all four together.
            /// </summary>
            public GameObject IhaleBen, IhaleSag, IhaleSol, IhaleUst;
            /// <summary>
            /// One countdown object per seat. IhaleSirasiBaskasinda leaves at most one of the Sag,
            /// Ust and Sol clocks on, and ZamanlayiciAnimasyonlariniKapat turns all four off.
            /// </summary>
            public GameObject SaatBen, SaatSag, SaatSol, SaatUst;
            /// <summary>
            /// Both objects must carry an AudioSource. In this class the clock sound is only ever
            /// stopped, while the bubble sound plays on every SagIhale, UstIhale and SolIhale call.
            /// </summary>
            public GameObject SaatSesiObjesi, BaloncukSesiObjesi;


            public GameObject IhalePas;
            /// <summary>
            /// GirilenIhaleyiYasakla switches Ihale5 to Ihale12 off and Resetle switches them back
            /// on. IhalePas and IhaleCiz are changed by neither method.
            /// </summary>
            public GameObject Ihale5, Ihale6, Ihale7, Ihale8, Ihale9, Ihale10, Ihale11, Ihale12, IhaleCiz;

            //GİRİLEN İHALELER
            internal byte O1AlinanIhale = 0;
            /// <summary>
            /// Together with O1AlinanIhale, holds one counter per player number 1 to 4 (O1 for
            /// player 1 and so on). IhaleGuncelle raises a counter by one and Resetle sets all of
            /// them back to zero.
            /// </summary>
            internal byte O2AlinanIhale = 0;
            internal byte O3AlinanIhale = 0;
            internal byte O4AlinanIhale = 0;

            /// <summary>
            /// Player number, 1 to 4, that opens the bidding. IhaleBaslat compares it with the
            /// local player number, and Resetle advances it cyclically. Starting from 2, successive
            /// resets give 3, 4, 1, 2.
            /// </summary>
            internal byte IhaleyeBaslayacakOyuncu = 2;
            public GameObject Wooden;//WOODEN TO GETCOMPONENT<IMAGE>().sprite = WoodenBos/Maca/Karo/Kupa/Sinek
            public Sprite WoodenBos, WoodenKupa, WoodenMaca, WoodenKaro, WoodenSinek;

            //KOZ BALONLARI
            public GameObject KozBalonBen, KozBalonSag, KozBalonUst, KozBalonSol;

            // IHALELERI EKRANA YAZ
            public Text SagIhaleText, UstIhaleText, SolIhaleText, BenIhaleText;


            internal void IhaleBaslat()
            {
                // An equal number means this client opens the bidding. Any other number means this
                // client only shows the opener's clock and, on the master client, may bid for an
                // AI opener.
                if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == IhaleyeBaslayacakOyuncu)
                {
                    //IHALE YAPABİLECEK POZISYONDAYIM
                    IhaleEkrani.SetActive(true);
                    SaatBen.SetActive(true);
                    // Arms the auto-pass: if no bid is made within 16 seconds, ZamanDoldu sends a
                    // pass. Invoke finds the method by its string name, so renaming ZamanDoldu
                    // breaks this and the matching CancelInvoke calls without a compile error.
                    Invoke("ZamanDoldu", 16);
                }
                else
                {
                    //IHALE YAPABİLECEK POZISYONDA DEGİLİM AMA SAAT BEKLEYECEGİM
                    GetComponent<Rpc>().BaglantiHatasiKapat();
                    // The same Rpc call pair, BaglantiHatasiKapat followed by
                    // BaglantiHatasiInvokeBaslat, also runs in IhaleSirasiBaskasinda whenever the
                    // turn passes to another player.
                    GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
                    if (GetComponent<Main>().OyundaYapayZekaVar)
                    {
                        // Only the master client bids for an AI seat. This makes the bid go out
                        // once rather than once per connected client.
                        if (GetComponent<Main>().YzOyuncular.Contains(IhaleyeBaslayacakOyuncu) && PhotonNetwork.isMasterClient)
                        {
                            YzYerineIhaleSec(IhaleyeBaslayacakOyuncu);
                        }
                    }

                    // This branch has no Ben case because it runs only when the opener is not the
                    // local player, so SaatBen stays off.
                    var neredenNereye = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, IhaleyeBaslayacakOyuncu);
                    if (neredenNereye == Yerler.Sag)
                    {
                        //SAATIN AKTİF OLACAGI YER BURASI
                        SaatSag.SetActive(true);
                    }
                    else if (neredenNereye == Yerler.Ust)
                    {
                        //SAATIN AKTİF OLACAGI YER BURASI
                        SaatUst.SetActive(true);
                    }
                    else if (neredenNereye == Yerler.Sol)
                    {
                        //SAATIN AKTİF OLACAGI YER BURASI
                        SaatSol.SetActive(true);
                    }
                }
            }

            /// <summary>
            /// IHALE GIRILERINI YAP
            /// </summary>
            /// <param name="ihale">Girilen İhale Numarasını Yaz!</param>
            public void IhaleyeGir(byte ihale)
            {
                // Cancels the pending 16-second timeout first. Without this, a bid made in time
                // could still be followed by an automatic pass.
                CancelInvoke("ZamanDoldu");
                //0 ise pas, 5-12 ihalesi, 13 ise çiz

                IhaleEkrani.SetActive(false);
                SaatBen.SetActive(false);
                SaatSesiObjesi.GetComponent<AudioSource>().Stop();
                // Draws the local bubble at once, without waiting for the network round trip.
                BenIhale(ihale);

                // The payload is the bid byte and the local player number. Because the target is
                // PhotonTargets.All, the IhaleGonder RPC also runs on this client.
                photonView.RPC("IhaleGonder", PhotonTargets.All, ihale, GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            }

            /// <summary>
            /// SURE DOLDU YAP AMA PAS OYNA
            /// </summary>
            void ZamanDoldu()
            {
                // Timeout path. It shows a pass bubble, then sends bid 0 through IhaleyeGir, which
                // also cancels any other queued ZamanDoldu, hides the panel and redraws the pass
                // bubble.
                BenIhale(0);
                IhaleyeGir(0);
            }

            /// <summary>
            /// IHALE SAATIMIZ GELDIGINDE CALISTIR
            /// </summary>
            internal void IhaleSirasiBende()
            {
                // Arms the same 16-second auto-pass that IhaleBaslat uses. It then hides the other
                // seats' clocks and their sound, and shows the bid panel and the local clock.
                Invoke("ZamanDoldu", 16);
                SaatSag.SetActive(false);
                SaatUst.SetActive(false);
                SaatSol.SetActive(false);
                SaatSesiObjesi.GetComponent<AudioSource>().Stop();
                IhaleEkrani.SetActive(true);
                SaatBen.SetActive(true);
            }

            /// <summary>
            /// IHALE SIRASI BASKA OYUNCUDAYKEN CALISIR, SAATI O OYUNCUDA GOSTER
            /// </summary>
            /// <param name="no">SIRASI GELEN OYUNCUNUN NUMARASI</param>
            internal void IhaleSirasiBaskasinda(byte no)
            {
                // Runs the same Rpc pair as the non-opener branch of IhaleBaslat, once for each
                // turn that moves to another player.
                GetComponent<Rpc>().BaglantiHatasiKapat();
                GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
                // Stops the clock sound before switching clocks.
                SaatSesiObjesi.GetComponent<AudioSource>().Stop();
                byte yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, no);
                // Leaves exactly one of the three other-seat clocks on. SaatBen is not touched
                // here.
                if (yer == Yerler.Sag)
                {
                    SaatSag.SetActive(true);
                    SaatSol.SetActive(false);
                    SaatUst.SetActive(false);
                }
                else if (yer == Yerler.Ust)
                {
                    SaatUst.SetActive(true);
                    SaatSag.SetActive(false);
                    SaatSol.SetActive(false);
                }
                else if (yer == Yerler.Sol)
                {
                    SaatSol.SetActive(true);
                    SaatSag.SetActive(false);
                    SaatUst.SetActive(false);
                }

                if (GetComponent<Main>().OyundaYapayZekaVar)
                {
                    // Only the master client bids for an AI seat whose turn has come. The delay
                    // and the duplicate guard live in YzYerineIhaleGonder.
                    if (PhotonNetwork.isMasterClient)
                    {
                        if (GetComponent<Main>().YzOyuncular.Contains(no))
                        {
                            YzYerineIhaleSec(no);
                        }
                    }
                }
            }

            /// <summary>
            /// GİRİLEN İHALEYİ YASAKLA
            /// </summary>
            /// <param name="no">GİRİLEN İHALENİN NUMARASI</param>
            internal void GirilenIhaleyiYasakla(byte no)
            {
                // Greys out (RGB 176) every bid button from 5 up to no, inclusive, and disables
                // its BoxCollider2D, so only higher values stay available. For example, no = 8
                // turns off 5, 6, 7 and 8 and leaves 9 to 12 as they were. A value of 0, 13 or
                // anything outside 5 to 12 matches no case and changes nothing.
                switch (no)
                {
                    case 5:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 6:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 7:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale7.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale7.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 8:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale7.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale7.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale8.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale8.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 9:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale7.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale7.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale8.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale8.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale9.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale9.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 10:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale7.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale7.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale8.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale8.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale9.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale9.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale10.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale10.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 11:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale7.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale7.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale8.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale8.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale9.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale9.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale10.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale10.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale11.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale11.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                    case 12:
                        Ihale5.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale5.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale6.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale6.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale7.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale7.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale8.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale8.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale9.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale9.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale10.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale10.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale11.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale11.GetComponent<BoxCollider2D>().enabled = false;
                        Ihale12.GetComponent<Image>().color = new Color32(176, 176, 176, 255);
                        Ihale12.GetComponent<BoxCollider2D>().enabled = false;
                        break;
                }
            }

            internal void IhaleleriEkranaYazdir(byte kazanan, byte ihale)
            {
                // Writes the round's targets as taken/needed: the winner's seat gets 0/ihale and
                // the other three get 0/1. For example, a bid of 8 won by the Sag seat gives Sag
                // 0/8 and Ben, Sol and Ust 0/1. IhaleGuncelle later parses these texts, so both
                // parts must stay plain numbers around one slash.
                if (kazanan == GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
                {
                    //BENIM
                    BenIhaleText.text = "0/" + ihale;
                    SagIhaleText.text = "0/1";
                    SolIhaleText.text = "0/1";
                    UstIhaleText.text = "0/1";
                }
                else
                {
                    // If Neremde returns a value that matches none of these cases, all four texts
                    // keep what they held before.
                    switch (Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, kazanan))
                    {
                        case Yerler.Sag:
                            //SAG
                            BenIhaleText.text = "0/1";
                            SagIhaleText.text = "0/" + ihale;
                            SolIhaleText.text = "0/1";
                            UstIhaleText.text = "0/1";
                            break;
                        case Yerler.Ust:
                            //UST
                            BenIhaleText.text = "0/1";
                            SagIhaleText.text = "0/1";
                            SolIhaleText.text = "0/1";
                            UstIhaleText.text = "0/" + ihale;
                            break;
                        case Yerler.Sol:
                            //SOL
                            BenIhaleText.text = "0/1";
                            SagIhaleText.text = "0/1";
                            SolIhaleText.text = "0/" + ihale;
                            UstIhaleText.text = "0/1";
                            break;
                    }
                }
            }

            internal void IhaleGuncelle(byte kazananOyuncu)
            {
                //ALDIGI IHALE ARTIR
                switch (kazananOyuncu)
                {
                    // Only player numbers 1 to 4 raise a counter. Any other number skips this step
                    // but still goes on to the seat lookup below.
                    case 1:
                        O1AlinanIhale++;
                        break;
                    case 2:
                        O2AlinanIhale++;
                        break;
                    case 3:
                        O3AlinanIhale++;
                        break;
                    case 4:
                        O4AlinanIhale++;
                        break;
                }

                // Maps the winner to a seat and raises that seat's text. This mapping includes a
                // Ben branch instead of comparing player numbers directly.
                var neredenNereye = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, kazananOyuncu);

                if (neredenNereye == Yerler.Sag)
                {
                    //SAGDA OTURANIN KAZANDIGIDIR' BURADA PUANINI ARTIR SAGDA
                    var parcalar = SagIhaleText.text.Split('/');
                    // Splits taken/needed, adds one to taken and writes it back with needed
                    // unchanged, so 2/8 becomes 3/8. Convert.ToByte throws FormatException for
                    // text that is not a number and OverflowException above 255. Resetle and
                    // IhaleleriEkranaYazdir only ever write the two-number form.
                    byte alinan = Convert.ToByte(parcalar[0]);
                    var gereken = Convert.ToByte(parcalar[1]);
                    alinan++;
                    SagIhaleText.text = alinan + "/" + gereken;
                }
                else if (neredenNereye == Yerler.Ust)
                {
                    //UST OTURANIN KAZANDIGIDIR' BURADA PUANINI ARTIR USTE
                    var parcalar = UstIhaleText.text.Split('/');
                    // Same parse-and-increment step, applied to the Ust text.
                    byte alinan = Convert.ToByte(parcalar[0]);
                    var gereken = Convert.ToByte(parcalar[1]);
                    alinan++;
                    UstIhaleText.text = alinan + "/" + gereken;
                }
                else if (neredenNereye == Yerler.Sol)
                {
                    //SOLDA OTURANIN KAZANDIGIDIR' BURADA PUANINI ARTIR SOLDA
                    var parcalar = SolIhaleText.text.Split('/');
                    // Same parse-and-increment step, applied to the Sol text.
                    byte alinan = Convert.ToByte(parcalar[0]);
                    var gereken = Convert.ToByte(parcalar[1]);
                    alinan++;
                    SolIhaleText.text = alinan + "/" + gereken;
                }
                else if (neredenNereye == Yerler.Ben)
                {
                    //BENIM' BURADA PUANINI ARTIR BENDE
                    var parcalar = BenIhaleText.text.Split('/');
                    // Same parse-and-increment step, applied to the local player's text.
                    byte alinan = Convert.ToByte(parcalar[0]);
                    var gereken = Convert.ToByte(parcalar[1]);
                    alinan++;
                    BenIhaleText.text = alinan + "/" + gereken;
                }
            }

            /// <summary>
            /// KOZU SEC
            /// </summary>
            /// <param name="koz">Kozun Tipi</param>
            public void KozuSec(string koz)
            {
                // Hides the koz panel and broadcasts the suit string with the local player number.
                // The Wooden sprite and the koz bubbles change only through WoodeniKozIleGuncelle
                // and KozBaloncuguOynat, not in this method.
                KozEkrani.SetActive(false);
                photonView.RPC("KozuGonder", PhotonTargets.All, koz, GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            }

            /// <summary>
            /// WOODEN GORSELINI SECILEN KOZA GORE GUNCELLE
            /// </summary>
            internal void WoodeniKozIleGuncelle(string koz)
            {
                // A string matching none of the four suit constants leaves the current sprite in
                // place. WoodenBos is never assigned by this method.
                switch (koz)
                {
                    case Maca:
                        Wooden.GetComponent<Image>().sprite = WoodenMaca;
                        break;
                    case Karo:
                        Wooden.GetComponent<Image>().sprite = WoodenKaro;
                        break;
                    case Sinek:
                        Wooden.GetComponent<Image>().sprite = WoodenSinek;
                        break;
                    case Kupa:
                        Wooden.GetComponent<Image>().sprite = WoodenKupa;
                        break;
                }
            }

            /// <summary>
            /// KOZ BALONCUĞU OYNAT
            /// </summary>
            /// <param name="koz">KOZ TIPI</param>
            /// <param name="kim">NEREDEN</param>
            internal void KozBaloncuguOynat(string koz, byte kim)
            {
                // kim is compared against the Yerler seat constants, not against player numbers 1
                // to 4. The method sets the bubble's first child Text to the suit message and
                // shows that seat's bubble; an unknown suit or seat does nothing.
                switch (koz)
                {
                    case Maca:
                        switch (kim)
                        {
                            case Yerler.Ben:
                                // Child 0 of each koz bubble must carry a Text component, or this
                                // line throws NullReferenceException.
                                KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
                                KozBalonBen.SetActive(true);
                                break;
                            case Yerler.Sag:
                                KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
                                KozBalonSag.SetActive(true);
                                break;
                            case Yerler.Ust:
                                KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
                                KozBalonUst.SetActive(true);
                                break;
                            case Yerler.Sol:
                                KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
                                KozBalonSol.SetActive(true);
                                break;
                        }
                        break;
                    case Karo:
                        switch (kim)
                        {
                            case Yerler.Ben:
                                KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
                                KozBalonBen.SetActive(true);
                                break;
                            case Yerler.Sag:
                                KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
                                KozBalonSag.SetActive(true);
                                break;
                            case Yerler.Ust:
                                KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
                                KozBalonUst.SetActive(true);
                                break;
                            case Yerler.Sol:
                                KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
                                KozBalonSol.SetActive(true);
                                break;
                        }
                        break;
                    case Sinek:
                        switch (kim)
                        {
                            case Yerler.Ben:
                                KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
                                KozBalonBen.SetActive(true);
                                break;
                            case Yerler.Sag:
                                KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
                                KozBalonSag.SetActive(true);
                                break;
                            case Yerler.Ust:
                                KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
                                KozBalonUst.SetActive(true);
                                break;
                            case Yerler.Sol:
                                KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
                                KozBalonSol.SetActive(true);
                                break;
                        }
                        break;
                    case Kupa:
                        switch (kim)
                        {
                            case Yerler.Ben:
                                KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
                                KozBalonBen.SetActive(true);
                                break;
                            case Yerler.Sag:
                                KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
                                KozBalonSag.SetActive(true);
                                break;
                            case Yerler.Ust:
                                KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
                                KozBalonUst.SetActive(true);
                                break;
                            case Yerler.Sol:
                                KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
                                KozBalonSol.SetActive(true);
                                break;
                        }
                        break;
                }

            }

            internal void ZamanlayiciAnimasyonlariniKapat()
            {
                // Turns off every clock, stops the clock sound and cancels any queued ZamanDoldu,
                // so no auto-pass fires after this call.
                SaatSag.SetActive(false);
                SaatSol.SetActive(false);
                SaatUst.SetActive(false);
                SaatBen.SetActive(false);
                SaatSesiObjesi.GetComponent<AudioSource>().Stop();
                CancelInvoke("ZamanDoldu");
            }

            internal void IhaleBaloncuklariniKapat()
            {
                // Keeps the bubbles on screen for 2 more seconds. The delayed call finds
                // IhaleBaloncuklariniKapat2 by its string name, so that method must keep its name.
                Invoke("IhaleBaloncuklariniKapat2", 2);
            }

            internal void IhaleBaloncuklariniKapat2()
            {
                IhaleBen.SetActive(false);
                IhaleSag.SetActive(false);
                IhaleSol.SetActive(false);
                IhaleUst.SetActive(false);
            }

            internal void SagIhale(byte no)
            {
                // Looks up sprites on the IhaleSpritelari component: 0 shows SagPas, 5 to 12 show
                // Sag5 to Sag12, and 13 shows SagCiz. Any other value leaves the bubble's sprite
                // and visibility as they were.
                IhaleSpritelari spritelerim = GetComponent<IhaleSpritelari>();
                switch (no)
                {
                    case 0:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.SagPas;
                        IhaleSag.SetActive(true);
                        break;
                    case 5:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag5;
                        IhaleSag.SetActive(true);
                        break;
                    case 6:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag6;
                        IhaleSag.SetActive(true);
                        break;
                    case 7:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag7;
                        IhaleSag.SetActive(true);
                        break;
                    case 8:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag8;
                        IhaleSag.SetActive(true);
                        break;
                    case 9:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag9;
                        IhaleSag.SetActive(true);
                        break;
                    case 10:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag10;
                        IhaleSag.SetActive(true);
                        break;
                    case 11:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag11;
                        IhaleSag.SetActive(true);
                        break;
                    case 12:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.Sag12;
                        IhaleSag.SetActive(true);
                        break;
                    case 13:
                        IhaleSag.GetComponent<Image>().sprite = spritelerim.SagCiz;
                        IhaleSag.SetActive(true);
                        break;
                }
                // Plays on every call, whether or not a case matched.
                BaloncukSesiObjesi.GetComponent<AudioSource>().Play();
            }
            internal void UstIhale(byte no)
            {
                // Same mapping as SagIhale, applied to the Ust bubble and the Ust sprites; it also
                // plays the bubble sound every time.
                IhaleSpritelari spritelerim = GetComponent<IhaleSpritelari>();
                switch (no)
                {
                    case 0:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.UstPas;
                        IhaleUst.SetActive(true);
                        break;
                    case 5:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust5;
                        IhaleUst.SetActive(true);
                        break;
                    case 6:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust6;
                        IhaleUst.SetActive(true);
                        break;
                    case 7:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust7;
                        IhaleUst.SetActive(true);
                        break;
                    case 8:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust8;
                        IhaleUst.SetActive(true);
                        break;
                    case 9:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust9;
                        IhaleUst.SetActive(true);
                        break;
                    case 10:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust10;
                        IhaleUst.SetActive(true);
                        break;
                    case 11:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust11;
                        IhaleUst.SetActive(true);
                        break;
                    case 12:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.Ust12;
                        IhaleUst.SetActive(true);
                        break;
                    case 13:
                        IhaleUst.GetComponent<Image>().sprite = spritelerim.UstCiz;
                        IhaleUst.SetActive(true);
                        break;
                }
                BaloncukSesiObjesi.GetComponent<AudioSource>().Play();
            }
            internal void SolIhale(byte no)
            {
                // Same mapping as SagIhale, applied to the Sol bubble and the Sol sprites; it also
                // plays the bubble sound every time.
                IhaleSpritelari spritelerim = GetComponent<IhaleSpritelari>();
                switch (no)
                {
                    case 0:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.SolPas;
                        IhaleSol.SetActive(true);
                        break;
                    case 5:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol5;
                        IhaleSol.SetActive(true);
                        break;
                    case 6:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol6;
                        IhaleSol.SetActive(true);
                        break;
                    case 7:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol7;
                        IhaleSol.SetActive(true);
                        break;
                    case 8:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol8;
                        IhaleSol.SetActive(true);
                        break;
                    case 9:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol9;
                        IhaleSol.SetActive(true);
                        break;
                    case 10:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol10;
                        IhaleSol.SetActive(true);
                        break;
                    case 11:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol11;
                        IhaleSol.SetActive(true);
                        break;
                    case 12:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.Sol12;
                        IhaleSol.SetActive(true);
                        break;
                    case 13:
                        IhaleSol.GetComponent<Image>().sprite = spritelerim.SolCiz;
                        IhaleSol.SetActive(true);
                        break;
                }
                BaloncukSesiObjesi.GetComponent<AudioSource>().Play();
            }

            void BenIhale(byte no)
            {
                // Same mapping for the local bubble, but this method is private and plays no
                // bubble sound.
                IhaleSpritelari spritelerim = GetComponent<IhaleSpritelari>();
                switch (no)
                {
                    case 0:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.BenPas;
                        IhaleBen.SetActive(true);
                        break;
                    case 5:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben5;
                        IhaleBen.SetActive(true);
                        break;
                    case 6:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben6;
                        IhaleBen.SetActive(true);
                        break;
                    case 7:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben7;
                        IhaleBen.SetActive(true);
                        break;
                    case 8:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben8;
                        IhaleBen.SetActive(true);
                        break;
                    case 9:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben9;
                        IhaleBen.SetActive(true);
                        break;
                    case 10:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben10;
                        IhaleBen.SetActive(true);
                        break;
                    case 11:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben11;
                        IhaleBen.SetActive(true);
                        break;
                    case 12:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.Ben12;
                        IhaleBen.SetActive(true);
                        break;
                    case 13:
                        IhaleBen.GetComponent<Image>().sprite = spritelerim.BenCiz;
                        IhaleBen.SetActive(true);
                        break;
                }
            }

            /// <summary>
            /// YZ IHALE SEC IHALE ICI KARTLARI SAYIP IHALEYI GETİRİR IHALENIN BASINA GİR
            /// </summary>
            /// <param name="kim">Kim</param>
            internal void YzYerineIhaleSec(byte kim)
            {
                // Takes the hand list of AI player kim from Main. For kim outside 1 to 4 the new
                // empty list stays in place, every count stays 0, and the rules below send a pass.
                List<KullaniciTanimliScriptler.Card2> yzkartlari = new List<KullaniciTanimliScriptler.Card2>();
                switch (kim)
                {
                    case 1:
                        yzkartlari = GetComponent<Main>().Yz1Kartlari;
                        break;
                    case 2:
                        yzkartlari = GetComponent<Main>().Yz2Kartlari;
                        break;
                    case 3:
                        yzkartlari = GetComponent<Main>().Yz3Kartlari;
                        break;
                    case 4:
                        yzkartlari = GetComponent<Main>().Yz4Kartlari;
                        break;
                }

                // Counts the cards whose No is above 11, and the cards in each suit. A Type
                // matching no suit constant adds only to the No count.
                byte kacBuyukKart = 0;
                byte kacMaca = 0;
                byte kacKupa = 0;
                byte kacSinek = 0;
                byte kacKaro = 0;
                for (int i = 0; i < yzkartlari.Count; i++)
                {
                    var card = yzkartlari[i];
                    if (card.No > 11)
                    {
                        kacBuyukKart++;
                    }
                    switch (card.Type)
                    {
                        case Maca:
                            kacMaca++;
                            break;
                        case Sinek:
                            kacSinek++;
                            break;
                        case Karo:
                            kacKaro++;
                            break;
                        case Kupa:
                            kacKupa++;
                            break;
                    }
                }
                // With 4 or more cards above 11 and a suit of 5 or more cards, the AI bids that
                // suit's length if the suit holds 2 or more cards above 11 or has 6 or more cards;
                // otherwise it passes. Examples: 5 high cards with 6 Maca, 1 of them high, bid 6;
                // 5 high cards with 5 Maca, 1 of them high, pass.
                if (kacBuyukKart > 3)
                {
                    // The byte counts widen to the int overload of Mathf.Max, so max is an int
                    // that goes straight to the coroutine.
                    var max = Mathf.Max(Mathf.Max(Mathf.Max(kacMaca, kacKupa), kacKaro), kacSinek);
                    if (max > 4)
                    {
                        byte uzunRenkteBuyukKart = 0;

                        // When suits tie for length, the first match in the order Maca, Karo,
                        // Sinek, Kupa decides which suit's high cards are counted.
                        if (max == kacMaca)
                        {
                            for (int i = 0; i < yzkartlari.Count; i++)
                            {
                                var card = yzkartlari[i];
                                if (card.Type == Maca)
                                {
                                    if (card.No > 11)
                                    {
                                        uzunRenkteBuyukKart++;
                                    }
                                }
                            }
                        }
                        else if (max == kacKaro)
                        {
                            for (int i = 0; i < yzkartlari.Count; i++)
                            {
                                var card = yzkartlari[i];
                                if (card.Type == Karo)
                                {
                                    if (card.No > 11)
                                    {
                                        uzunRenkteBuyukKart++;
                                    }
                                }
                            }
                        }
                        else if (max == kacSinek)
                        {
                            for (int i = 0; i < yzkartlari.Count; i++)
                            {
                                var card = yzkartlari[i];
                                if (card.Type == Sinek)
                                {
                                    if (card.No > 11)
                                    {
                                        uzunRenkteBuyukKart++;
                                    }
                                }
                            }
                        }
                        else if (max == kacKupa)
                        {
                            for (int i = 0; i < yzkartlari.Count; i++)
                            {
                                var card = yzkartlari[i];
                                if (card.Type == Kupa)
                                {
                                    if (card.No > 11)
                                    {
                                        uzunRenkteBuyukKart++;
                                    }
                                }
                            }
                        }

                        if (uzunRenkteBuyukKart > 1)
                        {
                            StartCoroutine(YzYerineIhaleGonder(max, kim));
                        }
                        else
                        {
                            if (max > 5)
                            {
                                StartCoroutine(YzYerineIhaleGonder(max, kim));
                            }
                            else
                            {
                                StartCoroutine(YzYerineIhaleGonder(0, kim));
                            }
                        }

                    }
                    else
                    {
                        StartCoroutine(YzYerineIhaleGonder(0, kim));
                    }

                }
                else
                {
                    // With 3 or fewer cards above 11, the AI bids length minus 2 only for a suit
                    // of 7 or more, else it passes. For example, 8 Kupa gives a bid of 6, 7 gives
                    // 5, and 6 gives a pass.
                    var max = Mathf.Max(Mathf.Max(Mathf.Max(kacMaca, kacKupa), kacKaro), kacSinek);
                    if (max > 6)
                    {
                        StartCoroutine(YzYerineIhaleGonder(max - 2, kim));
                    }
                    else
                    {
                        StartCoroutine(YzYerineIhaleGonder(0, kim));
                    }
                }
            }

            /// <summary>
            /// YZ ICIN EN COK KARTI OLAN KOZU SEC
            /// </summary>
            /// <param name="kim">KIM</param>
            internal void YzYerineKozSec(byte kim)
            {
                // Picks the longest suit. Ties go to the first match in the order Maca, Kupa,
                // Sinek, Karo, which differs from the tie order in YzYerineIhaleSec. The final
                // else makes sure a suit is always chosen.
                string secilenKoz = "";

                // For kim outside 1 to 4 the list stays empty and all counts are 0. Then max
                // equals kacMaca, so Maca is chosen.
                List<KullaniciTanimliScriptler.Card2> yzkartlari = new List<KullaniciTanimliScriptler.Card2>();
                switch (kim)
                {
                    case 1:
                        yzkartlari = GetComponent<Main>().Yz1Kartlari;
                        break;
                    case 2:
                        yzkartlari = GetComponent<Main>().Yz2Kartlari;
                        break;
                    case 3:
                        yzkartlari = GetComponent<Main>().Yz3Kartlari;
                        break;
                    case 4:
                        yzkartlari = GetComponent<Main>().Yz4Kartlari;
                        break;
                }

                byte kacMaca = 0;
                byte kacKupa = 0;
                byte kacSinek = 0;
                byte kacKaro = 0;
                for (int i = 0; i < yzkartlari.Count; i++)
                {
                    var card = yzkartlari[i];
                    switch (card.Type)
                    {
                        case Maca:
                            kacMaca++;
                            break;
                        case Sinek:
                            kacSinek++;
                            break;
                        case Karo:
                            kacKaro++;
                            break;
                        case Kupa:
                            kacKupa++;
                            break;
                    }
                }
                var max = Mathf.Max(Mathf.Max(Mathf.Max(kacMaca, kacKupa), kacKaro), kacSinek);
                if (max == kacMaca)
                {
                    secilenKoz = Maca;
                }
                else if (max == kacKupa)
                {
                    secilenKoz = Kupa;
                }
                else if (max == kacSinek)
                {
                    secilenKoz = Sinek;
                }
                else
                {
                    secilenKoz = Karo;
                }
                // Sends the choice through the same delayed, once-per-player coroutine pattern
                // that bids use.
                StartCoroutine(YzYerineKozGonder(kim, secilenKoz));

            }

            IEnumerator YzYerineIhaleGonder(int ihale, byte kim)
            {
                // Skips the send when kim already equals Rpc.SonOynayanOyuncu. The field is set
                // before the delay, so a second call for the same AI during the wait exits at once
                // and only one bid goes out. This AI cannot send again until SonOynayanOyuncu
                // holds another value.
                if (kim == GetComponent<Rpc>().SonOynayanOyuncu)
                {
                    yield break;
                }
                else
                {
                    GetComponent<Rpc>().SonOynayanOyuncu = kim;
                    // Random.Range with int arguments excludes the upper bound, so the wait is 1
                    // or 2 whole seconds.
                    var saniye = UnityEngine.Random.Range(1, 3);
                    yield return new WaitForSeconds(saniye);
                    // Casts the int bid to byte to match the payload IhaleyeGir sends; 0 means
                    // pass there too. The AI number is sent in place of the local player number.
                    photonView.RPC("IhaleGonder", PhotonTargets.All, (byte)ihale, kim);
                }
            }

            IEnumerator YzYerineKozGonder(byte kim, string koz)
            {
                // Same duplicate guard as YzYerineIhaleGonder, sharing the same SonOynayanOyuncu
                // field.
                if (GetComponent<Rpc>().SonOynayanOyuncu == kim)
                {
                    yield break;
                }
                else
                {
                    GetComponent<Rpc>().SonOynayanOyuncu = kim;
                    var saniye = UnityEngine.Random.Range(1, 3);
                    yield return new WaitForSeconds(saniye);
                    // Sends the same KozuGonder payload as KozuSec, with the AI number in place of
                    // the local player number.
                    photonView.RPC("KozuGonder", PhotonTargets.All, koz, kim);
                }
            }

            /// <summary>
            /// YENİ BİR TUR ICIN RESETLE
            /// </summary>
            internal void Resetle()
            {
                // Sets all four counters back to zero for the next round.
                O1AlinanIhale = 0;
                O2AlinanIhale = 0;
                O3AlinanIhale = 0;
                O4AlinanIhale = 0;

                // Writing 0/0 keeps IhaleGuncelle able to parse two numbers until
                // IhaleleriEkranaYazdir writes the real targets.
                SagIhaleText.text = "0/0";
                UstIhaleText.text = "0/0";
                SolIhaleText.text = "0/0";
                BenIhaleText.text = "0/0";

                // Moves the opener on: 4 wraps to 1 and any other value goes up by one, so 2
                // becomes 3.
                if (IhaleyeBaslayacakOyuncu == 4)
                {
                    IhaleyeBaslayacakOyuncu = 1;
                }
                else
                {
                    IhaleyeBaslayacakOyuncu++;
                }

                // Undoes GirilenIhaleyiYasakla: buttons 5 to 12 get a full white tint and their
                // colliders are enabled again.
                Ihale5.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale5.GetComponent<BoxCollider2D>().enabled = true;
                Ihale6.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale6.GetComponent<BoxCollider2D>().enabled = true;
                Ihale7.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale7.GetComponent<BoxCollider2D>().enabled = true;
                Ihale8.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale8.GetComponent<BoxCollider2D>().enabled = true;
                Ihale9.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale9.GetComponent<BoxCollider2D>().enabled = true;
                Ihale10.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale10.GetComponent<BoxCollider2D>().enabled = true;
                Ihale11.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale11.GetComponent<BoxCollider2D>().enabled = true;
                Ihale12.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                Ihale12.GetComponent<BoxCollider2D>().enabled = true;
            }
        }
    }
}
