// Issue 8: several devices, one Photon: friends online, the party, quick play with humans, in-game
// friend requests and bubbles, each device signed in as its own Facebook user.
using System;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Two or three devices share one Game and PhotonCloud.Cloud. Each test drives them with
    /// command lines, switching with "device n", and ends with NoScriptErrors.
    /// </summary>
    public class DevicesTests
    {
        /// <summary>
        /// Device n signs in as Facebook user 100n, whose server player has Id n. So Adlar[n - 1]
        /// is the name device n's own screens show as its player.
        /// </summary>
        private static readonly string[] Adlar = { "Ayşe Yılmaz", "Mehmet Demir", "Zeynep Çelik" };

        /// <summary>Devices 1..n as Facebook users 1001..100n (friends, players of the server with
        /// 10 000 chips); the first `giren` of them sign in, in order. Device 1 is current.</summary>
        private static Game Cihazlar(int n, int giren = 99)
        {
            // Setup always stores the same three server players (Ids 1 to 3, Fuids 1001 to 1003,
            // 10 000 chips each), whatever n is. Fb gives device i the user 1000 + i, so with n =
            // 2 the third player exists but no device signs in as him.
            var game = new Game(new Game.Options
            {
                Fb = Enumerable.Range(1, n).Select(i => (1000 + i).ToString()).ToArray(),
                Setup = s => s.Store.Oyuncular.AddRange(Enumerable.Range(1, 3).Select(i =>
                    new GameServer.Oyuncu { Id = i, Fuid = (1000 + i).ToString(), AdSoyad = Adlar[i - 1], Cip = 10000 }))
            });
            // Device 1 was opened with the Session, so this adds devices 2..n, each starting in
            // the intro scene. The half second after it runs before any sign-in.
            game.Do("devices " + n);
            game.Do("wait 0.5");
            // giren defaults to 99 so that Math.Min signs in all n devices, while giren: 1 leaves
            // device 2 signed out. Sign-in goes in device order and each Giris leaves its own
            // device current, hence the switch back to device 1.
            for (int i = 1; i <= Math.Min(n, giren); i++) Giris(game, i);
            game.Do("device 1");
            return game;
        }

        private static void Giris(Game game, int cihaz)
        {
            game.Do("device " + cihaz);
            game.Do("click FbBaglan");
            // Three seconds of game time run on all devices after the tap on the login screen's
            // Facebook button, before the caller's next command.
            game.Do("wait 3");
        }

        /// <summary>Device 1 invites that friend from his row in the friends list ("Tekli"/"Esli").</summary>
        private static void Davet(Game game, string kime, string mod)
        {
            game.Do("device 1");
            game.Do("click ArkadaslarButton");
            // Splitting the list's description at each row's prefab name gives one piece per row,
            // plus the text before the first row. Keeping the pieces with an invite button leaves
            // the online friends' rows in the order their B_Davet buttons appear.
            var cevrimici = game.Show("ArkadasContent").Split("ArkadasPrefab(Clone)\n").Where(s => s.Contains("B_Davet")).ToList();
            // The +1 turns FindIndex's 0-based row into the number after #: with the friend in the
            // second online row, index 1 becomes B_Davet#2.
            game.Do("click B_Davet#" + (cevrimici.FindIndex(s => s.Contains(kime)) + 1));
            // mod picks B_TekliDavet or B_EsliDavet, the mode the invitation is sent in.
            game.Do("click B_" + mod + "Davet");
        }

        /// <summary>Devices 1 and 2 in a single-game party; device 1 is current.</summary>
        private static Game Parti()
        {
            var game = Cihazlar(2);
            Davet(game, "Mehmet Demir", "Tekli");
            game.Do("device 2");
            game.Do("click DavetiKabulEt");
            game.Do("device 1");
            return game;
        }

        /// <summary>Devices 1 and 2 pick quick play, single, and sit at one table, their hands
        /// dealt and (unless told not to) open.</summary>
        private static Game Masada(bool ac = true)
        {
            var game = Cihazlar(2);
            // The four clicks run with no wait between the two devices' picks, so both are
            // searching at the same time.
            foreach (string komut in new[] { "device 1", "click HemenOyna", "click TekliOyna", "device 2", "click HemenOyna", "click TekliOyna" })
                game.Do(komut);
            // Device 2 is opened first, then device 1, which stays current for the caller.
            foreach (int cihaz in new[] { 2, 1 })
            {
                game.Do("device " + cihaz);
                // Polls every 0.5 s, for up to 20 s, until the deal shows TıklaverAç. The call
                // then runs the UI event the scene table wires to that button,
                // KartlariGoster.BenimKartlariAc.
                Bekle(game, () => game.Shown("TıklaverAç"), 20);
                if (ac) game.Do("call KartlariGoster.BenimKartlariAc");
            }
            game.Do("wait 1");
            return game;
        }

        private static void Bekle(Game game, Func<bool> kosul, double saniye)
        {
            // The condition is tried before each half-second wait, so the assert fails only once t
            // reaches saniye. With saniye 3, tries come at t = 0, 0.5, ..., 3, and the seventh
            // failed try ends the test after 3 s of game time.
            for (double t = 0; !kosul(); t += 0.5)
            {
                // The failure message carries the current device's whole scene and its errors,
                // since the condition alone does not say what was on screen.
                Assert.True(t < saniye, "waited " + saniye + " s in vain:\n" + game.Show() + game.Session.Current.Errors);
                game.Do("wait 0.5");
            }
        }

        // ---- the jobs ----

        [Fact]
        public void AFriendShowsOnlineInTheMenuAndOfflineOnceHePlays()
        {
            // Only device 1 signs in, so its friend is offline when the list opens: neither an
            // invite button nor the friends notification shows.
            using var game = Cihazlar(2, giren: 1);
            game.Do("click ArkadaslarButton");
            Assert.False(game.Shown("B_Davet") || game.Shown("ArkadaslarBildirim"));
            Giris(game, 2);
            game.Do("device 1");
            // Piece 1 is the text after the first row marker, the first row. The list is read
            // again after device 2 signs in, without being reopened.
            string ilkSatir = game.Show("ArkadasContent").Split("ArkadasPrefab(Clone)")[1];
            Assert.True(ilkSatir.Contains("Mehmet Demir") && ilkSatir.Contains("B_Davet"), ilkSatir);
            Assert.Equal("1", game.TextOf("OnlineArkadasSayisi"));
            game.Do("device 2");
            // Once device 2 starts quick play, device 1 at once stops listing it as online, before
            // its game scene has loaded.
            game.Do("click HemenOyna");
            game.Do("click TekliOyna");
            game.Do("device 1");
            Assert.False(game.Shown("B_Davet") || game.Shown("ArkadaslarBildirim"));
            game.Do("wait 12");
            game.Do("device 2");
            // After 12 s device 2's log shows the single game's scene (build index 3) loaded, and
            // device 1 still lists no online friend.
            Assert.Contains("[scene 3 GSingle]", game.Log);
            game.Do("device 1");
            Assert.False(game.Shown("B_Davet") || game.Shown("ArkadaslarBildirim"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AnAcceptedInvitationSeatsBothInThePartyAndAtTheTableAsPartners()
        {
            using var game = Cihazlar(2);
            Davet(game, "Mehmet Demir", "Esli");
            Assert.Equal("Davet gönderildi.", game.TextOf("BilgiMesaji.1"));
            // No ready button shows on device 1 while it is alone in its party.
            Assert.False(game.Shown("HazirGonder"));
            game.Do("device 2");
            Assert.Equal("Ayşe Yılmaz seni oyuna davet ediyor!", game.TextOf("DavetMetni"));
            Assert.Equal("Eşli", game.TextOf("DavetModu"));
            game.Do("click DavetiKabulEt");
            foreach (int cihaz in new[] { 1, 2 })
            {
                game.Do("device " + cihaz);
                Assert.Equal("Eşli", game.TextOf("PartiModu"));
                // Each device lists itself in row 1 and the other in row 2. Since 2 - cihaz gives
                // 1 then 0, device 1 shows Adlar[0] then Adlar[1], and device 2 shows Adlar[1]
                // then Adlar[0].
                Assert.Equal(Adlar[cihaz - 1], game.TextOf("Oyuncu1.2"));
                Assert.Equal(Adlar[2 - cihaz], game.TextOf("Oyuncu2.2"));
                Assert.True(game.Shown("HazirGonder"));
                Assert.Contains("// Eşli oyunlarda 2 veya 4 kişi olmalısınız.", game.TextOf("ChatAlani"));
            }
            game.Do("device 1");
            // Device 1's chat also carries the note that the guest joined.
            Assert.Contains("// Mehmet Demir partiye katıldı.", game.TextOf("ChatAlani"));

            // Ready, the party sits as partners: each sees the other at the top seat.
            foreach (int cihaz in new[] { 1, 2 })
            {
                game.Do("device " + cihaz);
                game.Do("click HazirGonder");
            }
            game.Do("wait 12");
            foreach (int cihaz in new[] { 1, 2 })
            {
                game.Do("device " + cihaz);
                // Each device waits up to 10 s for its hand before the seat is clicked.
                Bekle(game, () => game.Shown("TıklaverAç"), 10);
                game.Do("click OyuncuUst");
                // ProfilEkrani(Clone) is the profile panel made from the ProfilPrefab the scene
                // table binds to ProfilEkrani; its child 4 holds the player's name.
                Assert.Equal(Adlar[2 - cihaz], game.TextOf("ProfilEkrani(Clone).4"));
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void WhenBothAreReadyThePartyPlaysAgainstTwoComputers()
        {
            using var game = Parti();
            game.Do("click HazirGonder");
            game.Do("device 2");
            // On device 2, device 1 is in row 2, and child 3 of that row shows once device 1 is
            // ready.
            Assert.True(game.Shown("Oyuncu2.3"));
            game.Do("click HazirGonder");
            // The second ready closes the party panel at once and starts the search in the party's
            // single mode.
            Assert.False(game.Shown("PartiEkrani"));
            Assert.Equal("Rakip aranıyor.. [Tekli]", game.TextOf("RakipAraniyor.1"));
            game.Do("wait 12");
            Assert.Contains("[scene 3 GSingle]", game.Log);
            game.Do("device 1");
            Bekle(game, () => game.Shown("TıklaverAç"), 10);
            game.Do("click OyuncuSag");
            // In the single game the party member sits at device 1's right.
            Assert.Equal("Mehmet Demir", game.TextOf("ProfilEkrani(Clone).4"));
            game.Do("click OyuncuSag");
            foreach (string yer in new[] { "OyuncuUst", "OyuncuSol" })
            {
                // Each seat click waits 2 s first, the delay of the animation event that calls
                // BilgiMesajiKapat.Resetle once that message object becomes active.
                game.Do("wait 2");
                game.Do("click " + yer);
                // The top and left seats hold computers, whose profiles give only a message.
                Assert.Equal("Bilgisayarların profili yok", game.TextOf("BilgiMesajiKapat"));
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void PartyChatReachesBothAndALeaverEmptiesHisSeat()
        {
            using var game = Parti();
            game.Do("device 2");
            game.Do("type MesajInput Selam");
            game.Do("click MesajGonder");
            // Sending clears the input field on the sender's device.
            Assert.Contains("MesajInput input=\"\"", game.Show("MesajInput"));
            Assert.EndsWith("<color=#FF6E00FF><b>Mehmet Demir</b></color>\\nSelam", game.TextOf("ChatAlani"));
            game.Do("device 1");
            // The receiver's chat ends with the same text, but the sender's name carries another
            // color than on the sender's own device.
            Assert.EndsWith("<color=#00B017FF><b>Mehmet Demir</b></color>\\nSelam", game.TextOf("ChatAlani"));
            game.Do("click RewVideoAc");
            // While in a party the rewarded-video button gives only a message, and the video panel
            // stays hidden.
            Assert.Equal("Partideyken video izleyemezsin!", game.TextOf("BilgiMesaji.1"));
            Assert.False(game.Shown("IzleKazanEkrani"));

            game.Do("device 2");
            game.Do("click CikisOnayAc");
            game.Do("click PartidenCik");
            Assert.Equal("Partiden ayrıldın.", game.TextOf("BilgiMesaji.1"));
            Assert.False(game.Shown("PartiEkrani"));
            game.Do("device 1");
            // After the guest leaves, device 1's second row reads Boş, its chat ends with the
            // leave note, and the ready button hides as when device 1 was alone.
            Assert.Equal("Boş", game.TextOf("Oyuncu2.2"));
            Assert.EndsWith("// Mehmet Demir partiyi terketti.</color></i>", game.TextOf("ChatAlani"));
            Assert.False(game.Shown("HazirGonder"));
            game.NoScriptErrors();
        }

        [Fact]
        public void QuickPlaySeatsTwoDevicesAtOneTableAndTheComputerTakesALeaversSeat()
        {
            using var game = Masada();
            // Device 1 sees the clock at its right seat and no bidding panel, while device 2 has
            // the panel and its own clock. So device 2 sits at device 1's right and bids first.
            Assert.True(game.Shown("SaatSag") && !game.Shown("IhaleEkrani"));
            game.Do("click OyuncuSag");
            Assert.Equal("Mehmet Demir", game.TextOf("ProfilEkrani(Clone).4"));
            game.Do("click OyuncuSag");
            game.Do("device 2");
            Assert.True(game.Shown("IhaleEkrani") && game.Shown("SaatBen"));
            game.Do("click CikisEkraniAc");
            game.Do("click MasadanAyril");
            game.Do("device 1");
            Assert.Equal("Mehmet Demir masadan ayrıldı.", game.TextOf("BilgiMesajiKapat"));
            // The leaver's seat switches to the guest picture.
            Assert.Contains("sprite=MisafirResmi", game.Show("OyuncuSag"));
            // The player now at the right bids within 3 s.
            Bekle(game, () => game.Shown("IhaleSag"), 3);
            // The game then runs to its results screen within 400 s of game time.
            Bekle(game, () => game.Shown("SonucEkrani"), 400);
            game.NoScriptErrors();
        }

        [Fact]
        public void AFriendRequestFromTheTableIsAnsweredOnTheOtherDevice()
        {
            using var game = Masada();
            // Iste waits 2 s so the 2 s Resetle event of the previous message can run. It then
            // opens the profile at the given seat and sends a request from it.
            void Iste(int cihaz, string yer)
            {
                game.Do("device " + cihaz);
                game.Do("wait 2");
                game.Do("click " + yer);
                game.Do("click ArkadasEkle");
            }
            Iste(1, "OyuncuSag");
            Assert.Equal("Arkadaşlık talebiniz gönderildi.", game.TextOf("BilgiMesajiKapat"));
            game.Do("device 2");
            Assert.Equal("Ayşe Yılmaz seni arkadaş listesine eklemek istiyor. Kabul ediyor musun?", game.TextOf("ArkadaslikTalebi.1"));
            game.Do("click Reddet");
            Assert.False(game.Shown("ArkadaslikTalebi"));

            Iste(1, "OyuncuSag");
            // A second request to the same player is refused on the sender's side and never
            // reaches device 2.
            Assert.Equal("Aynı kişiye bir kez talep yollayabilirsin.", game.TextOf("BilgiMesajiKapat"));
            game.Do("device 2");
            Assert.False(game.Shown("ArkadaslikTalebi"));

            // Device 2 finds device 1 at its left seat, the mirror of device 1 finding device 2 at
            // its right.
            Iste(2, "OyuncuSol");
            game.Do("device 1");
            game.Do("click KabulEt");
            Assert.Equal("Arkadaşlık talebi kabul edildi.", game.TextOf("BilgiMesajiKapat"));
            // The server keeps the refused request, with Kabul false, next to the accepted reverse
            // one, in the order sent and as sender > receiver by Fuid.
            Assert.Equal(new[] { "1001>1002 False", "1002>1001 True" },
                game.Server.Store.Talepler.Select(t => t.Gonderen + ">" + t.Alan + " " + t.Kabul));
            game.NoScriptErrors();
        }

        [Fact]
        public void BubblesShowAtTheSendersSeatOnTheOtherDevice()
        {
            using var game = Masada();
            game.Do("click Baloncuk");
            game.Do("click GonderGulen");
            game.Do("device 2");
            // Device 1's laughing bubble shows at device 2's left seat, where device 1 sits for
            // it.
            Assert.True(game.Shown("SolGulen"));
            game.Do("click Baloncuk");
            game.Do("click GonderTesekkurler");
            game.Do("device 1");
            // A thanks message is not one of the four face bubbles, so it shows as the right
            // seat's SagBalon with a thanks sprite.
            Assert.Contains("sprite=SagTesekkurler", game.Show("SagBalon"));
            Assert.False(game.Shown("SagGulen") || game.Shown("SolBalon"));
            game.Do("wait 2");
            // SagBalon's animation event calls DeaktifEt.BeniDeaktifEt 2 s after it becomes
            // active, so after the 2 s wait it is hidden.
            Assert.False(game.Shown("SagBalon"));
            game.NoScriptErrors();
        }

        // ---- the error paths they rest on ----

        [Fact]
        public void APlayerLeavingBeforeTheBiddingSendsTheOtherBackWithHisFeeRefunded()
        {
            // The hands stay closed, so device 2 leaves before any bidding.
            using var game = Masada(ac: false);
            game.Do("device 2");
            game.Do("click CikisEkraniAc");
            game.Do("click MasadanAyril");
            game.Do("device 1");
            Assert.StartsWith("Üzgünüz! Oyunculardan biri bağlanamadı", game.TextOf("HataEkrani.1"));
            // Players 1 and 2 are devices 1 and 2. Device 1's player is back at 10 000, while the
            // leaver ends at 10 000 − 400 − 2 × 400 = 8 800.
            Assert.Equal(new[] { 10000, 10000 - 400 - 2 * 400 }, game.Server.Store.Oyuncular.Take(2).Select(o => o.Cip));
            game.Do("click MenuyeDon");
            game.Do("wait 3");
            // Three seconds after MenuyeDon, device 1 is back where quick play can be picked.
            Assert.True(game.Shown("HemenOyna"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AnInvitationIsAcceptedAfterSigningOutAndInAgain()
        {
            using var game = Cihazlar(2);
            game.Do("device 2");
            game.Do("click FaceButton");
            // Device 2 signs out through the Facebook button and, after a second, signs in again
            // before the invitation is sent.
            game.Do("click FaceCikisYapButton");
            game.Do("wait 1");
            Giris(game, 2);
            Davet(game, "Mehmet Demir", "Tekli");
            game.Do("device 2");
            game.Do("click DavetiKabulEt");
            Assert.Equal("Mehmet Demir", game.TextOf("Oyuncu1.2"));
            game.Do("device 1");
            game.Do("click HazirGonder");
            game.Do("device 2");
            game.Do("click HazirGonder");
            Assert.Equal("Rakip aranıyor.. [Tekli]", game.TextOf("RakipAraniyor.1"));
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData("refused", 1, "Mehmet Demir davetini reddetti.")]
        [InlineData("no answer", 2, null)]
        [InlineData("party gone", 2, "Parti odası kapanmış")]   // 32758
        [InlineData("party playing", 2, "Parti odası kapanmış.")] // 32764
        public void AnInvitationNotTakenUpLeavesTheFriendFreeAgain(string durum, int cihaz, string mesaj)
        {
            // Only "party playing" needs a third device, for the party that goes to a game while
            // device 2's invitation is still open.
            using var game = Cihazlar(durum == "party playing" ? 3 : 2);
            Davet(game, "Mehmet Demir", "Tekli");
            switch (durum)
            {
                case "refused":
                    game.Do("device 2");
                    game.Do("click DavetiReddet");
                    break;
                case "no answer":
                    // The invitation still shows after 19.5 s. The next 0.5 s and the common wait
                    // after the switch then run before the check that it is gone.
                    game.Do("wait 19.5");
                    game.Do("device 2");
                    Assert.True(game.Shown("DavetEkrani"));
                    game.Do("wait 0.5");
                    break;
                case "party gone":
                    // Device 1 leaves its party before device 2 accepts.
                    game.Do("click CikisOnayAc");
                    game.Do("click PartidenCik");
                    game.Do("device 2");
                    game.Do("click DavetiKabulEt");
                    break;
                case "party playing":
                    Davet(game, "Zeynep Çelik", "Tekli");
                    game.Do("device 3");
                    game.Do("click DavetiKabulEt");
                    game.Do("click HazirGonder");
                    game.Do("device 1");
                    game.Do("click HazirGonder");
                    // Device 1's party with device 3 readies up and after 12 s has gone to its
                    // game. Device 2 then accepts the old invitation.
                    game.Do("wait 12");
                    game.Do("device 2");
                    game.Do("click DavetiKabulEt");
                    break;
            }
            game.Do("wait 0.5");
            game.Do("device " + cihaz);
            // For "refused" the message is read on device 1, the inviter. The party cases read it
            // on device 2, and "no answer" checks none.
            if (mesaj != null) Assert.Equal(mesaj, game.TextOf("BilgiMesaji.1"));
            game.Do("device 2");
            Assert.False(game.Shown("DavetEkrani") || game.Shown("PartiEkrani"));
            // Device 2 is free again: no invitation or party panel shows, and the friends button
            // still takes a click.
            Assert.Equal("clicked ArkadaslarButton", game.Do("click ArkadaslarButton"));
            // The cloud's chat entry for user 1002 shows status 2.
            Assert.Contains("chat 1002 status 2 ", PhotonCloud.Cloud.Describe());
            game.NoScriptErrors();
        }
    }
}
