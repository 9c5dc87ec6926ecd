/*
 * Seats the players of the room at the table of the single or the partner game. Seats 1 to 4 go
 * to the room's players in the order of their Photon actor numbers (in the partner game seats 1,
 * 3, 2, 4, so that the first two, a party, are partners), read from the custom
 * properties the menu set (ad, fuid, cip, xp, tOyun, kazOyun, batOyun); every seat left empty gets
 * a computer player (IsYapayZeka, Fuid "0", OyuncuId 0, which no actor has), played by the master.
 * Main learns the computer seats, the mode's Rpc the number of humans, and ProfilResimleri the four
 * players for the seat pictures and profiles; the master then tells the table that the computer
 * seats are ready for the deal. MasadanSil and OyuncuMasadanKalkti give a leaver's seat to the
 * computer.
 */
using System;
using System.Linq;
using KullaniciTanimliScriptler;
using OyunEkraniScriptleri.Tekli;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace OyunEkraniScriptleri
{
    public class OyuncuProfilleri : MonoBehaviour
    {
        public byte BenKacinciOyuncuyum;
        public string BenimFuid;
        public GamePlayer Oyuncu1, Oyuncu2, Oyuncu3, Oyuncu4;
        public GameObject BilgiMesaji;

        void Start()
        {
            PhotonPlayer[] oyuncular = PhotonNetwork.playerList.OrderBy(o => o.ID).ToArray();
            bool tekli = SceneManager.GetActiveScene().name == "GSingle";
            byte yzSayisi = 0;
            for (byte koltuk = 1; koltuk <= 4; koltuk++)
            {
                GamePlayer oyuncu;
                int sira = tekli ? koltuk - 1 : new[] { 0, 2, 1, 3 }[koltuk - 1];
                if (sira < oyuncular.Length)
                {
                    PhotonPlayer p = oyuncular[sira];
                    oyuncu = new GamePlayer((byte)p.ID, p.CustomProperties["fuid"].ToString(), p.CustomProperties["ad"].ToString(),
                        Convert.ToInt32(p.CustomProperties["cip"]), Convert.ToInt32(p.CustomProperties["xp"]),
                        Convert.ToInt32(p.CustomProperties["tOyun"]), Convert.ToInt32(p.CustomProperties["kazOyun"]),
                        Convert.ToInt32(p.CustomProperties["batOyun"]), p.ID == PhotonNetwork.player.ID);
                    oyuncu.IsMisafir = oyuncu.Fuid == "0";
                    if (oyuncu.IsMe)
                    {
                        BenKacinciOyuncuyum = koltuk;
                        BenimFuid = oyuncu.Fuid;
                    }
                }
                else
                {
                    yzSayisi++;
                    oyuncu = new GamePlayer { Fuid = "0", AdSoyad = "Bilgisayar " + yzSayisi, IsYapayZeka = true };
                    GetComponent<Main>().YzOyuncular.Add(koltuk);
                }
                switch (koltuk)
                {
                    case 1: Oyuncu1 = oyuncu; break;
                    case 2: Oyuncu2 = oyuncu; break;
                    case 3: Oyuncu3 = oyuncu; break;
                    default: Oyuncu4 = oyuncu; break;
                }
            }
            GetComponent<Main>().OyundaYapayZekaVar = yzSayisi > 0;
            if (tekli)
                GetComponent<Rpc>().GercekOyuncuSayisi = oyuncular.Length;
            else
                GetComponent<Esli.Rpc>().GercekOyuncuSayisi = oyuncular.Length;

            ProfilResimleri profilResimleri = GetComponent<ProfilResimleri>();
            profilResimleri.Oyuncu1 = Oyuncu1;
            profilResimleri.Oyuncu2 = Oyuncu2;
            profilResimleri.Oyuncu3 = Oyuncu3;
            profilResimleri.Oyuncu4 = Oyuncu4;
            profilResimleri.FotograflariAlmayaBasla();

            GetComponent<Main>().YzIcinHazirGonder();
        }

        /// <summary>
        /// Masadan ayrılan oyuncunun koltuğu bilgisayara geçer: koltukta bilgisayarın resmi görünür.
        /// </summary>
        public void MasadanSil(byte oyuncuNo, string ad)
        {
            GamePlayer oyuncu = oyuncuNo == 1 ? Oyuncu1 : oyuncuNo == 2 ? Oyuncu2 : oyuncuNo == 3 ? Oyuncu3 : Oyuncu4;
            oyuncu.IsYapayZeka = true;
            ProfilResimleri resimler = GetComponent<ProfilResimleri>();
            byte yer = Yerler.Neremde(BenKacinciOyuncuyum, oyuncuNo);
            GameObject koltuk = yer == Yerler.Sag ? resimler.OyuncuSag : yer == Yerler.Ust ? resimler.OyuncuUst : resimler.OyuncuSol;
            koltuk.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = resimler.MisafirResmi;
            BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = ad + " masadan ayrıldı.";
            BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
        }

        /// <summary>
        /// Oyun sonunda masadan kalkan oyuncunun koltuğu yeni oyunda bilgisayarın olur.
        /// </summary>
        public void OyuncuMasadanKalkti(int photonPlayerId, string ad)
        {
            byte oyuncuNo;
            if (photonPlayerId == Oyuncu1.OyuncuId) oyuncuNo = 1;
            else if (photonPlayerId == Oyuncu2.OyuncuId) oyuncuNo = 2;
            else if (photonPlayerId == Oyuncu3.OyuncuId) oyuncuNo = 3;
            else oyuncuNo = 4;

            if (!GetComponent<Main>().YzOyuncular.Contains(oyuncuNo))
                GetComponent<Main>().YzOyuncular.Add(oyuncuNo);
            MasadanSil(oyuncuNo, ad);
        }
    }
}
