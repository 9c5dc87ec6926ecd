// Stand-in for the game's web server: login and the player record (encrypted as Sifreleme does).
using System.Linq;
using System.Text.Json;
using KullaniciTanimliScriptler;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>What a new Facebook user starts with (the same as a new guest).</summary>
        public const int BaslangicCipi = 250;
        public const int BaslangicTasi = 0;

        /// <summary>The decrypted message of field "a"; null where it cannot be decrypted.</summary>
        private static string Duz(Request request)
        {
            string duz = Sifreleme.DecryptRijndael(request.Field("a") ?? "");
            return duz == "desifre hatasi" ? null : duz;
        }

        /// <summary>The decrypted message split on '*'; null where it cannot be decrypted.</summary>
        private static string[] Mesaj(Request request)
        {
            return Duz(request)?.Split('*');
        }

        private static Reply Sifreli(string text) { return Reply.Text(Sifreleme.EncryptRijndael(text)); }

        /// <summary>giris*Fuid*AdSoyad*EPosta: the player's record; a new Fuid is registered.</summary>
        [Route("GirisYap.aspx")]
        private Reply GirisYap(Request request)
        {
            string[] m = Mesaj(request);
            if (m == null) return Sifreli("desifre hatasi");
            if (m.Length < 4 || m[0] != "giris" || m[1].Length == 0 || m[1] == "0") return Sifreli("hata");
            Oyuncu oyuncu = Store.Oyuncular.FirstOrDefault(o => o.Fuid == m[1]);
            if (oyuncu == null)
            {
                oyuncu = new Oyuncu
                {
                    Id = Store.Oyuncular.Select(o => o.Id).DefaultIfEmpty(0).Max() + 1,
                    Fuid = m[1],
                    Cip = BaslangicCipi,
                    Tas = BaslangicTasi
                };
                Store.Oyuncular.Add(oyuncu);
            }
            oyuncu.AdSoyad = m[2];
            oyuncu.EPosta = m[3];
            Store.Kaydet();
            return Sifreli(JsonSerializer.Serialize(oyuncu));
        }

        /// <summary>&lt;SECRET_PREFIX&gt;*Id*Fuid: the player's figures and flags as "Degisenler".</summary>
        [Route("GuncelleKullanici.aspx")]
        private Reply GuncelleKullanici(Request request)
        {
            string[] m = Mesaj(request);
            if (m == null) return Sifreli("desifre hatasi");
            Oyuncu oyuncu = Oyuncusu(m, "<SECRET_PREFIX>");
            if (oyuncu == null) return Sifreli("hata");
            var degisenler = JsonSerializer.SerializeToNode(oyuncu).AsObject();
            foreach (string alan in new[] { "Id", "Fuid", "AdSoyad", "EPosta" }) degisenler.Remove(alan);
            return Sifreli(new System.Text.Json.Nodes.JsonObject { ["Degisenler"] = degisenler }.ToJsonString());
        }

        /// <summary>The player that a "command*Id*Fuid..." message names, if the command is that one.</summary>
        private Oyuncu Oyuncusu(string[] m, string komut)
        {
            if (m.Length < 3 || m[0] != komut || !int.TryParse(m[1], out int id)) return null;
            return Store.Bul(id, m[2]);
        }

        /// <summary>A profile picture: no art exists, so a blank 1x1 PNG.</summary>
        [Route("/picture")]
        private Reply Resim(Request request)
        {
            return new Reply { ContentType = "image/png", Body = System.Convert.FromBase64String(BosResim) };
        }

        private const string BosResim = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==";
    }
}
