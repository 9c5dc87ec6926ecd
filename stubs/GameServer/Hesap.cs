// Stand-in for the game's web server: the balance, reward and game-result messages. The client
// sends new totals (cip, tas, cvt, krt, tvo) or amounts to take (kisibasi, ceza); each changes the
// player in the store. Replies are encrypted: "başarılı", "hata" (unknown player or message),
// "desifre hatasi" (not cipher text).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>Reward codes of GuncelleBasari.aspx and the flag each marks.</summary>
        private static readonly Dictionary<string, string> Oduller = new Dictionary<string, string>
        {
            ["okilk"] = "B_OK_IlkOdul", ["okikinci"] = "B_OK_IkinciOdul", ["okucuncu"] = "B_OK_UcuncuOdul",
            ["ckilk"] = "B_CK_IlkOdul", ["ckikinci"] = "B_CK_IkinciOdul", ["ckucuncu"] = "B_CK_UcuncuOdul",
            ["esliciz"] = "B_CizmeEsli", ["eslioyna"] = "B_IlkOyunEsli", ["paylasimci"] = "B_FacePaylas",
            ["siftah"] = "B_IlkAlisveris", ["tekciz"] = "B_CizmeTekli", ["tekoyna"] = "B_IlkOyunTekli"
        };

        /// <summary>Runs a change on the player the message names; the reply the client expects.</summary>
        private Reply Degistir(Request request, string komut, int alanSayisi, Func<Oyuncu, string[], bool> degisiklik)
        {
            string[] m = Mesaj(request);
            if (m == null) return Sifreli("desifre hatasi");
            Oyuncu oyuncu = m.Length == alanSayisi ? Oyuncusu(m, komut) : null;
            if (oyuncu == null || !degisiklik(oyuncu, m)) return Sifreli("hata");
            Store.Kaydet();
            return Sifreli("başarılı");
        }

        private static bool Sayi(string s, out int n) { return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out n); }

        /// <summary>cip*Id*Fuid*total, kisibasi*Id*Fuid*fee (a negative fee gives it back), ceza*1*Fuid*amount.</summary>
        [Route("GuncelleCip.aspx")]
        private Reply GuncelleCip(Request request)
        {
            string[] m = Mesaj(request);
            if (m == null) return Sifreli("desifre hatasi");
            if (m.Length == 4 && m[0] == "ceza")
            {
                // The penalty names the player by Fuid alone; "1" marks it a penalty.
                Oyuncu cezali = Store.Oyuncular.FirstOrDefault(o => o.Fuid == m[2]);
                if (cezali == null || !Sayi(m[3], out int ceza)) return Sifreli("hata");
                cezali.Cip -= ceza;
                Store.Kaydet();
                return Sifreli("başarılı");
            }
            string komut = m[0] == "kisibasi" ? "kisibasi" : "cip";
            return Degistir(request, komut, 4, (o, a) =>
            {
                if (!Sayi(a[3], out int n)) return false;
                o.Cip = komut == "cip" ? n : o.Cip - n;
                return true;
            });
        }

        /// <summary>tas*Id*Fuid*total.</summary>
        [Route("GuncelleTas.aspx")]
        private Reply GuncelleTas(Request request)
        {
            return Degistir(request, "tas", 4, (o, a) =>
            {
                if (!Sayi(a[3], out int tas)) return false;
                o.Tas = tas;
                return true;
            });
        }

        /// <summary>cvt*Id*Fuid*stones*chips (stones first).</summary>
        [Route("GuncelleCipTas.aspx")]
        private Reply GuncelleCipTas(Request request)
        {
            return Degistir(request, "cvt", 5, (o, a) =>
            {
                if (!Sayi(a[3], out int tas) || !Sayi(a[4], out int cip)) return false;
                o.Tas = tas;
                o.Cip = cip;
                return true;
            });
        }

        /// <summary>krt*Id*Fuid*stones*kraliyet|suratlar: the skin is the player's.</summary>
        [Route("GuncelleKart.aspx")]
        private Reply GuncelleKart(Request request)
        {
            return Degistir(request, "krt", 5, (o, a) =>
            {
                if (!Sayi(a[3], out int tas) || (a[4] != "kraliyet" && a[4] != "suratlar")) return false;
                o.Tas = tas;
                if (a[4] == "kraliyet") o.SkinKraliyet = true;
                else o.SkinSuratlar = true;
                return true;
            });
        }

        /// <summary>code*Id*Fuid: marks that reward taken; a reward is taken once.</summary>
        [Route("GuncelleBasari.aspx")]
        private Reply GuncelleBasari(Request request)
        {
            string[] m = Mesaj(request);
            if (m == null) return Sifreli("desifre hatasi");
            if (m.Length != 3 || !Oduller.TryGetValue(m[0], out string bayrak)) return Sifreli("hata");
            return Degistir(request, m[0], 3, (o, a) =>
            {
                var alan = typeof(Oyuncu).GetProperty(bayrak);
                if ((bool)alan.GetValue(o)) return false;
                alan.SetValue(o, true);
                return true;
            });
        }

        /// <summary>tvo*Id*Fuid*lost*won*chips: one game more; experience +50 lost, +100 won, else +75.</summary>
        [Route("TecrubeVeOyunGuncelle.aspx")]
        private Reply TecrubeVeOyunGuncelle(Request request)
        {
            return Degistir(request, "tvo", 6, (o, a) =>
            {
                if (!Sayi(a[5], out int cip) || (a[3] != "0" && a[3] != "1") || (a[4] != "0" && a[4] != "1")) return false;
                bool batti = a[3] == "1", kazandi = a[4] == "1";
                o.Cip = cip;
                o.ToplamOyun++;
                if (batti)
                {
                    o.Tecrube += 50;
                    o.BatilanOyun++;
                }
                else if (kazandi)
                {
                    o.Tecrube += 100;
                    o.KazanilanOyun++;
                }
                else o.Tecrube += 75;
                return true;
            });
        }
    }
}
