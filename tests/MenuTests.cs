// Issue 4: the menu on one device: panels, settings, rules, achievements, daily bonus, rating, exit.
extern alias game;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using Sifreleme = game::KullaniciTanimliScriptler.Sifreleme;

namespace Tests
{
    /// <summary>
    /// Holds the login helpers that the shop and single-game tests reuse, as well as the menu
    /// tests. Each test builds its own Game and disposes it through using, and most end by checking
    /// NoScriptErrors after the screen assertions.
    /// </summary>
    public class MenuTests
    {
        /// <summary>A guest in the menu; the given PlayerPrefs are written in before a second start.</summary>
        internal static Game Guest(params (string Key, object Value)[] prefs) { return Guest(new Game.Options(), prefs); }

        internal static Game Guest(Game.Options options, params (string Key, object Value)[] prefs)
        {
            // With no prefs, the first guest login is the one used. With prefs, the game restarts
            // with them and the guest logs in again, so the menu starts from the given values.
            // Callers inspect the menu at once, so the 2.5-second wait happens here, before the
            // return.
            var game = new Game(options);
            game.Do("click MisafirBaglan");
            if (prefs.Length > 0)
            {
                game.Restart(prefs);
                game.Do("click MisafirBaglan");
            }
            game.Do("wait 2.5");
            return game;
        }

        /// <summary>Facebook user 1001 (Id 1, 0 chips and stones unless set) in the menu; friends 1002 and 1003 play too.</summary>
        internal static Game FacebookUser(Action<GameServer.Oyuncu> me = null, Relay relay = null)
        {
            // The callback edits this record before it goes into the server's store. A test can
            // therefore set the user's figures, for example Cip = 250, before the login reads
            // them.
            var ben = new GameServer.Oyuncu { Id = 1, Fuid = "1001", AdSoyad = "Ayşe Yılmaz" };
            me?.Invoke(ben);
            // Only Fuid 1001 is given to the device as the Facebook login. ServerUrl is the
            // relay's address when a relay is passed and null otherwise.
            var game = new Game(new Game.Options
            {
                Fb = new[] { "1001" },
                ServerUrl = relay?.Url,
                Setup = s =>
                {
                    // Target must be set here, on the server being built and before the device
                    // starts, because the relay sends every request it does not answer itself to
                    // this server.
                    if (relay != null) relay.Target = s;
                    // The four players are fixed data. Player 4 (Fuid 2000) appears in the general
                    // ranking but not in the friends list. Player 3's 1 win in 4 games is the 25
                    // that the friend profile test reads.
                    s.Store.Oyuncular.AddRange(new[]
                    {
                        ben,
                        new GameServer.Oyuncu { Id = 2, Fuid = "1002", AdSoyad = "Mehmet Demir", Cip = 90000, Tecrube = 700 },
                        new GameServer.Oyuncu { Id = 3, Fuid = "1003", AdSoyad = "Zeynep Çelik", Cip = 100, ToplamOyun = 4, KazanilanOyun = 1, BatilanOyun = 3 },
                        new GameServer.Oyuncu { Id = 4, Fuid = "2000", AdSoyad = "Ali Veli", Cip = 500 }
                    });
                }
            });
            FacebookLogin(game);
            return game;
        }

        /// <summary>
        /// Taps the Facebook button after half a second, then waits 2.5 seconds. It is also used
        /// after a Restart, where the stored prefs and the server's records carry over.
        /// </summary>
        internal static void FacebookLogin(Game game)
        {
            game.Do("wait 0.5");
            game.Do("click FbBaglan");
            game.Do("wait 2.5");
        }

        /// <summary>
        /// Single throws when the store holds no player, or more than one, with Fuid 1001, so a
        /// test that adds a duplicate fails here.
        /// </summary>
        internal static GameServer.Oyuncu Me(Game game) { return game.Server.Store.Oyuncular.Single(o => o.Fuid == "1001"); }

        /// <summary>
        /// Turning the network off in the menu must bring up HataEkrani. The network returns before
        /// RestartAt is tapped, and half a second later the login screen is expected.
        /// </summary>
        [Fact]
        public void OfflineShowsTheErrorScreenWhoseRestartGoesBackToTheLogin()
        {
            using var game = Guest();
            Assert.False(game.Shown("HataEkrani"));
            game.Do("net off");
            Assert.True(game.Shown("HataEkrani"));
            game.Do("net on");
            game.Do("click RestartAt");
            game.Do("wait 0.5");
            Assert.True(game.Shown("LoginEkrani"));
            game.NoScriptErrors();
        }

        /// <summary>
        /// Each row gives an opener, its panel and its close button. The last two panels have no
        /// close button, so only the opener's second tap is tested for them.
        /// </summary>
        [Theory]
        [InlineData("ProfilAcilis", "ProfilEkrani", "ProfilKapat")]
        [InlineData("BasarilarAcilis", "BasarilarEkrani", "BasarilarKapat")]
        [InlineData("MarketAcilis", "MarketEkrani", "KapatButton")]
        [InlineData("SiralamaAcilis", "SiralamaEkrani", "SiralamaKapat")]
        [InlineData("AyarlarAcilis", "AyarlarEkrani", "AyarlarKapat")]
        [InlineData("FaceButton", "FaceEkrani", null)]
        [InlineData("ArkadaslarButton", "ArkadaslarEkrani", null)]
        public void EachPanelOpenerTogglesItsPanelAndClosesTheOthers(string opener, string panel, string closer)
        {
            using var game = Guest();
            // The Cip bubble is opened first, so the test can see that opening any panel also
            // hides it.
            game.Do("click CipBaloncuk");
            game.Do("click " + opener);
            Assert.True(game.Shown(panel));
            Assert.False(game.Shown("BalonCip"));
            // Full panels hide the two side buttons while they are up; Face and friends keep them.
            Assert.Equal(closer == null, game.Shown("FaceButton") && game.Shown("ArkadaslarButton"));
            game.Do("click " + opener);
            Assert.False(game.Shown(panel));
            Assert.True(game.Shown("FaceButton") && game.Shown("ArkadaslarButton"));
            if (closer != null)
            {
                // Reopen the panel, then close it with its own button; both ways of closing must
                // bring back the two side buttons.
                game.Do("click " + opener);
                game.Do("click " + closer);
                Assert.False(game.Shown(panel));
                Assert.True(game.Shown("FaceButton") && game.Shown("ArkadaslarButton"));
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void BubblesShortcutsAndTheExitScreen()
        {
            // Bubbles close on a second tap and replace each other. The level bubble hides
            // FaceButton until its own BalonTecrube is tapped, and HemenOyna toggles OynaEkrani.
            using var game = Guest();
            game.Do("click CipBaloncuk");
            game.Do("click TasBaloncuk");
            Assert.True(game.Shown("BalonTas"));
            Assert.False(game.Shown("BalonCip"));
            game.Do("click TasBaloncuk");
            Assert.False(game.Shown("BalonTas"));
            game.Do("click SeviyeBaloncuk");
            Assert.False(game.Shown("FaceButton"));
            game.Do("click BalonTecrube");
            Assert.False(game.Shown("BalonTecrube"));
            Assert.True(game.Shown("FaceButton"));
            game.Do("click HemenOyna");
            Assert.True(game.Shown("OynaEkrani"));
            game.Do("click HemenOyna");
            Assert.False(game.Shown("OynaEkrani"));

            // The two buy shortcuts open the market straight on the stone tab or the chip tab, and
            // the chip tab's button takes its active sprite.
            game.Do("click TasSatinAlClick");
            Assert.True(game.Shown("TaslarSekmesi") && !game.Shown("CiplerSekmesi"));
            game.Do("click CipSatinAlClick");
            Assert.True(game.Shown("CiplerSekmesi") && !game.Shown("TaslarSekmesi"));
            Assert.Contains("ButtonCipler sprite=CiplerAktif", game.Show("MarketEkrani"));

            // Escape toggles the exit screen, which also closes through CikisEkraniKapat;
            // OyundanCik must set Session.Quitting.
            game.Do("key escape");
            Assert.True(game.Shown("CikisEkrani"));
            game.Do("key escape");
            Assert.False(game.Shown("CikisEkrani"));
            game.Do("key escape");
            game.Do("click CikisEkraniKapat");
            Assert.False(game.Shown("CikisEkrani"));
            game.Do("key escape");
            game.Do("click OyundanCik");
            Assert.True(game.Session.Quitting);
            game.NoScriptErrors();
        }

        [Fact]
        public void SettingsAreSavedAndAppliedOnTheNextStart()
        {
            // The user owns Kraliyet, so the screen lists it unlocked and Suratlar locked. Music,
            // effects and skin are changed, checked in the prefs, then checked again on the screen
            // after a restart.
            using var game = FacebookUser(me => me.SkinKraliyet = true);
            game.Do("click AyarlarAcilis");
            Assert.Contains("ToggleKlasikSkin on\n  ToggleKraliyetSkin off\n  ToggleSuratlarSkin off (locked)", game.Show("AyarlarEkrani"));
            game.Do("click MuzikAcKapa");
            game.Do("click SesEfektleriAcKapa");
            game.Do("call KraliyetSec.KraliyetSkinSec");
            // Suratlar is shown locked and the call to its selector is expected to throw, which
            // leaves the Skin pref at Kraliyet's 1.
            Assert.Throws<ArgumentException>(() => game.Do("call SuratlarSec.SuratlarSkinSec"));
            // With music off, the Muzik object is hidden at once and stays hidden after the next
            // start.
            Assert.False(game.Shown("Muzik"));
            Assert.Equal("false", game.Prefs().GetProperty("Muzik").GetString());
            Assert.Equal("false", game.Prefs().GetProperty("SesEfektleri").GetString());
            Assert.Equal(1, game.Prefs().GetProperty("Skin").GetInt32());

            // Restart keeps the prefs, so only the Facebook login is repeated; calling
            // FacebookUser again would build a new game.
            game.Restart();
            FacebookLogin(game);
            Assert.False(game.Shown("Muzik"));
            game.Do("click AyarlarAcilis");
            string ayarlar = game.Show("AyarlarEkrani");
            Assert.Contains("MuzikAcKapa sprite=Kapali", ayarlar);
            Assert.Contains("SesEfektleriAcKapa sprite=Kapali", ayarlar);
            Assert.Contains("ToggleKlasikSkin off\n  ToggleKraliyetSkin on\n", ayarlar);
            game.NoScriptErrors();
        }

        [Fact]
        public void EachRulesTabShowsOnlyItsOwnPage()
        {
            using var game = Guest();
            game.Do("click AyarlarAcilis");
            game.Do("click KurallarAcilis");
            Assert.False(game.Shown("AyarlarEkrani"));
            string[] tabs = { "DrarilorBatak", "Kartlar", "IhaleEl", "Batmak", "Koz", "Oynanis", "CipHesaplama", "OyunTurleri" };
            // Going from the last tab back to the first means each tap switches away from the tab
            // the previous step showed, ending on the first.
            foreach (string tab in tabs.Reverse())
            {
                game.Do("click " + tab + "Button");
                // Exactly one page, the tapped one, may be visible: the sequence of shown pages
                // must equal a one-item array.
                Assert.Equal(new[] { tab + "Sekmesi" }, tabs.Select(t => t + "Sekmesi").Where(game.Shown));
                // Exactly one line of the rules screen may carry the active-button sprite.
                Assert.Single(game.Show("KurallarEkrani").Split('\n'), l => l.Contains("sprite=AktifButton"));
            }
            // HazirlayanAc is expected to log an Application.OpenURL call.
            game.Do("click HazirlayanAc");
            Assert.Contains("Application.OpenURL http://batak.drarilor.example", game.Log);
            game.NoScriptErrors();
        }

        [Fact]
        public void GuestCollectsEachRewardOnce()
        {
            // MKazanilanOyun 1 and MHIlkOyunEsli true leave two rewards waiting. These raise
            // UyariIsareti until the achievements screen is opened.
            using var game = Guest(("MKazanilanOyun", 1), ("MHIlkOyunEsli", "true"));
            Assert.True(game.Shown("UyariIsareti"));
            game.Do("click BasarilarAcilis");
            Assert.False(game.Shown("UyariIsareti"));
            Assert.True(game.Shown("BatakciTopla") && game.Shown("EsliOyunTopla"));
            game.Do("click BatakciTopla");
            game.Do("click EsliOyunTopla");
            game.Do("wait 2");
            // The Facebook test gets 20 stones for one of these rewards, so two make 40 here.
            // Batakci.5 then shows the next goal.
            Assert.Equal("40", game.TextOf("TasText"));
            Assert.Equal("20 oyun kazan", game.TextOf("Batakci.5"));
            Assert.False(game.Shown("BatakciTopla") || game.Shown("EsliOyunTopla"));
            // MBOK_IlkOdul must be stored as true. After the restart below, neither reward may be
            // offered again and the 40 stones must remain.
            Assert.Equal("true", game.Prefs().GetProperty("MBOK_IlkOdul").GetString());

            game.Restart();
            game.Do("click MisafirBaglan");
            game.Do("wait 2.5");
            Assert.False(game.Shown("UyariIsareti"));
            game.Do("click BasarilarAcilis");
            Assert.False(game.Shown("BatakciTopla") || game.Shown("EsliOyunTopla"));
            Assert.Equal("40", game.TextOf("TasText"));
            game.NoScriptErrors();
        }

        [Fact]
        public void FacebookUserCollectsThroughTheServer()
        {
            // For a Facebook user, the collection is checked on the server record: B_OK_IlkOdul is
            // set and Tas rises from 0 to 20, matching the screen.
            using var game = FacebookUser(me => me.KazanilanOyun = 1);
            game.Do("click BasarilarAcilis");
            game.Do("click BatakciTopla");
            game.Do("wait 2");
            Assert.True(Me(game).B_OK_IlkOdul);
            Assert.Equal(20, Me(game).Tas);
            Assert.Equal("20", game.TextOf("TasText"));
            Assert.Equal("20 oyun kazan", game.TextOf("Batakci.5"));
            Assert.False(game.Shown("BatakciTopla"));
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData("hata")]
        [InlineData("not cipher text")]
        [InlineData(null)]
        public void ACollectTheServerRefusesShowsTheError(string reply)
        {
            // The relay answers GuncelleBasari.aspx with one of three replies: hata encrypted by
            // the game's own Sifreleme, a body that is not cipher text, or an HTTP 500 for null.
            // All three must end the same way: the error text, the achievements screen closed, and
            // no stones on the server or the screen.
            using var relay = new Relay("GuncelleBasari.aspx", reply == "hata" ? Sifreleme.EncryptRijndael(reply) : reply);
            using var game = FacebookUser(me => me.KazanilanOyun = 1, relay);
            game.Do("click BasarilarAcilis");
            game.Do("click BatakciTopla");
            game.Do("wait 2");
            Assert.Equal("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!", game.TextOf("HataText"));
            Assert.False(game.Shown("BasarilarEkrani"));
            Assert.Equal(0, Me(game).Tas);
            Assert.Equal("0", game.TextOf("TasText"));
            game.NoScriptErrors();
        }

        [Fact]
        public void DailyBonusGivesItsChipsAndSchedulesTheReminder()
        {
            // A Facebook user with no bonus history sees the bonus at login. Taking it gives day
            // 1's 1000 chips, shown with a dot for thousands, stores day 1 and the time, and logs
            // a reminder set one day and one minute ahead.
            using var game = FacebookUser();
            Assert.True(game.Shown("BonusEkrani"));
            game.Do("click BonusuAl");
            game.Do("wait 2");
            Assert.False(game.Shown("BonusEkrani"));
            Assert.Equal(1000, Me(game).Cip);
            Assert.Equal("1.000", game.TextOf("CipText"));
            Assert.Equal(1, game.Prefs().GetProperty("BonusGun1").GetInt32());
            Assert.NotEqual("", game.Prefs().GetProperty("SonBonusTarihi").GetString());
            Assert.Contains("scheduled in 1.00:01:00: \"Drarilor Batak\" / \"Günlük bonus hazır!\" (icon Coin", game.Log);
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(24, 1, 2000, 0)]
        [InlineData(30, 3, 4000, 5)]
        [InlineData(47.5, 4, 5000, 10)]
        [InlineData(49, 2, 1000, 0)]
        [InlineData(22, 1, 0, 0)]
        public void BonusDayFollowsTheTimeSinceTheLastOne(double hours, int lastDay, int chips, int stones)
        {
            // Each row gives the hours since the last bonus, the day then taken, and the chips and
            // stones expected. Per the rows, 24 to 47.5 hours moves on a day: day 1 gives 2000,
            // day 3 gives 4000 and 5, day 4 gives 5000 and 10. 49 hours goes back to day 1's 1000,
            // and 22 hours offers nothing. The time is written in the invariant culture, so the
            // stored text does not depend on the test machine's culture.
            string last = DateTime.Now.AddHours(-hours).ToString(CultureInfo.InvariantCulture);
            using var game = Guest(("SonBonusTarihi", last), ("BonusGun" + lastDay, 1));
            // Zero chips marks the row where no bonus screen may appear; that row ends the test
            // here.
            Assert.Equal(chips > 0, game.Shown("BonusEkrani"));
            if (chips == 0) return;
            game.Do("click BonusuAl");
            game.Do("wait 2");
            // A guest starts with 250 chips and no stones, so 30 hours after day 3, MCip must be
            // 250 + 4000 = 4250 and MTas 5.
            Assert.Equal(250 + chips, game.Prefs().GetProperty("MCip").GetInt32());
            Assert.Equal(stones, game.Prefs().GetProperty("MTas").GetInt32());
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(10, 0, true)]
        [InlineData(11, 0, false)]
        [InlineData(5, 0, false)]
        [InlineData(10, 1, false)]
        public void RatingIsAskedEveryFifthGameFromTheTenthUntilRefused(int games, int oySorma, bool asked)
        {
            // Each row gives games played, OySorma, and whether OylamaEkrani shows. 10 games ask,
            // 5 and 11 do not, and OySorma 1 stops the question even at 10.
            using var game = Guest(("MToplamOyun", games), ("OySorma", oySorma));
            Assert.Equal(asked, game.Shown("OylamaEkrani"));
        }

        [Theory]
        [InlineData("OyVer", true)]
        [InlineData("BirDahaSorma", true)]
        [InlineData("OylamaKapat", false)]
        public void RatingButtonsCloseTheScreen(string button, bool neverAgain)
        {
            // The platform is set to Android for the store link check, and 10 games makes the
            // rating screen appear at login.
            var android = new Game.Options { Settings = new Dictionary<string, string> { ["platform"] = "Android" } };
            using var game = Guest(android, ("MToplamOyun", 10));
            game.Do("click " + button);
            Assert.False(game.Shown("OylamaEkrani"));
            // TryGetProperty treats a missing OySorma as not set, so OylamaKapat passes without
            // writing it; OyVer and BirDahaSorma must store 1.
            Assert.Equal(neverAgain, game.Prefs().TryGetProperty("OySorma", out var oySorma) && oySorma.GetInt32() == 1);
            // Only OyVer may log the store page OpenURL.
            Assert.Equal(button == "OyVer", game.Log.Contains("Application.OpenURL https://play.google.com/store/apps/details?id="));
            game.NoScriptErrors();
        }
    }

    /// <summary>
    /// Stands between the devices and the GameServer: one path gets a fixed reply (a body, or an HTTP
    /// error for null), replies the stand-in never gives; every other request goes on to Target.
    /// </summary>
    internal sealed class Relay : IDisposable
    {
        /// <summary>
        /// One HttpClient is shared by every relay for its forwarded requests.
        /// </summary>
        private static readonly HttpClient http = new HttpClient();
        private readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Set by FacebookUser's Setup. Answer reads it for every forwarded request, so it must be
        /// set before the device's first request outside the fixed path.
        /// </summary>
        public GameServer.Server Target;
        public string Url { get; }

        public Relay(string path, string reply)
        {
            // A TcpListener on port 0 gets a free loopback port from the OS. The port is read and
            // released so the HttpListener can take it, and Url becomes the relay's base address.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            // The background thread answers one request at a time. When Dispose closes the
            // listener, GetContext throws and the empty catch ends the loop; any exception from
            // Answer ends it the same way. IsBackground keeps the thread from holding the test
            // process open.
            new Thread(() =>
            {
                try
                {
                    while (true) Answer(listener.GetContext(), path, reply);
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        private void Answer(HttpListenerContext c, string path, string reply)
        {
            byte[] body;
            // The path is matched by its end, so the fixed reply applies whatever folder the
            // device puts before the page name.
            if (c.Request.Url.AbsolutePath.EndsWith(path))
            {
                // A null reply becomes status 500 with an empty body; a text reply keeps the
                // default status and is sent as UTF-8.
                if (reply == null) c.Response.StatusCode = 500;
                body = System.Text.Encoding.UTF8.GetBytes(reply ?? "");
            }
            else
            {
                // A forwarded request keeps its method, path and query; only the base address
                // changes to Target.Url.
                var forward = new HttpRequestMessage(new HttpMethod(c.Request.HttpMethod), Target.Url + c.Request.Url.PathAndQuery);
                if (c.Request.HasEntityBody)
                {
                    // The request body and its Content-Type go along; other request headers are
                    // not copied.
                    forward.Content = new StreamContent(c.Request.InputStream);
                    forward.Content.Headers.TryAddWithoutValidation("Content-Type", c.Request.ContentType);
                }
                // This blocks the thread until the server answers. The server's status and body
                // are copied back, its headers are not.
                HttpResponseMessage answer = http.Send(forward);
                c.Response.StatusCode = (int)answer.StatusCode;
                body = answer.Content.ReadAsByteArrayAsync().Result;
            }
            c.Response.OutputStream.Write(body, 0, body.Length);
            // Closing the response sends it to the device as complete.
            c.Response.Close();
        }

        /// <summary>
        /// Closing the listener also ends the answer thread, through the exception GetContext then
        /// throws.
        /// </summary>
        public void Dispose() { listener.Close(); }
    }
}
