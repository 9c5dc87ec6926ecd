// Issue 7: quick play and the partner game against computer players, as a player sees it. Seat 1 is
// mine, seat 3 my partner (top), seats 2 and 4 the other team (right, left). The deal is random, so
// each test reads the hands and the table from the screen and checks the rules against what it sees.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static Tests.TekliTests;

namespace Tests
{
    public class EsliTests
    {
        private static readonly string[] Yerler = { "Ben", "Sag", "Ust", "Sol" }; // seats 1-4 seen from seat 1

        /// <summary>Partner quick play from the menu; my hand once the bidding has come to me or ended.</summary>
        private static HashSet<Kart> Otur(Game game)
        {
            game.Do("click HemenOyna");
            game.Do("click EsliOyna");
            return Ac(game);
        }

        /// <summary>Opens the dealt hand and waits for my bid or the end of the bidding.</summary>
        private static HashSet<Kart> Ac(Game game)
        {
            Bekle(game, () => game.Shown("TıklaverAç"), 30);
            game.Do("call KartlariGoster.BenimKartlariAc");
            var benim = Kartlar(game).ToHashSet();
            Bekle(game, () => game.Shown("IhaleEkrani") || Sayaclar(game, 1).All(n => n > 0), 30);
            return benim;
        }

        /// <summary>The open cards at the bottom: my hand, and my partner's or the açan's once laid open.</summary>
        private static List<Kart> Kartlar(Game game)
        {
            return game.Show("BenimKartlarim").Split('\n').Select(Oku).Where(k => k != null).ToList();
        }

        /// <summary>Where the open cards that are not mine stand (show's at=x,y; none where the code
        /// never moved them).</summary>
        private static List<(float X, float Y)> AcikYerleri(Game game, ISet<Kart> benim)
        {
            return game.Show("BenimKartlarim").Split('\n').Where(l => Oku(l) is Kart k && !benim.Contains(k))
                .Select(l => Regex.Match(l, @" at=(\S+),(\S+) ")).Select(m => m.Success ? (float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)) : (0f, 0f)).ToList();
        }

        /// <summary>The cards on the table by seat (null where none): mine and my partner's fly there as
        /// card objects, the others show as the thrown cards' images.</summary>
        private static Kart[] Yerdekiler(Game game, ISet<Kart> benim)
        {
            var atilan = game.Show("CanvasOyun").Split('\n').Where(s => s.StartsWith("  Kart(Clone)")).Select(Oku).ToList();
            var yer = new Kart[4];
            yer[0] = atilan.FirstOrDefault(benim.Contains);
            yer[2] = atilan.FirstOrDefault(k => !benim.Contains(k));
            for (int i = 1; i < 4; i++)
                if (game.Shown(Yerler[i] + "Atilan")) yer[i] = Oku(game.Show(Yerler[i] + "Atilan").Split('\n')[0]);
            return yer;
        }

        /// <summary>Taps that card of the open cards that many times, or until it has left them (a card
        /// raised by an earlier tap is played by one).</summary>
        private static void Tikla(Game game, Kart k, int kez)
        {
            for (int i = 0, j; i < kez && (j = Kartlar(game).IndexOf(k)) >= 0; i++) game.Do("click Kart(Clone)#" + (j + 1));
        }

        private sealed record Sira(int Yer, List<Kart> El, List<Kart> Yasal, List<Kart> Reddedilen, Kart Oynanan, bool Bende, bool Sure);

        /// <summary>What one game showed: the bid (whether my team or I won it, the target), each trick
        /// (the highest card's seat, whether my team's counters went up) and every card played
        /// from a hand open to me (whose, the hand, the cards the rules allow, those the game refused
        /// me, the card, whether I was to play it, whether the clock played it).</summary>
        private sealed class Oyun
        {
            public bool Biz, Ben;
            public int Ihale;
            public string Koz;
            public readonly List<(int Kazanan, bool Biz)> Turlar = new();
            public readonly List<Sira> Siralar = new();
        }

        /// <summary>Plays the game on from the end of the bidding (a computer chooses trump within two
        /// seconds unless I have chosen) to the result screen. Whenever an open hand (mine, my
        /// partner's when I won the bid, the açan's when the other team did) plays, the card is checked
        /// against it. At each turn that is mine to play (mine, and my partner's when I won the bid)
        /// it taps a card of the other hand that was allowed at its last turn (it must be refused),
        /// up to three cards the rules forbid (the suit led first, then trumps), then the card `sec`
        /// picks among the allowed or, where it picks none, lets the clock run out. The table may
        /// stand still 20 s at most.</summary>
        private static Oyun Oyna(Game game, ISet<Kart> benim, Func<List<Kart>, Kart> sec)
        {
            Bekle(game, () => Sayaclar(game, 1).All(n => n > 0), 60);
            game.Do("wait 2.5");
            Bekle(game, () => !game.Shown("KozEkrani"), 17);
            int[] gerekli = Sayaclar(game, 1), alinan = Sayaclar(game, 0);
            var oyun = new Oyun { Koz = Koz(game), Biz = gerekli[0] != 2, Ihale = gerekli.Max() };
            Assert.Equal(new[] { gerekli[0], gerekli[1] }, new[] { gerekli[2], gerekli[3] });
            Assert.Contains(2, gerekli);
            List<Kart> acik = Kartlar(game).Where(k => !benim.Contains(k)).ToList();
            oyun.Ben = oyun.Biz && acik.Count > 0;
            if (!oyun.Ben) Assert.All(game.Show("BenimKartlarim").Split('\n').Where(l => acik.Contains(Oku(l))), l => Assert.EndsWith("(no tap)", l));
            if (!oyun.Ben && acik.Count == 13)
            {
                // The açan's hand, laid out in the two columns on his side.
                var yerler = AcikYerleri(game, benim);
                Assert.Equal(13, yerler.Distinct().Count());
                Assert.Single(yerler.Select(y => y.X > 0).Distinct());
                Assert.All(yerler, y => Assert.Contains(Math.Abs(y.X), new[] { 535f, 419f, 557f, 441f }));
            }
            var sonYasal = new Dictionary<int, List<Kart>>();
            int acikYer = oyun.Ben ? 2 : -1, lider = oyun.Ben ? 0 : -1, baslayan = -1;
            var yer = new Kart[4];
            bool kozCikti = false;
            (int Yer, List<Kart> Reddedilen, bool Sure) bekleyen = (-1, null, false);
            for (double sessiz = 0; !game.Shown("SonucEkrani"); sessiz += 0.25)
            {
                Kart[] simdi = Yerdekiler(game, benim);
                if (!simdi.SequenceEqual(yer)) sessiz = 0;
                Assert.True(sessiz < 20, "the table stood still for 20 s:\n" + game.Show());
                int n = simdi.Count(k => k != null);
                if (n > 0 && n < 4)
                {
                    baslayan = Enumerable.Range(0, 4).First(i => simdi[i] != null && simdi[(i + 3) % 4] == null);
                    Assert.True(lider < 0 || lider == baslayan, "the trick's winner " + lider + " did not lead the next one");
                }
                else if (baslayan < 0) baslayan = lider;
                for (int j = 0; j < n; j++)
                {
                    int i = (baslayan + j) % 4;
                    if (yer[i] != null) continue;
                    Kart k = simdi[i];
                    if (acikYer < 0 && (i == 1 || i == 3) && acik.Contains(k)) acikYer = i;
                    List<Kart> el = i == 0 ? Kartlar(game).Where(benim.Contains).Append(k).ToList() : i == acikYer ? acik : null;
                    if (el != null)
                    {
                        var once = Enumerable.Range(0, j).Select(m => simdi[(baslayan + m) % 4]).ToList();
                        bool bende = bekleyen.Yer == i;
                        oyun.Siralar.Add(new Sira(i, el, Yasal(el, once, oyun.Koz, kozCikti), bende ? bekleyen.Reddedilen : new List<Kart>(), k, bende, bende && bekleyen.Sure));
                        if (bende) bekleyen = (-1, null, false);
                        if (i == acikYer) acik = acik.Where(a => a != k).ToList();
                    }
                    kozCikti |= k.Tip == oyun.Koz;
                    yer[i] = k;
                }
                if (n == 4)
                {
                    var sirayla = Enumerable.Range(0, 4).Select(j => simdi[(baslayan + j) % 4]).ToList();
                    int kazanan = Array.IndexOf(simdi, EnBuyuk(sirayla, oyun.Koz));
                    Bekle(game, () => Yerdekiler(game, benim).All(k => k == null) || game.Shown("SonucEkrani"), 10);
                    int[] sonra = Sayaclar(game, 0);
                    bool biz = sonra[0] == alinan[0] + 1;
                    Assert.Equal(biz ? new[] { alinan[0] + 1, alinan[1], alinan[2] + 1, alinan[3] } : new[] { alinan[0], alinan[1] + 1, alinan[2], alinan[3] + 1 }, sonra);
                    oyun.Turlar.Add((kazanan, biz));
                    alinan = sonra;
                    lider = kazanan;
                    baslayan = -1;
                    yer = new Kart[4];
                }
                else if (game.Shown("SaatBen") && bekleyen.Yer < 0)
                {
                    int siradaki = n == 0 ? lider : (baslayan + n) % 4;
                    List<Kart> el = siradaki == 0 ? Kartlar(game).Where(benim.Contains).ToList() : acik;
                    var once = Enumerable.Range(0, n).Select(m => simdi[(baslayan + m) % 4]).ToList();
                    List<Kart> yasal = Yasal(el, once, oyun.Koz, kozCikti);
                    List<Kart> oteki = siradaki == 0 ? acik : Kartlar(game).Where(benim.Contains).ToList();
                    Kart kilitli = oyun.Ben && sonYasal.ContainsKey(2 - siradaki) ? oteki.FirstOrDefault(sonYasal[2 - siradaki].Contains) : null;
                    if (kilitli != null)
                    {
                        Tikla(game, kilitli, 2);
                        Assert.Equal("Kart yasak", game.TextOf("BilgiMesajiKapat"));
                        game.Do("wait 2");
                    }
                    sonYasal[siradaki] = yasal;
                    var reddedilen = new List<Kart>();
                    foreach (Kart k in el.Except(yasal).OrderBy(k => k.Tip == once.FirstOrDefault()?.Tip ? 0 : k.Tip == oyun.Koz ? 1 : 2).Take(3))
                    {
                        Tikla(game, k, 2);
                        if (game.TextOf("BilgiMesajiKapat") != "Kart yasak" || Yerdekiler(game, benim)[siradaki] != null) break;
                        reddedilen.Add(k);
                        game.Do("wait 2");
                    }
                    Kart secilen = Yerdekiler(game, benim)[siradaki] == null ? sec(yasal) : null;
                    bekleyen = (siradaki, reddedilen, secilen == null);
                    if (secilen != null) Tikla(game, secilen, 2);
                    else Bekle(game, () => Yerdekiler(game, benim)[siradaki] != null, 17);
                    continue;
                }
                game.Do("wait 0.25");
            }
            return oyun;
        }

        /// <summary>Plays games at the table (passing, the clock playing my cards) until one whose
        /// bidding comes to me; my hand.</summary>
        private static HashSet<Kart> Ihalem(Game game, HashSet<Kart> benim)
        {
            for (int oyunNo = 0; !game.Shown("IhaleEkrani"); oyunNo++)
            {
                Assert.True(oyunNo < 40, "the bidding came to me in no game of 40");
                Oyna(game, benim, yasal => null);
                benim = Ac(game);
            }
            return benim;
        }

        // ---- the jobs ----

        [Fact]
        public void PartnerQuickPlayStartsTheTableAfterTenSecondsWithComputersInTheEmptySeats()
        {
            using var game = MenuTests.Guest();
            game.Do("click HemenOyna");
            game.Do("click EsliOyna");
            Assert.Equal("Rakip aranıyor.. [Eşli]", game.TextOf("RakipAraniyor.1"));
            game.Do("wait 9.5");
            Assert.DoesNotContain("[scene 4", game.Log);
            game.Do("wait 2");
            Assert.Contains("[scene 4 GEsli]", game.Log);
            Ac(game);
            foreach (string yer in new[] { "OyuncuSag", "OyuncuUst", "OyuncuSol" })
            {
                game.Do("wait 2");
                game.Do("click " + yer);
                Assert.Equal("Bilgisayarların profili yok", game.TextOf("BilgiMesajiKapat"));
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void TheEntryFeeIsChargedAndThirteenSortedCardsAreDealt()
        {
            using var game = MenuTests.Guest();
            game.Do("click HemenOyna");
            game.Do("click EsliOyna");
            Bekle(game, () => game.Shown("TıklaverAç"), 30);
            Assert.Equal(150, game.Prefs().GetProperty("MCip").GetInt32());
            Assert.True(game.Shown("GirisBedeliSlider"));
            Assert.Empty(Kartlar(game));
            game.Do("call KartlariGoster.BenimKartlariAc");
            List<Kart> el = Kartlar(game);
            Assert.Equal(13, el.Distinct().Count());
            string sira = "maca kupa sinek karo";
            Assert.Equal(el.OrderBy(k => sira.IndexOf(k.Tip)).ThenByDescending(k => k.No), el);
            Assert.True(game.Shown("Boosterlar"));
            game.NoScriptErrors();
        }

        [Fact]
        public void ComputersBidFirstLowBidsAreRefusedMyTimeoutPassesAndAllPassingGivesTheOpenerSeven()
        {
            using var game = MenuTests.Guest();
            var benim = Otur(game);
            bool reddedildi = false, hepsiPas = false;
            for (int oyunNo = 0; !(reddedildi && hepsiPas); oyunNo++)
            {
                Assert.True(oyunNo < 40, "in 40 games: low bid refused " + reddedildi + ", all passed " + hepsiPas);
                string[] onceki = new[] { "Sag", "Ust", "Sol" }.Where(y => game.Shown("Ihale" + y)).Select(y => game.Show("Ihale" + y)).ToArray();
                if (oyunNo == 0) Assert.All(onceki, b => Assert.Matches(@"sprite=(Sag|Ust|Sol)(Pas|8|9|10|11|12)$", b));
                int enYuksek = onceki.Select(b => Regex.Match(b, @"(\d+)$")).Where(m => m.Success).Select(m => int.Parse(m.Value)).DefaultIfEmpty(0).Max();
                if (game.Shown("IhaleEkrani") && enYuksek >= 8 && !reddedildi)
                {
                    for (int n = 8; n <= enYuksek; n++) Assert.StartsWith("refused", game.Do("click Ihale" + n));
                    Assert.Equal("clicked Ihale" + (enYuksek + 1), game.Do("click Ihale" + (enYuksek + 1)));
                    Assert.False(game.Shown("IhaleEkrani"));
                    reddedildi = true;
                }
                else if (game.Shown("IhaleEkrani") && onceki.Length == 3 && enYuksek == 0)
                {
                    Bekle(game, () => game.Shown("IhaleBen"), 17);
                    Assert.Contains("sprite=BenPas", game.Show("IhaleBen"));
                    Assert.Equal(new[] { "0/2", "0/7", "0/2", "0/7" }, Yerler.Select(y => game.TextOf(y + "IhaleText")));
                    hepsiPas = true;
                }
                else if (game.Shown("IhaleEkrani")) game.Do("click IhalePas");
                Oyna(game, benim, yasal => yasal.First());
                benim = Ac(game);
            }
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData("SinekSec")]
        [InlineData(null)]
        public void TheBidWinnerChoosesTrumpOrGetsHisLongestSuitAndHisPartnersHandIsLaidOpen(string dugme)
        {
            using var game = MenuTests.Guest();
            var benim = Ihalem(game, Otur(game));
            game.Do("click Ihale13");
            Assert.True(game.Shown("KozEkrani"));
            Assert.Equal(new[] { "0/13", "0/2", "0/13", "0/2" }, Yerler.Select(y => game.TextOf(y + "IhaleText")));
            Assert.Equal(benim.ToList(), Kartlar(game));
            if (dugme != null) game.Do("click " + dugme);
            else Bekle(game, () => !game.Shown("KozEkrani"), 17);
            string beklenen = dugme != null ? "sinek"
                : new[] { "maca", "kupa", "sinek", "karo" }.OrderByDescending(t => benim.Count(k => k.Tip == t)).First();
            Assert.Equal(beklenen, Koz(game));
            var adi = new Dictionary<string, string> { ["maca"] = "Maça", ["kupa"] = "Kupa", ["karo"] = "Karo", ["sinek"] = "Sinek" };
            Assert.Equal("Koz " + adi[beklenen] + "!", game.TextOf("KozBalonBen.0"));
            List<Kart> esim = Kartlar(game).Where(k => !benim.Contains(k)).ToList();
            Assert.Equal(13, esim.Distinct().Count());
            var yerler = AcikYerleri(game, benim);
            Assert.Equal(13, yerler.Distinct().Count());
            Assert.All(yerler, y => Assert.Equal(391f, y.Y));
            Assert.False(game.Shown("OyuncuUst"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AsTheBidderIPlayMyPartnersCardsInHisTurnsAndTheNextGameHePlaysThemAgain()
        {
            using var game = MenuTests.Guest();
            var benim = Ihalem(game, Otur(game));
            Tikla(game, benim.First(), 2);
            Assert.Equal("Sıranı beklemelisin", game.TextOf("BilgiMesajiKapat"));
            game.Do("click Ihale13");
            game.Do("click KupaSec");
            int sira = 0;
            Oyun oyun = Oyna(game, benim, yasal => sira++ % 3 == 0 ? null : yasal.Last());
            Assert.Equal(13, oyun.Turlar.Count);
            Assert.Equal(new[] { 0, 2 }, oyun.Siralar.Select(s => s.Yer).Distinct().Order());
            Assert.Equal(26, oyun.Siralar.Count(s => s.Bende));
            foreach (Sira s in oyun.Siralar)
            {
                Assert.Contains(s.Oynanan, s.Yasal);
                Assert.Equal(s.Sure ? s.Yasal.Max(k => k.No) : s.Yasal.Last().No, s.Oynanan.No);
            }

            benim = Ac(game);
            if (game.Shown("IhaleEkrani")) game.Do("click IhalePas");
            Assert.DoesNotContain(Oyna(game, benim, yasal => yasal.First()).Siralar, s => s.Yer == 2);
            game.NoScriptErrors();
        }

        [Fact]
        public void WhenMyPartnerWinsTheBidHePlaysMyCardsAndTheNextGameTheyAreMineAgain()
        {
            using var game = MenuTests.Guest();
            var benim = Otur(game);
            for (int oyunNo = 0; ; oyunNo++)
            {
                Assert.True(oyunNo < 40, "my partner won no bid in 40 games");
                if (game.Shown("IhaleEkrani")) game.Do("wait 16");
                Bekle(game, () => Sayaclar(game, 1).All(n => n > 0), 30);
                if (Sayaclar(game, 1)[0] != 2 && !game.Shown("KozEkrani")) break;
                Oyna(game, benim, yasal => yasal.First());
                benim = Ac(game);
            }
            Tikla(game, benim.First(), 2);
            Assert.Equal("Kartlarını eşin kontrol ediyor!", game.TextOf("BilgiMesajiKapat"));
            Oyun oyun = Oyna(game, benim, yasal => throw new InvalidOperationException("none of my turns is mine to play"));
            Assert.Equal(13, oyun.Siralar.Count);
            Assert.All(oyun.Siralar, s => Assert.True(s.Yer == 0 && !s.Bende && s.Yasal.Contains(s.Oynanan), s.ToString()));

            benim = Ihalem(game, Ac(game));
            game.Do("click Ihale13");
            oyun = Oyna(game, benim, yasal => yasal.First());
            Assert.Equal(26, oyun.Siralar.Count(s => s.Bende));
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(null, "IhalePas")]
        [InlineData(null, "Ihale13")]
        [InlineData("IkiKatiAl", "IhalePas")]
        [InlineData("KalkanAl", "Ihale13")]
        public void PartnersShareTheirTricksAndTheGainIsTheTeamsTricksTimesAThirteenthOfThePrize(string booster, string ihale)
        {
            using var game = MenuTests.Guest(("MTas", 50));
            var benim = Ihalem(game, Otur(game));
            int Pref(string anahtar) => game.Prefs().TryGetProperty(anahtar, out var deger) ? deger.GetInt32() : 0;
            int cip = Pref("MCip"), tecrube = Pref("MTecrube");
            if (booster != null)
            {
                game.Do("click " + booster);
                game.Do("click Onayla");
            }
            game.Do("click " + ihale);
            if (ihale == "Ihale13") game.Do("click MacaSec");
            Oyun oyun = Oyna(game, benim, yasal => yasal.Last());
            int cipEl = Sayi(game.TextOf("CipEl"));
            Assert.Equal(600 / 13, cipEl);
            int[][] satirlar = Enumerable.Range(1, 4).Select(i => game.TextOf("Oyuncu" + i + ".3").Split('/').Select(Sayi).ToArray()).ToArray();
            Assert.Equal(satirlar[0], satirlar[2]);
            Assert.Equal(satirlar[1], satirlar[3]);
            Assert.Equal(13, satirlar[0][0] + satirlar[1][0]);
            Assert.Equal(oyun.Biz ? new[] { oyun.Ihale, 2 } : new[] { 2, oyun.Ihale }, new[] { satirlar[0][1], satirlar[1][1] });
            for (int i = 0; i < 4; i++)
                Assert.EndsWith(satirlar[i][0] < satirlar[i][1] ? "sprite=Batti" : "sprite=Cikti", game.Show("Oyuncu" + (i + 1) + ".1").Split('\n')[0]);
            int alinan = satirlar[0][0], gereken = satirlar[0][1];
            bool batti = alinan < gereken;
            int kazanc = !batti ? alinan * cipEl : oyun.Biz ? -gereken * cipEl : -4 * cipEl;
            if (booster == "IkiKatiAl" && kazanc > 0) kazanc *= 2;
            bool kalkan = booster == "KalkanAl" && kazanc < 0;
            Assert.Equal(kalkan ? "Kalkan!" : kazanc > 0 ? "+" + kazanc : kazanc.ToString(), game.TextOf("Kazanc"));
            Assert.Equal(booster == "IkiKatiAl" && kazanc > 0, game.Shown("IkiKatiResmi"));
            Assert.Equal(Math.Max(0, cip + (kalkan ? 0 : kazanc)), Pref("MCip"));
            Assert.Equal(tecrube + (batti ? 50 : alinan * 2 > 13 ? 100 : 75), Pref("MTecrube"));
            Assert.Equal("true", game.Prefs().GetProperty("MHIlkOyunEsli").GetString());
            game.NoScriptErrors();
        }

        [Fact]
        public void AfterThirteenTricksTheServerCountsTheGameAndTheNextOneStartsOrTheMenuShowsTheNewFigures()
        {
            using var game = MenuTests.FacebookUser(me => me.Cip = 250);
            var benim = Otur(game);
            if (game.Shown("IhaleEkrani")) game.Do("click IhalePas");
            Oyna(game, benim, yasal => yasal.First());
            GameServer.Oyuncu ben = MenuTests.Me(game);
            Assert.Equal(1, ben.ToplamOyun);
            Assert.Equal(Math.Max(0, 150 + Sayi(game.TextOf("Kazanc").TrimStart('+'))), ben.Cip);
            int sonCip = ben.Cip;

            Bekle(game, () => game.Shown("TıklaverAç"), 20);
            Assert.Equal(sonCip - 100, MenuTests.Me(game).Cip);
            Assert.False(game.Shown("SonucEkrani"));
            benim = Ac(game);
            if (game.Shown("IhaleEkrani")) game.Do("click IhalePas");
            Oyna(game, benim, yasal => yasal.First());
            Bekle(game, () => game.Shown("MenuyeDon"), 10);
            game.Do("click MenuyeDon");
            game.Do("wait 3");
            Assert.Equal(2, MenuTests.Me(game).ToplamOyun);
            Assert.Equal(MenuTests.Me(game).Cip.ToString("N0", new System.Globalization.CultureInfo("is-IS")), game.TextOf("CipText"));
            Assert.True(game.Shown("HemenOyna"));
            game.NoScriptErrors();
        }

        [Fact]
        public void MyWrittenBubbleShowsAtMySeatAndAtMySeatOnTheOtherPlayersScreen()
        {
            using var game = new Game();
            game.Do("devices 2");
            foreach (int cihaz in new[] { 1, 2 })
            {
                game.Do("device " + cihaz);
                game.Do("click MisafirBaglan");
                game.Do("wait 2.5");
                game.Do("click HemenOyna");
                game.Do("click EsliOyna");
            }
            foreach (int cihaz in new[] { 2, 1 })
            {
                game.Do("device " + cihaz);
                Bekle(game, () => game.Shown("TıklaverAç"), 30);
                game.Do("call KartlariGoster.BenimKartlariAc");
            }
            game.Do("click Baloncuk");
            Assert.False(game.Shown("BenimKartlarim"));
            game.Do("click GonderTesekkurler");
            Assert.Contains("sprite=BenTesekkurler", game.Show("YaziliBaloncukBen"));
            Assert.True(game.Shown("BenimKartlarim"));
            game.Do("device 2");
            Assert.Contains("sprite=UstTesekkurler", game.Show("UstBalon"));
            game.Do("wait 2");
            Assert.False(game.Shown("UstBalon"));
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TheMenuShowsTheFeeAndLeavingCostsTwiceIt(bool facebook)
        {
            using var game = facebook ? MenuTests.FacebookUser(me => me.Cip = 250) : MenuTests.Guest();
            Otur(game);
            game.Do("click MenuAc");
            Assert.Matches(facebook ? "^Ayşe Yılmaz$" : @"^Misafir\d+$", game.TextOf("MenuEkrani.5"));
            Assert.Equal("100", game.TextOf("MenuEkrani.8"));
            Assert.Equal("600", game.TextOf("MenuEkrani.9"));
            game.Do("click MenuKapat");

            game.Do("click CikisEkraniAc");
            Assert.Contains("200", game.TextOf("CikisEkrani.1"));
            game.Do("click MasadanAyril");
            game.Do("wait 3");
            Assert.Equal(250 - 100 - 200, facebook ? MenuTests.Me(game).Cip : game.Prefs().GetProperty("MCip").GetInt32());
            Assert.True(game.Shown("HemenOyna"));
            Assert.Equal("-50", game.TextOf("CipText"));
            game.NoScriptErrors();
        }

        // ---- the rules the jobs rest on ----

        [Fact]
        public void EveryOpenHandPlaysOnlyTheCardsTheRulesAllow()
        {
            using var game = MenuTests.Guest();
            var benim = Otur(game);
            var rnd = new Random(7);
            var oyunlar = new List<Oyun>();
            for (int oyunNo = 0; oyunNo < 4 || !oyunlar.Any(o => o.Ben) || !oyunlar.Any(o => !o.Biz); oyunNo++)
            {
                Assert.True(oyunNo < 40, "no game as the bidder and as a defender in 40");
                if (game.Shown("IhaleEkrani")) game.Do(oyunNo % 2 == 0 ? "click Ihale13" : "click IhalePas");
                oyunlar.Add(Oyna(game, benim, yasal => yasal[rnd.Next(yasal.Count)]));
                benim = Ac(game);
            }
            var siralar = oyunlar.SelectMany(o => o.Siralar).ToList();
            Assert.Contains(siralar, s => s.Reddedilen.Count > 0);
            Assert.Contains(siralar, s => s.Yer % 2 == 1);
            foreach (Sira s in siralar)
            {
                if (s.Bende) Assert.Equal(Math.Min(3, s.El.Count - s.Yasal.Count), s.Reddedilen.Count);
                Assert.True(s.Yasal.Contains(s.Oynanan), "seat " + s.Yer + " played " + s.Oynanan + " of " + string.Join(" ", s.El) + ", allowed " + string.Join(" ", s.Yasal));
            }
            game.NoScriptErrors();
        }

        [Fact]
        public void MyCardPlayedWhileTheAcansHandSlidesLetsHisSlideGoOn()
        {
            using var game = MenuTests.Guest();
            var benim = Otur(game);
            double Uzak((float X, float Y) a, (float X, float Y) b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
            for (int oyunNo = 0; ; oyunNo++)
            {
                Assert.True(oyunNo < 30, "the açan on my left moved no card as I played in 30 games");
                for (double t = 0; Sayaclar(game, 1).Any(n => n == 0); t += 0.25)
                {
                    Assert.True(t < 60, "the bidding did not end");
                    game.Do(game.Shown("IhaleEkrani") ? "click IhalePas" : "wait 0.25");
                }
                if (Sayaclar(game, 1)[0] == 2) Bekle(game, () => AcikYerleri(game, benim).Count == 13, 3);
                if (Sayaclar(game, 1)[0] != 2 || AcikYerleri(game, benim)[0].X > 0)
                {
                    Oyna(game, benim, yasal => yasal[0]);
                    benim = Ac(game);
                    continue;
                }
                // The açan on my left plays just before me: his hand slides to its new places and
                // I play while it is halfway there; no card of his may go back.
                while (!game.Shown("SonucEkrani"))
                {
                    Kart[] yer = Yerdekiler(game, benim);
                    if (yer[3] == null || yer[0] != null)
                    {
                        game.Do("wait 0.05");
                        continue;
                    }
                    int baslayan = Enumerable.Range(0, 4).First(i => yer[i] != null && yer[(i + 3) % 4] == null);
                    var once = Enumerable.Range(0, 4).Select(i => yer[(baslayan + i) % 4]).TakeWhile(k => k != null).ToList();
                    Kart kart = Yasal(Kartlar(game).Where(benim.Contains).ToList(), once, Koz(game), false)[0];
                    Tikla(game, kart, 1);
                    game.Do("wait 0.4");
                    var yolda = AcikYerleri(game, benim);
                    Tikla(game, kart, 1);
                    var sonra = AcikYerleri(game, benim);
                    game.Do("wait 1.5");
                    var son = AcikYerleri(game, benim);
                    if (Enumerable.Range(0, son.Count).Any(i => Uzak(yolda[i], son[i]) > 1))
                    {
                        Assert.All(Enumerable.Range(0, son.Count), i => Assert.True(Uzak(sonra[i], son[i]) <= Uzak(yolda[i], son[i]), "card " + i + " went back"));
                        game.NoScriptErrors();
                        return;
                    }
                    Bekle(game, () => Yerdekiler(game, benim)[0] == null || game.Shown("SonucEkrani"), 10);
                }
                benim = Ac(game);
            }
        }

        [Fact]
        public void EachTrickGoesToTheHighestTrumpElseTheHighestCardOfTheSuitLedAndCountsForBothPartners()
        {
            using var game = MenuTests.Guest();
            var benim = Otur(game);
            for (int oyunNo = 0; oyunNo < 3; oyunNo++)
            {
                if (game.Shown("IhaleEkrani")) game.Do("click IhalePas");
                foreach (var tur in Oyna(game, benim, yasal => yasal.First()).Turlar) Assert.Equal(tur.Kazanan % 2 == 0, tur.Biz);
                benim = Ac(game);
            }
            game.NoScriptErrors();
        }
    }
}
