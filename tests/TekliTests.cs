// Issue 6: quick play and the single game against three computer players, as a player sees it.
// The deal is random, so each test reads the hand and the table from the screen and checks the
// rules against what it sees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Plays through the screen: it reads the hand, the table and the counters from screen dumps,
    /// taps cards, and compares what the game does with the rules coded here.
    /// </summary>
    public class TekliTests
    {
        /// <summary>
        /// Tip is the lower-case suit and No the rank, with J, Q, K and As as 11 to 14. Record
        /// equality by value is what Distinct, Except, Contains and IndexOf rely on below.
        /// </summary>
        internal sealed record Kart(string Tip, int No);

        private static readonly string[] Yerler = { "Ben", "Sag", "Ust", "Sol" }; // seats 1-4 seen from seat 1

        /// <summary>Quick play from the menu until the dealt hand is open.</summary>
        private static void Otur(Game game)
        {
            // Each step waits up to 30 seconds: first for TıklaverAç, then, after the hand is
            // opened, for the bidding screen.
            game.Do("click HemenOyna");
            game.Do("click TekliOyna");
            Bekle(game, () => game.Shown("TıklaverAç"), 30);
            game.Do("call KartlariGoster.BenimKartlariAc");
            Bekle(game, () => game.Shown("IhaleEkrani"), 30);
        }

        /// <summary>
        /// Checks the condition before each 0.25-second step of game time and fails once t reaches
        /// the limit, with the screen dump and device errors in the message. A limit of 30 allows
        /// 120 steps.
        /// </summary>
        internal static void Bekle(Game game, Func<bool> kosul, double saniye)
        {
            for (double t = 0; !kosul(); t += 0.25)
            {
                Assert.True(t < saniye, "waited " + saniye + " s in vain:\n" + game.Show() + game.Session.Current.Errors);
                game.Do("wait 0.25");
            }
        }

        internal static Kart Oku(string satir)
        {
            // Handles two forms: card=kupa12, or a sprite whose name ends in suit and rank, where
            // sprite=XKupaQ gives (kupa, 12) and As gives 14. Any other line gives null.
            Match m = Regex.Match(satir, @"card=(maca|kupa|karo|sinek)(\d+)");
            if (m.Success) return new Kart(m.Groups[1].Value, int.Parse(m.Groups[2].Value));
            m = Regex.Match(satir, @"sprite=\w*?(Maca|Kupa|Karo|Sinek)(\d+|J|Q|K|As)$");
            if (!m.Success) return null;
            string no = m.Groups[2].Value;
            return new Kart(m.Groups[1].Value.ToLowerInvariant(), no == "J" ? 11 : no == "Q" ? 12 : no == "K" ? 13 : no == "As" ? 14 : int.Parse(no));
        }

        private static List<Kart> El(Game game)
        {
            // The hand comes in screen order, which is the order Tikla's index counts in.
            return game.Show("BenimKartlarim").Split('\n').Select(Oku).Where(k => k != null).ToList();
        }

        /// <summary>The cards on the table by seat (null where none), read from the thrown cards.</summary>
        private static Kart[] Yerdekiler(Game game)
        {
            var yer = new Kart[4];
            // My card is the first Kart(Clone) line at two-space indent under CanvasOyun. Each
            // other seat's card is the first line of its Atilan dump, if that is shown.
            yer[0] = game.Show("CanvasOyun").Split('\n').Where(s => s.StartsWith("  Kart(Clone)")).Select(Oku).FirstOrDefault();
            for (int i = 1; i < 4; i++) yer[i] = game.Shown(Yerler[i] + "Atilan") ? Oku(game.Show(Yerler[i] + "Atilan").Split('\n')[0]) : null;
            return yer;
        }

        internal static int[] Sayaclar(Game game, int kisim)
        {
            // Reads each seat's "taken/needed" text: kisim 0 picks taken, 1 picks needed. "2/5"
            // becomes "2/5/0/0" and gives 2 or 5; a text without a slash, such as "3", still has a
            // part 1 of 0; an empty text gives 0.
            return Yerler.Select(y => (game.TextOf(y + "IhaleText") + "/0/0").Split('/')).Select(p => p[0] == "" ? 0 : int.Parse(p[kisim])).ToArray();
        }

        internal static string Koz(Game game)
        {
            // Trump comes from the Wooden sprite, and is null while no such sprite is shown.
            Match m = Regex.Match(game.Show("Wooden"), "sprite=Wooden(Maca|Kupa|Karo|Sinek)");
            return m.Success ? m.Groups[1].Value.ToLowerInvariant() : null;
        }

        /// <summary>The winning card so far: the highest trump, else the highest card of the suit led.</summary>
        internal static Kart EnBuyuk(IEnumerable<Kart> sirayla, string koz)
        {
            // Cards must come in play order from the leader. A card of the winner's suit must be
            // higher to win, and another suit wins only if it is trump. With maca as trump, kupa5,
            // kupa9, maca2, kupa14 gives kupa9, then maca2, which kupa14 cannot beat.
            Kart enBuyuk = null;
            foreach (Kart k in sirayla)
                if (enBuyuk == null || (k.Tip == enBuyuk.Tip ? k.No > enBuyuk.No : k.Tip == koz)) enBuyuk = k;
            return enBuyuk;
        }

        /// <summary>The cards the rules let me play: follow suit and beat the winning card if I can,
        /// else trump (over a trump on the table if I can), else anything; no trump lead before
        /// trump is broken unless I hold only trumps.</summary>
        internal static List<Kart> Yasal(List<Kart> el, List<Kart> yer, string koz, bool kozCikti)
        {
            // On a lead, trumps are left out until one has been played, unless the hand holds
            // nothing else.
            if (yer.Count == 0)
            {
                var kozsuz = el.Where(k => k.Tip != koz).ToList();
                return kozCikti || kozsuz.Count == 0 ? el : kozsuz;
            }
            Kart enBuyuk = EnBuyuk(yer, koz);
            var uyan = el.Where(k => k.Tip == yer[0].Tip).ToList();
            var kozlar = el.Where(k => k.Tip == koz).ToList();
            var secenek = uyan.Count > 0 ? uyan : kozlar.Count > 0 ? kozlar : el;
            var yenen = secenek.Where(k => k.Tip == enBuyuk.Tip && k.No > enBuyuk.No).ToList();
            return yenen.Count > 0 ? yenen : secenek;
        }

        /// <summary>What one game showed: each trick (cards by seat, leader, winner the screen gave)
        /// and each of my turns (hand, table, allowed by the rules, refused by the game, played).</summary>
        private sealed class Oyun
        {
            /// <summary>
            /// One entry per trick: cards by seat index (0 is me), leader and winner seat indexes,
            /// and the trump.
            /// </summary>
            public readonly List<(Kart[] Kartlar, int Baslayan, int Kazanan, string Koz)> Turlar = new();
            /// <summary>
            /// One entry per turn of mine; Sure is true when the clock played the card.
            /// </summary>
            public readonly List<(List<Kart> El, List<Kart> Yasal, List<Kart> Reddedilen, Kart Oynanan, bool Sure)> Siralarim = new();
        }

        /// <summary>Plays the game on from the end of the bidding (a computer chooses trump within two
        /// seconds unless I have chosen) to the result screen: at each of my turns it taps up to four cards the rules
        /// forbid (those of the suit led first, then trumps), then the card `sec` picks among the allowed (or, where it picks none, lets the clock run out).</summary>
        private static Oyun Oyna(Game game, Func<List<Kart>, Kart> sec)
        {
            var oyun = new Oyun();
            // Bidding is over once every seat's needed counter is above 0. Then 2.5 seconds pass,
            // and up to 17 more for KozEkrani to close.
            Bekle(game, () => Sayaclar(game, 1).All(n => n > 0), 60);
            game.Do("wait 2.5");
            Bekle(game, () => !game.Shown("KozEkrani"), 17);
            string koz = Koz(game);
            int[] gerekli = Sayaclar(game, 1), alinan = Sayaclar(game, 0);
            // The seat whose needed count is not 1 is taken as the bid winner, who leads the first
            // trick.
            int baslayan = Array.FindIndex(gerekli, n => n != 1);
            bool kozCikti = false;
            while (!game.Shown("SonucEkrani"))
            {
                Kart[] yer = Yerdekiler(game);
                // A full table is a finished trick. Exactly one seat's taken count must have
                // risen, by exactly one; that seat leads next, and any trump in the trick marks
                // trump as played.
                if (yer.All(k => k != null))
                {
                    int[] simdi = Sayaclar(game, 0);
                    int kazanan = Assert.Single(Enumerable.Range(0, 4), i => simdi[i] != alinan[i]);
                    Assert.Equal(alinan[kazanan] + 1, simdi[kazanan]);
                    oyun.Turlar.Add((yer, baslayan, kazanan, koz));
                    kozCikti |= yer.Any(k => k.Tip == koz);
                    alinan = simdi;
                    baslayan = kazanan;
                    // Waiting for the table to clear keeps the same trick from being counted again
                    // on the next pass.
                    Bekle(game, () => Yerdekiler(game).All(k => k == null) || game.Shown("SonucEkrani"), 10);
                }
                else if (game.Shown("SaatBen"))
                {
                    // The cards played so far, in order from the leader, up to the first empty
                    // seat.
                    var sirayla = Enumerable.Range(0, 4).Select(i => yer[(baslayan + i) % 4]).TakeWhile(k => k != null).ToList();
                    List<Kart> el = El(game);
                    List<Kart> yasal = Yasal(el, sirayla, koz, kozCikti);
                    var reddedilen = new List<Kart>();
                    // Forbidden cards, ordered with the suit led first, then trumps, then the
                    // rest.
                    var yasak = el.Except(yasal).OrderBy(k => k.Tip == sirayla.FirstOrDefault()?.Tip ? 0 : k.Tip == koz ? 1 : 2);
                    // Up to four forbidden cards are tapped, each twice, and only while my seat is
                    // empty. Any answer other than "Kart yasak" ends the tries. Indexes come from
                    // the hand read before the taps; a refused tap leaves the hand unchanged.
                    foreach (Kart k in yasak.Take(4).TakeWhile(k => Yerdekiler(game)[0] == null))
                    {
                        Tikla(game, el.IndexOf(k), 2);
                        if (game.TextOf("BilgiMesajiKapat") == "Kart yasak") reddedilen.Add(k);
                        else break;
                        game.Do("wait 2");
                    }
                    // If a forbidden card got through, nothing is chosen. A null choice waits up
                    // to 17 seconds for the clock to play; otherwise the chosen card is tapped
                    // twice at its index in a fresh read of the hand.
                    Kart secilen = Yerdekiler(game)[0] == null ? sec(yasal) : null;
                    if (secilen == null) Bekle(game, () => Yerdekiler(game)[0] != null, 17);
                    else Tikla(game, El(game).IndexOf(secilen), 2);
                    // Whatever now lies at my seat is recorded as played, together with whether
                    // the clock played it.
                    Kart oynanan = Yerdekiler(game)[0];
                    oyun.Siralarim.Add((el, yasal, reddedilen, oynanan, secilen == null));
                    kozCikti |= oynanan?.Tip == koz;
                }
                game.Do("wait 0.25");
            }
            return oyun;
        }

        /// <summary>Plays that many games in a row at the table (the first one's hand is open).</summary>
        private static List<Oyun> Oyunlar(Game game, int kac, Func<List<Kart>, Kart> sec)
        {
            // The first game's hand is already open from Otur. Each later game waits up to 20
            // seconds for TıklaverAç, then opens the hand.
            var oyunlar = new List<Oyun> { Oyna(game, sec) };
            while (oyunlar.Count < kac)
            {
                Bekle(game, () => game.Shown("TıklaverAç"), 20);
                game.Do("call KartlariGoster.BenimKartlariAc");
                oyunlar.Add(Oyna(game, sec));
            }
            return oyunlar;
        }

        /// <summary>Taps the k-th card of my hand (0-based) that many times.</summary>
        private static void Tikla(Game game, int k, int kez)
        {
            // Click targets count from 1, so k = 0 taps Kart(Clone)#1.
            for (int i = 0; i < kez; i++) game.Do("click Kart(Clone)#" + (k + 1));
        }

        /// <summary>
        /// Dots are thousand separators on screen: "1.090" gives 1090 and "-1.200" gives -1200.
        /// </summary>
        internal static int Sayi(string metin) { return int.Parse(metin.Replace(".", "")); }

        // ---- the jobs ----

        [Fact]
        public void QuickPlaySearchesCancelsAndStartsTheTableAfterTenSeconds()
        {
            // 249 chips is refused with a message and no search, while a guest's usual 250 can
            // join.
            using (var fakir = MenuTests.Guest(("MCip", 249)))
            {
                fakir.Do("click HemenOyna");
                fakir.Do("click TekliOyna");
                Assert.Equal("Yeterli çipin yok!", fakir.TextOf("BilgiMesaji.1"));
                Assert.False(fakir.Shown("RakipAraniyor"));
            }
            using var game = MenuTests.Guest();
            game.Do("click HemenOyna");
            game.Do("click TekliOyna");
            Assert.Equal("Rakip aranıyor.. [Tekli]", game.TextOf("RakipAraniyor.1"));
            // After a cancel, 12 seconds pass without scene 3 loading. A new search loads it
            // between 9.5 and 11.5 seconds in.
            game.Do("click RakipAramaIptal");
            game.Do("wait 12");
            Assert.False(game.Shown("RakipAraniyor"));
            Assert.DoesNotContain("[scene 3", game.Log);
            game.Do("click HemenOyna");
            game.Do("click TekliOyna");
            game.Do("wait 9.5");
            Assert.DoesNotContain("[scene 3", game.Log);
            game.Do("wait 2");
            Assert.Contains("[scene 3 GSingle]", game.Log);
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(false, 250, 100)]
        [InlineData(true, 10000, 400)]
        public void TheEntryFeeIsChargedAndThirteenSortedCardsAreDealt(bool facebook, int cip, int bedel)
        {
            // Each row gives Facebook or guest, the starting chips and the fee expected: a guest's
            // 250 pays 100, and a Facebook user with 10000 pays 400.
            using var game = facebook ? MenuTests.FacebookUser(me => me.Cip = cip) : MenuTests.Guest();
            Otur(game);
            if (facebook) Assert.Equal(cip - bedel, MenuTests.Me(game).Cip);
            else Assert.Equal(cip - bedel, game.Prefs().GetProperty("MCip").GetInt32());
            Assert.True(game.Shown("GirisBedeliSlider"));
            List<Kart> el = El(game);
            // 13 distinct cards, ordered maca, kupa, sinek, karo, with ranks high to low within
            // each suit.
            Assert.Equal(13, el.Distinct().Count());
            string sira = "maca kupa sinek karo";
            Assert.Equal(el.OrderBy(k => sira.IndexOf(k.Tip)).ThenByDescending(k => k.No), el);
            game.NoScriptErrors();
        }

        [Fact]
        public void ComputersBidBeforeMeAndMyTimeoutPasses()
        {
            using var game = MenuTests.Guest();
            Otur(game);
            // All three computers have bid or passed before my bidding screen. Sixteen seconds
            // with no bid of mine closes it and shows BenPas.
            foreach (string yer in new[] { "Sag", "Ust", "Sol" })
                Assert.Matches("sprite=" + yer + @"(Pas|\d+)", game.Show("Ihale" + yer));
            game.Do("wait 16");
            Assert.False(game.Shown("IhaleEkrani"));
            Assert.Contains("sprite=BenPas", game.Show("IhaleBen"));
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData("SinekSec")]
        [InlineData(null)]
        public void TheBidWinnerChoosesTrumpOrGetsHisLongestSuit(string dugme)
        {
            using var game = MenuTests.Guest();
            Otur(game);
            // A bid of 13 wins at once and opens the trump choice, with 0/13 on my counter.
            game.Do("click Ihale13");
            Assert.True(game.Shown("KozEkrani"));
            Assert.Equal("0/13", game.TextOf("BenIhaleText"));
            List<Kart> el = El(game);
            if (dugme != null) game.Do("click " + dugme);
            else game.Do("wait 16");
            // Without a tap, trump must be my longest suit. OrderByDescending is stable, so a tie
            // goes to the suit listed first.
            string beklenen = dugme != null ? "sinek"
                : new[] { "maca", "kupa", "sinek", "karo" }.OrderByDescending(t => el.Count(k => k.Tip == t)).First();
            Assert.Equal(beklenen, Koz(game));
            var adi = new Dictionary<string, string> { ["maca"] = "Maça", ["kupa"] = "Kupa", ["karo"] = "Karo", ["sinek"] = "Sinek" };
            Assert.Equal("Koz " + adi[beklenen] + "!", game.TextOf("KozBalonBen.0"));
            game.NoScriptErrors();
        }

        [Fact]
        public void CardsArePlayedByTappingTwiceInTurnAndTheClockPlaysTheHighestAllowed()
        {
            using var game = MenuTests.Guest();
            Otur(game);
            // A tap before my turn gets the wait message.
            Tikla(game, 0, 2);
            Assert.Equal("Sıranı beklemelisin", game.TextOf("BilgiMesajiKapat"));
            int sira = 0;
            // Turns alternate: even turns play the last allowed card in hand order, and odd turns
            // return null so the clock plays.
            Oyun oyun = Oyna(game, yasal => sira++ % 2 == 0 ? yasal.Last() : null);
            Assert.Equal(13, oyun.Turlar.Count);
            Assert.Equal(13, oyun.Siralarim.Count);
            foreach (var s in oyun.Siralarim)
            {
                Assert.Contains(s.Oynanan, s.Yasal);
                // When the clock plays, it must play the highest-ranked allowed card.
                Assert.Equal(s.Sure ? s.Yasal.Max(k => k.No) : s.Yasal.Last().No, s.Oynanan.No);
            }
            // The taken counts in the four result rows must add up to the 13 tricks.
            Assert.Equal(13, Enumerable.Range(1, 4).Sum(i => Sayi(game.TextOf("Oyuncu" + i + ".3").Split('/')[0])));
            game.NoScriptErrors();
        }

        [Fact]
        public void AfterThirteenTricksTheServerCountsTheGameAndTheNextOneStartsOrTheMenuShowsTheNewFigures()
        {
            // 250 chips minus the fee of 100 leaves 150 during play.
            using var game = MenuTests.FacebookUser(me => me.Cip = 250);
            Otur(game);
            Oyna(game, yasal => yasal.First());
            GameServer.Oyuncu ben = MenuTests.Me(game);
            Assert.Equal(1, ben.ToplamOyun);
            // A loss takes at most the 150 left, so "-276" counts as -150 and leaves 0; a gain is
            // added in full.
            int kazanc = game.TextOf("Kazanc").StartsWith("+") ? Sayi(game.TextOf("Kazanc")) : -Math.Min(150, -Sayi(game.TextOf("Kazanc")));
            Assert.Equal(150 + kazanc, ben.Cip);
            int sonCip = ben.Cip;

            Bekle(game, () => game.Shown("TıklaverAç"), 20);
            // The next game starts on its own and charges 100 again.
            Assert.Equal(sonCip - 100, MenuTests.Me(game).Cip);
            Assert.False(game.Shown("SonucEkrani"));
            game.Do("call KartlariGoster.BenimKartlariAc");
            Oyna(game, yasal => yasal.First());
            Bekle(game, () => game.Shown("MenuyeDon"), 10);
            game.Do("click MenuyeDon");
            game.Do("wait 3");
            Assert.Equal(2, MenuTests.Me(game).ToplamOyun);
            // The menu groups thousands with a dot, as is-IS formats N0, so 20250 shows as 20.250.
            Assert.Equal(MenuTests.Me(game).Cip.ToString("N0", new System.Globalization.CultureInfo("is-IS")), game.TextOf("CipText"));
            Assert.True(game.Shown("HemenOyna"));
            game.NoScriptErrors();
        }

        [Fact]
        public void BoostersAreBoughtWithStonesWhileTheyLast()
        {
            // With 10 stones the doubler's price of 10 can be paid, and bids cannot be tapped
            // while confirming. After buying, the stones drop to 0, so the shield's 20 is refused.
            using var game = MenuTests.FacebookUser(me => { me.Cip = 250; me.Tas = 10; });
            Otur(game);
            game.Do("click IkiKatiAl");
            Assert.Equal("10", game.TextOf("BoosterOnayEkrani.3"));
            Assert.Contains("(no tap)", game.Show("Ihale5"));
            game.Do("click Onayla");
            game.Do("wait 0.5");
            Assert.Equal("İki katı çip aktif!", game.TextOf("BilgiMesajiKapat"));
            Assert.True(game.Shown("IkiKatiSol"));
            Assert.False(game.Shown("IkiKatiAl"));
            Assert.Equal(0, MenuTests.Me(game).Tas);
            game.Do("wait 2");
            game.Do("click KalkanAl");
            Assert.Equal("20", game.TextOf("BoosterOnayEkrani.3"));
            game.Do("click Onayla");
            Assert.Equal("Yeterli taşın yok", game.TextOf("BilgiMesajiKapat"));
            Assert.False(game.Shown("KalkanSag"));
            Assert.Equal(0, MenuTests.Me(game).Tas);
            game.NoScriptErrors();
        }

        [Fact]
        public void MenuTableColourBubbleComputerProfilesAndLeavingWithThePenalty()
        {
            using var game = MenuTests.FacebookUser(me => me.Cip = 250);
            Otur(game);
            game.Do("click MenuAc");
            // The table menu shows the user's name, 100, and the 600 that the gain test divides by
            // 13.
            Assert.Equal("Ayşe Yılmaz", game.TextOf("MenuEkrani.5"));
            Assert.Equal("100", game.TextOf("MenuEkrani.8"));
            Assert.Equal("600", game.TextOf("MenuEkrani.9"));
            game.Do("click MenuKapat");
            Assert.False(game.Shown("MenuEkrani"));

            game.Do("click KirmiziYap");
            // KirmiziYap stores MasaRengi 2 and closes the colour choice.
            Assert.Equal(2, game.Prefs().GetProperty("MasaRengi").GetInt32());
            Assert.False(game.Shown("MasaRenkleri"));

            // The chat bubble hides the hand until an emote is sent; the emote is gone two seconds
            // later.
            game.Do("click Baloncuk");
            Assert.False(game.Shown("BenimKartlarim"));
            game.Do("click GonderGulen");
            Assert.True(game.Shown("Gulen") && game.Shown("BenimKartlarim"));
            game.Do("wait 2");
            Assert.False(game.Shown("Gulen"));

            foreach (string yer in new[] { "OyuncuSag", "OyuncuUst", "OyuncuSol" })
            {
                game.Do("wait 2");
                game.Do("click " + yer);
                Assert.Equal("Bilgisayarların profili yok", game.TextOf("BilgiMesajiKapat"));
            }

            game.Do("click CikisEkraniAc");
            // The exit screen names a 200 penalty. Leaving after the 100 fee takes 250 − 100 − 200
            // = −50, which the menu shows as is.
            Assert.Contains("200", game.TextOf("CikisEkrani.1"));
            game.Do("click MasadanAyril");
            game.Do("wait 3");
            Assert.Equal(250 - 100 - 200, MenuTests.Me(game).Cip);
            Assert.True(game.Shown("HemenOyna"));
            Assert.Equal("-50", game.TextOf("CipText"));
            game.NoScriptErrors();
        }

        // ---- the rules the jobs rest on ----

        [Fact]
        public void OnlyTheCardsTheRulesAllowCanBePlayed()
        {
            using var game = MenuTests.Guest();
            Otur(game);
            // Seed 6 fixes the sequence of choices, but the deals still vary.
            var rnd = new Random(6);
            var siralarim = Oyunlar(game, 6, yasal => yasal[rnd.Next(yasal.Count)]).SelectMany(o => o.Siralarim).ToList();
            // Across the six games, at least one turn must have had a refused card.
            Assert.Contains(siralarim, s => s.Reddedilen.Count > 0);
            foreach (var s in siralarim)
            {
                // Every forbidden card tapped, up to four, must have been refused.
                Assert.Equal(Math.Min(4, s.El.Count - s.Yasal.Count), s.Reddedilen.Count);
                Assert.True(s.Yasal.Contains(s.Oynanan), "played " + s.Oynanan + " of " + string.Join(" ", s.El) + ", allowed " + string.Join(" ", s.Yasal));
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void EachTrickGoesToTheHighestTrumpElseTheHighestCardOfTheSuitLed()
        {
            using var game = MenuTests.Guest();
            Otur(game);
            foreach (var tur in Oyunlar(game, 3, yasal => yasal.First()).SelectMany(o => o.Turlar))
            {
                // The cards are reordered from the leader. The winner EnBuyuk picks must be the
                // seat whose taken count rose.
                var sirayla = Enumerable.Range(0, 4).Select(i => tur.Kartlar[(tur.Baslayan + i) % 4]).ToList();
                Assert.Equal(Array.IndexOf(tur.Kartlar, EnBuyuk(sirayla, tur.Koz)), tur.Kazanan);
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void BidsNotAboveTheHighBidAreRefused()
        {
            using var game = MenuTests.Guest();
            Otur(game);
            // Up to 40 games are tried until a computer bids between 5 and 11 before me.
            for (int oyunNo = 0; ; oyunNo++)
            {
                Assert.True(oyunNo < 40, "no computer bid before me in 40 games");
                // Pass sprites carry no number and do not match, so seats that passed add nothing,
                // and 0 means no bid was seen.
                int enYuksek = new[] { "Sag", "Ust", "Sol" }.Where(y => game.Shown("Ihale" + y)).Select(y => Regex.Match(game.Show("Ihale" + y), @"sprite=\w+?(\d+)$"))
                    .Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).DefaultIfEmpty(0).Max();
                if (enYuksek > 0 && enYuksek < 12)
                {
                    // Every bid from 5 up to the high bid must be refused, and the next one must
                    // be accepted and close the bidding screen.
                    for (int n = 5; n <= enYuksek; n++)
                        Assert.StartsWith("refused", game.Do("click Ihale" + n));
                    Assert.Equal("clicked Ihale" + (enYuksek + 1), game.Do("click Ihale" + (enYuksek + 1)));
                    Assert.False(game.Shown("IhaleEkrani"));
                    break;
                }
                // Otherwise nothing is tapped: the clock bids and plays for me for up to 600
                // seconds, and then the next hand is opened.
                Bekle(game, () => game.Shown("SonucEkrani"), 600);
                Bekle(game, () => game.Shown("TıklaverAç"), 20);
                game.Do("call KartlariGoster.BenimKartlariAc");
                Bekle(game, () => game.Shown("IhaleEkrani"), 30);
            }
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(null, "IhalePas")]
        [InlineData(null, "Ihale13")]
        [InlineData("IkiKatiAl", "IhalePas")]
        [InlineData("KalkanAl", "Ihale13")]
        public void TheGainIsTheTricksTakenTimesAThirteenthOfThePrizeDoubledOrShielded(string booster, string ihale)
        {
            // Fifty stones pays for either booster.
            using var game = MenuTests.Guest(("MTas", 50));
            Otur(game);
            if (booster != null)
            {
                game.Do("click " + booster);
                game.Do("click Onayla");
            }
            game.Do("click " + ihale);
            // Winning the bid at 13 requires a trump choice.
            if (ihale == "Ihale13") game.Do("click MacaSec");
            Oyna(game, yasal => yasal.Last());
            int cipEl = Sayi(game.TextOf("CipEl"));
            // The amount per trick is 600 / 13 = 46 by integer division.
            Assert.Equal(600 / 13, cipEl);
            var satirlar = Enumerable.Range(1, 4).Select(i => game.TextOf("Oyuncu" + i + ".3").Split('/').Select(Sayi).ToArray()).ToArray();
            int alinan = satirlar[0][0], gereken = satirlar[0][1];
            // Taking at least the needed count pays 46 per trick taken. Falling short with a
            // needed count of 1 costs 2 × 46 = 92, and falling short on a bid costs the bid times
            // 46, so 13 × 46 = 598.
            int kazanc = alinan >= gereken ? alinan * cipEl : gereken == 1 ? -2 * cipEl : -gereken * cipEl;
            // The doubler doubles gains only; the shield shows "Kalkan!" for a loss and leaves the
            // chips unchanged.
            if (booster == "IkiKatiAl" && kazanc > 0) kazanc *= 2;
            bool kalkan = booster == "KalkanAl" && kazanc < 0;
            Assert.Equal(kalkan ? "Kalkan!" : kazanc > 0 ? "+" + kazanc : kazanc.ToString(), game.TextOf("Kazanc"));
            Assert.Equal(booster == "IkiKatiAl" && kazanc > 0, game.Shown("IkiKatiResmi"));
            // From 250 − 100 = 150, the chips cannot fall below 0. Passing and taking 3 tricks
            // gives 150 + 138 = 288, and failing a bid of 13 gives 0.
            Assert.Equal(Math.Max(0, 150 + (kalkan ? 0 : kazanc)), game.Prefs().GetProperty("MCip").GetInt32());
            game.NoScriptErrors();
        }
    }
}
