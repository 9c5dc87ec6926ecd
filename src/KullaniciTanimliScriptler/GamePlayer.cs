/*
 * Holds one seated player's profile and stats for a game, plus the IsMe, IsMisafir and IsYapayZeka
 * flags. The full constructor sets everything except IsMisafir, IsYapayZeka and ProfilResmi, which
 * stay false or null until they are assigned.
 */
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public class GamePlayer
    {
        public GamePlayer(byte id, string fuid, string adsoyad, int cip, int tecrube, int toplamoyun, int kazanilanoyun, int batilanoyun, bool isme)
        {
            OyuncuId = id;
            Fuid = fuid;
            AdSoyad = adsoyad;
            Cip = cip;
            Tecrube = tecrube;
            ToplamOyun = toplamoyun;
            KazanilanOyun = kazanilanoyun;
            BatilanOyun = batilanoyun;
            IsMe = isme;
        }

        public GamePlayer()
        {

        }

        public byte OyuncuId { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public int Cip { get; set; }
        public int Tecrube { get; set; }
        public int ToplamOyun { get; set; }
        public int KazanilanOyun { get; set; }
        public int BatilanOyun { get; set; }
        public bool IsMe { get; set; }
        public bool IsMisafir { get; set; }
        public bool IsYapayZeka { get; set; }
        public Sprite ProfilResmi { get; set; }
    }
}
