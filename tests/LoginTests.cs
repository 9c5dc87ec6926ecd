/*
 * Checks guest and Facebook login against the GameServer's store and the device's PlayerPrefs. It
 * also tests the Sifreleme cipher on its own, which comes from the game assembly through the
 * extern alias.
 */
extern alias game;
using System.Linq;
using Xunit;
using Sifreleme = game::KullaniciTanimliScriptler.Sifreleme;

namespace Tests
{
    public class LoginTests
    {
        [Fact]
        public void GuestReachesTheMenuAndKeepsTheSameAccount()
        {
            using var game = new Game();
            game.Do("click MisafirBaglan");
            game.Do("wait 0.5");
            string name = game.TextOf("AdSoyadText");
            Assert.Matches("^Misafir[0-9]+$", name);
            Assert.Equal("250", game.TextOf("CipText"));
            Assert.Equal("0", game.TextOf("TasText"));
            Assert.Equal("0 / 200", game.TextOf("TecrubePuanDurumu"));
            Assert.Contains("TecrubeResmi sprite=L1", game.Show("UstBar"));
            // A new guest starts with 250 chips, no stones, 0 of 200 experience and level sprite
            // L1. The pref is stored as the string "false", not a JSON boolean.
            Assert.Equal("false", game.Prefs().GetProperty("MBCizmeEsli").GetString());

            // Restart reopens the same device directory, so the guest account kept there must come
            // back with the same name and chips.
            game.Restart();
            game.Do("click MisafirBaglan");
            game.Do("wait 0.5");
            Assert.Equal(name, game.TextOf("AdSoyadText"));
            Assert.Equal("250", game.TextOf("CipText"));
            game.NoScriptErrors();
        }

        [Fact]
        public void FacebookUserIsRegisteredAndShownWithTheServersFigures()
        {
            using var game = new Game(new Game.Options
            {
                Fb = new[] { "1001" },
                Setup = s => s.Store.Oyuncular.Add(new GameServer.Oyuncu { Id = 7, Fuid = "1002", AdSoyad = "Mehmet Demir", Cip = 900 })
            });
            // The wait before the click lets the Facebook side get ready.
            // FacebookButtonWaitsForTheSdk shows that a click before that registers nobody.
            game.Do("wait 0.5");
            game.Do("click FbBaglan");
            game.Do("wait 0.5");
            GameServer.Oyuncu kayit = game.Server.Store.Oyuncular.Single(o => o.Fuid == "1001");
            // The seeded player has Id 7 and another Fuid, so user 1001 is new. It is stored as Id
            // 8 and shows the starting 250 chips, not the seeded 900.
            Assert.Equal(8, kayit.Id);
            Assert.Equal("Ayşe Yılmaz", kayit.AdSoyad);
            Assert.Equal("Ayşe Yılmaz", game.TextOf("AdSoyadText"));
            Assert.Equal("250", game.TextOf("CipText"));
            Assert.Equal(8, game.Prefs().GetProperty("OyuncuId").GetInt32());
            Assert.Equal("false", game.Prefs().GetProperty("PlayerIlkOyunTekli").GetString());
            game.NoScriptErrors();
        }

        [Fact]
        public void FacebookButtonWaitsForTheSdk()
        {
            using var game = new Game("1001");
            game.Do("click FbBaglan");
            game.Do("wait 0.5");
            Assert.Empty(game.Server.Store.Oyuncular);
            Assert.True(game.Shown("LoginEkrani"));
            game.Do("click FbBaglan");
            game.Do("wait 0.5");
            Assert.Single(game.Server.Store.Oyuncular);
        }

        [Fact]
        public void SifrelemeRoundTripsAndRefusesWhatIsNotItsCipher()
        {
            string metin = "tas*3*1001*başarılı";
            string sifreli = Sifreleme.EncryptRijndael(metin);
            Assert.NotEqual(metin, sifreli);
            Assert.Equal(metin, Sifreleme.DecryptRijndael(sifreli));
            Assert.Equal("desifre hatasi", Sifreleme.DecryptRijndael("hata"));
            // Dropping the first four characters of a real cipher text must fail the same way as
            // text that was never encrypted.
            Assert.Equal("desifre hatasi", Sifreleme.DecryptRijndael(sifreli.Substring(4)));
        }
    }
}
