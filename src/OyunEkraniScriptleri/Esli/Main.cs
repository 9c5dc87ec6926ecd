/*
 * The partner game's Main: the single game's Main (the deal, my hand, the entry fee, every seat's
 * dealt cards for the computer, the next game) with what partners add. Biz holds my team's two
 * seats and EsiminNumarasi my partner's seat. When the bidding ends, the partner of its winner (the
 * açan, AcaninNumarasi) lays the hand open: if that partner is mine, its cards are mine to play
 * (EsiminKartlari, marked KartEsiminMi); otherwise they are only shown (AcaninKartlari).
 */
using System.Collections.Generic;
using System.Linq;
using KullaniciTanimliScriptler;
using OyunEkraniScriptleri.Boosterlar;
using UnityEngine;

namespace OyunEkraniScriptleri.Esli
{
    public class Main : Tekli.Main
    {
        internal List<byte> Biz = new List<byte>();
        internal byte EsiminNumarasi;
        internal byte AcaninNumarasi;
        internal List<GameObject> EsiminKartlari = new List<GameObject>();
        internal List<GameObject> AcaninKartlari = new List<GameObject>();

        // Açanın 13 kartının yerleri: eşiminkiler benim 13 kartlık sıramın x'lerinde; rakibinkiler
        // yanındaki iki sütunda, KartPozisyonlari'nın 12 kartlık dizilişi iç sütunda bir kart uzamış.
        private static readonly float[] EsimSirasiX = { -572, -475, -378, -281, -184, -87, 10, 107, 204, 301, 398, 495, 591 };
        private static readonly float[] DisSutunY = { 417, 320, 223, 126, 29, -68, -165 };
        private static readonly float[] IcSutunY = { 300, 203, 106, 11, -88, -185 };

        /// <summary>
        /// Açanın kartlarını dağıtılan elinden oluşturur: eşimse benim oynayacağım kartlar olur,
        /// rakipse yalnızca gösterilir.
        /// </summary>
        internal void AcaninKartlariniHazirla()
        {
            bool esimAciyor = AcaninNumarasi == EsiminNumarasi;
            foreach (Card2 kart in YzKartlari(AcaninNumarasi))
            {
                GameObject kartObjesi = KartObjesiOlustur(kart.Type + kart.No);
                if (esimAciyor)
                {
                    kartObjesi.GetComponent<KartTiklama>().KartEsiminMi = true;
                    EsiminKartlari.Add(kartObjesi);
                }
                else
                {
                    kartObjesi.GetComponent<BoxCollider2D>().enabled = false;
                    AcaninKartlari.Add(kartObjesi);
                }
            }

            // KartPozisyonlari'nın sırası: maça, kupa, sinek, karo; her renk büyükten küçüğe.
            const string renkler = Maca + Kupa + Sinek + Karo;
            List<GameObject> sirali = (esimAciyor ? EsiminKartlari : AcaninKartlari)
                .OrderBy(k => renkler.IndexOf(k.GetComponent<Card>().Type)).ThenByDescending(k => k.GetComponent<Card>().No).ToList();
            // Sağdaki açanın kartları 0, soldakinin 1 numaralı tarafa dizilir.
            byte yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, AcaninNumarasi) == Yerler.Sag ? (byte)0 : (byte)1;
            for (int i = 0; i < sirali.Count; i++)
            {
                Vector2 konum;
                if (esimAciyor) konum = new Vector2(EsimSirasiX[i], 391f);
                else if (i < 7) konum = new Vector2(yer == 0 ? 535f : -557f, DisSutunY[yer == 0 ? i : 6 - i]);
                else konum = new Vector2(yer == 0 ? 419f : -441f, IcSutunY[yer == 0 ? i - 7 : 12 - i]);
                sirali[i].GetComponent<RectTransform>().anchoredPosition = konum;
            }
        }

        internal void EsiminKartiListedenSil(string type, byte no)
        {
            EsiminKartlari.Remove(EsiminKartlari.SingleOrDefault(x => x.GetComponent<Card>().Type == type && x.GetComponent<Card>().No == no));
        }

        internal void AcaninKartiListedenSil(string type, byte no)
        {
            AcaninKartlari.Remove(AcaninKartlari.SingleOrDefault(x => x.GetComponent<Card>().Type == type && x.GetComponent<Card>().No == no));
        }

        private List<Card2> YzKartlari(byte oyuncuNo)
        {
            switch (oyuncuNo)
            {
                case 1:
                    return Yz1Kartlari;
                case 2:
                    return Yz2Kartlari;
                case 3:
                    return Yz3Kartlari;
                default:
                    return Yz4Kartlari;
            }
        }

        /// <summary>
        /// Yeni oyunda eşli oyunun scriptleri sıfırlanır; açanın kuralıyla bilgisayara verilen ya da
        /// alınan koltuklar masadaki bilgisayarlara döner.
        /// </summary>
        protected override void HerseyiResetle()
        {
            Resetle();
            GetComponent<Rules>().Resetle();
            GetComponent<IhalePaneli>().Resetle();
            GetComponent<Rpc>().Resetle();
            BoosterOnayEvetButton.GetComponent<Onayla>().Resetle();
            Biz = new List<byte>();
            AcaninNumarasi = 0;
            EsiminKartlari = new List<GameObject>();
            AcaninKartlari = new List<GameObject>();

            OyuncuProfilleri profiller = GetComponent<OyuncuProfilleri>();
            GamePlayer[] oyuncular = { profiller.Oyuncu1, profiller.Oyuncu2, profiller.Oyuncu3, profiller.Oyuncu4 };
            YzOyuncular = Enumerable.Range(1, 4).Where(no => oyuncular[no - 1].IsYapayZeka).Select(no => (byte)no).ToList();
        }
    }
}
