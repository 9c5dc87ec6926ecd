/*
 * Drives the start of the game through Game. The server's version check picks one of four screens.
 * Failures show a code or a connection message, and the buttons on the login, update and
 * maintenance screens act. Each test builds its own Game, often with Options that set up the
 * server first, then clicks, waits and asserts on what is shown.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class LoadingScreenTests
    {
        [Fact]
        public void IntroClearsLeftoversAndTheLoadingScreenComesUp()
        {
            using var game = new Game();
            Assert.True(game.Shown("LoginEkrani"));
            game.Do("net off");
            game.Do("net on");
            game.Do("click YenidenDene");
            game.Do("wait 0.2");
            Assert.True(game.Shown("LoginEkrani"));
            // After the drop and retry, the whole object list must hold exactly one
            // KullaniciBilgileri line, so bringing the screen back leaves no second copy behind.
            Assert.Single(game.Show().Split('\n'), l => l == "KullaniciBilgileri");
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(false, "1.12", "LoginEkrani")]
        [InlineData(false, "1.13", "GuncellemeEkrani")]
        [InlineData(true, "1.12", "BakimEkrani")]
        public void VersionCheckOpensItsScreen(bool maintenance, string version, string screen)
        {
            // Each row sets the server's maintenance flag and version before the device starts,
            // and the loop checks that only that row's screen of the four is shown.
            using var game = new Game(new Game.Options { Setup = s => { s.Maintenance = maintenance; s.Version = version; } });
            foreach (string other in new[] { "LoginEkrani", "GuncellemeEkrani", "BakimEkrani", "HataEkrani" })
                Assert.Equal(other == screen, game.Shown(other));
            // A device whose culture writes decimals with a comma reads the server's version the same.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("tr-TR");
            // Scene 1 is loaded again under tr-TR, whose decimals use a comma, and must land on
            // the same screen as the first pass did.
            game.Session.Current.LoadScene(1);
            game.Do("wait 0.5");
            System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            foreach (string other in new[] { "LoginEkrani", "GuncellemeEkrani", "BakimEkrani", "HataEkrani" })
                Assert.Equal(other == screen, game.Shown(other));
        }

        [Theory]
        [InlineData("hata", "253")]
        [InlineData("", "132")]
        [InlineData("abc", "678")]
        [InlineData(null, "957")]
        public void VersionCheckErrorsShowTheirCode(string reply, string code)
        {
            using var server = new Relay("BakimSurum.aspx", reply ?? "");
            // A null reply points the device at port 1 on loopback instead of the relay, so the
            // request fails outright. The other rows get their reply text as the body of
            // BakimSurum.aspx. Each case must end the error text with its own code.
            using var game = new Game(new Game.Options { ServerUrl = reply == null ? "http://127.0.0.1:1" : server.Url });
            Assert.True(game.Shown("HataEkrani"));
            Assert.EndsWith("Hata Kodu : " + code, game.TextOf("HataEkrani.1"));
            Assert.False(game.Shown("LoginEkrani"));
        }

        [Fact]
        public void LostConnectionShowsTheErrorAndRetryChecksAgain()
        {
            using var game = new Game();
            game.Do("net off");
            Assert.False(game.Shown("LoginEkrani"));
            Assert.Equal("İnternet bağlantın koptu. Tekrar dene!", game.TextOf("HataEkrani.1"));
            game.Do("net on");
            game.Do("click YenidenDene");
            game.Do("wait 0.2");
            Assert.False(game.Shown("HataEkrani"));
            Assert.True(game.Shown("LoginEkrani"));
        }

        [Fact]
        public void UpdateScreenOpensTheStoreOnAPhone()
        {
            using var game = new Game(new Game.Options
            {
                Settings = new Dictionary<string, string> { ["platform"] = "Android" },
                Setup = s => s.Version = "1.13"
            });
            game.Do("click MagazayaGit");
            // With the platform setting Android and a server version of 1.13, the store button
            // logs the Google Play address through Application.OpenURL and puts the session into
            // quitting.
            Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID", game.Log);
            Assert.True(game.Session.Quitting);
        }

        [Fact]
        public void ButtonsQuitAndToggleTheBubble()
        {
            using var game = new Game();
            game.Do("click SoruIsaretiGosterKapa");
            Assert.True(game.Shown("BilgiBaloncugu"));
            game.Do("click SoruIsaretiGosterKapa");
            Assert.False(game.Shown("BilgiBaloncugu"));
            // The quit button is checked on a second game started with maintenance on, where that
            // screen is up.
            using var down = new Game(new Game.Options { Setup = s => s.Maintenance = true });
            down.Do("click OyundanCik");
            Assert.True(down.Session.Quitting);
        }
    }
}
