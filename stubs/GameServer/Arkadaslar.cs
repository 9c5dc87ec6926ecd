// Stand-in for the game's web server: the general ranking, the friends who play, and in-game
// friend requests (plain fields kontrol, bf, ef; plain replies "ok" / "hata").
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
    public sealed class ArkadaslikTalebi
    {
        public string Gonderen { get; set; }
        public string Alan { get; set; }
        public bool Kabul { get; set; }
    }

    public partial class Server
    {
        private const string ArkadaslikKontrolu = "YOUR_FRIEND_SERVICE_KEY";

        /// <summary>genelsiralama: every player, richest first.</summary>
        [Route("GenelSiralama.aspx")]
        private Reply GenelSiralama(Request request)
        {
            string[] m = Mesaj(request);
            if (m == null) return Sifreli("desifre hatasi");
            if (m[0] != "genelsiralama") return Sifreli("hata");
            var oyuncular = Store.Oyuncular.OrderByDescending(o => o.Cip)
                .Select(o => new { o.Id, o.AdSoyad, o.Tecrube, o.Cip });
            return Sifreli(JsonSerializer.Serialize(new { Oyuncular = oyuncular }));
        }

        /// <summary>
        /// friendshipkontrol*Fuid*&lt;Graph friends JSON&gt;: the Facebook friends who are players, and the
        /// players whose friend requests were accepted.
        /// </summary>
        [Route("ArkadaslikKontrol.aspx")]
        private Reply ArkadaslikKontrol(Request request)
        {
            string duz = Duz(request);
            if (duz == null) return Sifreli("desifre hatasi");
            string[] m = duz.Split('*', 3);
            if (m.Length < 3 || m[0] != "friendshipkontrol" || !Store.Oyuncular.Any(o => o.Fuid == m[1])) return Sifreli("hata");
            var fuidler = new HashSet<string>();
            try
            {
                foreach (JsonNode arkadas in JsonNode.Parse(m[2])["friends"]["data"].AsArray())
                    fuidler.Add(arkadas["id"].GetValue<string>());
            }
            catch (System.Exception)
            {
                return Sifreli("hata");
            }
            foreach (ArkadaslikTalebi t in Store.Talepler.Where(t => t.Kabul))
            {
                if (t.Gonderen == m[1]) fuidler.Add(t.Alan);
                if (t.Alan == m[1]) fuidler.Add(t.Gonderen);
            }
            var arkadaslar = Store.Oyuncular.Where(o => fuidler.Contains(o.Fuid) && o.Fuid != m[1])
                .Select(o => new { o.Id, o.Fuid, o.AdSoyad, o.Cip, o.Tecrube, o.ToplamOyun, o.KazanilanOyun, o.BatilanOyun });
            return Sifreli(JsonSerializer.Serialize(new { Arkadaslar = arkadaslar }));
        }

        /// <summary>A friend request from bf to ef; the same request twice is refused.</summary>
        [Route("ArkadasTalebi.aspx")]
        private Reply ArkadasTalebi(Request request)
        {
            string bf = request.Field("bf"), ef = request.Field("ef");
            if (request.Field("kontrol") != ArkadaslikKontrolu || string.IsNullOrEmpty(bf) || string.IsNullOrEmpty(ef) || bf == ef)
                return Reply.Text("hata");
            if (Store.Talepler.Any(t => t.Gonderen == bf && t.Alan == ef)) return Reply.Text("hata");
            Store.Talepler.Add(new ArkadaslikTalebi { Gonderen = bf, Alan = ef });
            Store.Kaydet();
            return Reply.Text("ok");
        }

        /// <summary>bf accepts the request that ef sent.</summary>
        [Route("ArkadaslikKabul.aspx")]
        private Reply ArkadaslikKabul(Request request)
        {
            ArkadaslikTalebi talep = Store.Talepler.FirstOrDefault(t => t.Gonderen == request.Field("ef") && t.Alan == request.Field("bf"));
            if (request.Field("kontrol") != ArkadaslikKontrolu || talep == null || talep.Kabul) return Reply.Text("hata");
            talep.Kabul = true;
            Store.Kaydet();
            return Reply.Text("ok");
        }
    }
}
