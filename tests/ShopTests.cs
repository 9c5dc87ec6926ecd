// Issue 5: the menu on one device: shop, billing, ads, rankings, friends, Facebook share/invite/logout.
extern alias game;
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using UnityPlayer;
using Xunit;
using Sifreleme = game::KullaniciTanimliScriptler.Sifreleme;
using static Tests.MenuTests;

namespace Tests
{
    /// <summary>
    /// Reuses the login helpers through the using static on MenuTests. A guest starts with 250
    /// chips and no stones; a Facebook user starts with what the callback sets.
    /// </summary>
    public class ShopTests
    {
        /// <summary>The names on the rows under that object, top to bottom (child 5 of a ranking row, 3 of a friend row).</summary>
        private static string[] Names(Game game, string content, int child)
        {
            // Keeps the lines that contain ".<child> text=\"" and returns the text after text=",
            // so a line ending .5 text="X" gives X. Rows come out in screen order.
            return game.Show(content).Split('\n').Where(l => l.Contains("." + child + " text=\""))
                .Select(l => l.Substring(l.IndexOf("text=\"") + 6).TrimEnd('"')).ToArray();
        }

        [Fact]
        public void ChipsAreBoughtWithStones()
        {
            // With 300 stones, package 1 costs 200 and gives 20000 chips: 250 + 20000 shows as
            // 20.250, and 300 − 200 leaves 100 stones. While the confirmation is up, package 2
            // cannot be tapped.
            using var game = Guest(("MTas", 300));
            game.Do("click MarketAcilis");
            game.Do("click CipPaket1Al");
            Assert.Contains("CipPaket2Al (no tap)", game.Show("CiplerSekmesi"));
            game.Do("click EvetButton");
            game.Do("wait 2");
            Assert.False(game.Shown("MarketEkrani"));
            Assert.Equal("20.250", game.TextOf("CipText"));
            Assert.Equal("100", game.TextOf("TasText"));
            Assert.Equal(20250, game.Prefs().GetProperty("MCip").GetInt32());
            Assert.Equal(100, game.Prefs().GetProperty("MTas").GetInt32());
            game.NoScriptErrors();
        }

        [Fact]
        public void WithoutEnoughStonesNothingIsBought()
        {
            // With no stones, package 6 gets the shortage message and only TamamButton. Package 1
            // then asks for confirmation, and HayirButton closes it with the chips still at 250.
            using var game = Guest();
            game.Do("click MarketAcilis");
            game.Do("click CipPaket6Al");
            game.Do("click EvetButton");
            Assert.Equal("Malesef yeterli taşın yok!", game.TextOf("BilgiText"));
            Assert.True(game.Shown("TamamButton") && !game.Shown("HayirButton") && !game.Shown("EvetButton"));
            game.Do("click TamamButton");
            Assert.False(game.Shown("OnayEkrani"));
            game.Do("click CipPaket1Al");
            Assert.Equal("Bu paketi almak istediğinden emin misin?", game.TextOf("BilgiText"));
            Assert.True(game.Shown("EvetButton") && game.Shown("HayirButton"));
            game.Do("click HayirButton");
            Assert.False(game.Shown("OnayEkrani"));
            Assert.Equal("250", game.TextOf("CipText"));
            Assert.Equal(250, game.Prefs().GetProperty("MCip").GetInt32());
            game.NoScriptErrors();
        }

        [Fact]
        public void ACardSkinBoughtWithStonesBecomesSelectable()
        {
            // Kraliyet costs all 300 stones. Afterwards, settings list it unlocked but not
            // selected, Suratlar stays locked, and the market no longer offers Kraliyet.
            using var game = FacebookUser(me => me.Tas = 300);
            game.Do("click MarketAcilis");
            game.Do("click ButtonKartlar");
            game.Do("click KraliyetIncele");
            // Each Incele shows only its own skin's Karartma.
            Assert.True(game.Shown("KraliyetKarartma"));
            game.Do("click SuratlarIncele");
            Assert.True(game.Shown("SuratlarKarartma") && !game.Shown("KraliyetKarartma"));
            game.Do("click KraliyetSatinAlButton");
            game.Do("click EvetButton");
            game.Do("wait 2");
            Assert.True(Me(game).SkinKraliyet);
            Assert.Equal(0, Me(game).Tas);
            Assert.Equal("0", game.TextOf("TasText"));
            game.Do("click AyarlarAcilis");
            Assert.Contains("ToggleKraliyetSkin off\n  ToggleSuratlarSkin off (locked)", game.Show("AyarlarEkrani"));
            game.Do("click AyarlarKapat");
            game.Do("click MarketAcilis");
            Assert.False(game.Shown("KraliyetSatinAlButton"));
            Assert.True(game.Shown("SuratlarSatinAlButton"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AStonePackTheStoreDeclinesGivesNothing()
        {
            // The first TasPaketi1 tap is refused until ParentiKapat is tapped. The store then
            // declines the purchase and the decline is logged, while the stones and MHIlkAlisveris
            // stay unchanged.
            using var game = Guest();
            game.Do("click TasSatinAlClick");
            Assert.StartsWith("refused", game.Do("click TasPaketi1"));
            game.Do("click ParentiKapat");
            game.Do("click TasPaketi1");
            game.Do("wait 1");
            Assert.Contains("com.drarilor.lavynbatak.tas1 ürün alımında hata meydana geldi. Hata : PaymentDeclined", game.Log);
            // A direct TasGuncelle call is also expected to throw, so the stone count cannot be
            // raised that way.
            Assert.Throws<ArgumentException>(() => game.Do("call CipTasHandler.TasGuncelle 1000"));
            Assert.Equal("0", game.TextOf("TasText"));
            Assert.Equal("false", game.Prefs().GetProperty("MHIlkAlisveris").GetString());
            game.NoScriptErrors();
        }

        [Fact]
        public void APaidStonePackIsGrantedDoubledTheFirstTime()
        {
            using var game = new Game();
            // PaidStore is installed before the guest logs in, on the device of the game's current
            // session.
            PaidStore.Install(game);
            game.Do("click MisafirBaglan");
            game.Do("wait 2.5");
            game.Do("click TasSatinAlClick");
            game.Do("click ParentiKapat");
            game.Do("click TasPaketi1");
            game.Do("wait 2");
            // The first pack is doubled, giving 440, and the X2 picture goes away. Pack 2 then
            // adds 650 without doubling: 440 + 650 shows as 1.090. The first purchase also offers
            // SiftahTopla.
            Assert.Equal("440", game.TextOf("TasText"));
            Assert.Equal("true", game.Prefs().GetProperty("MHIlkAlisveris").GetString());
            Assert.False(game.Shown("TaslarSekmesiX2Resmi"));
            game.Do("click TasPaketi2");
            game.Do("wait 2");
            Assert.Equal("1.090", game.TextOf("TasText"));
            game.Do("click KapatButton");
            game.Do("click BasarilarAcilis");
            Assert.True(game.Shown("SiftahTopla"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AWatchedAdPaysChipsAndStonesButNotWhileSearching()
        {
            // Kapat closes the ad screen with no pay. A watched ad raises chips from 250 to 500
            // and stones from 0 to 5, and during an opponent search the ad is refused with a
            // message.
            using var game = Guest();
            game.Do("click RewVideoAc");
            game.Do("click Kapat");
            Assert.False(game.Shown("IzleKazanEkrani"));
            game.Do("click RewVideoAc");
            game.Do("click Izle");
            game.Do("wait 2");
            Assert.False(game.Shown("IzleKazanEkrani"));
            Assert.Equal("500", game.TextOf("CipText"));
            Assert.Equal("5", game.TextOf("TasText"));

            game.Do("click HemenOyna");
            game.Do("click TekliOyna");
            game.Do("click RewVideoAc");
            Assert.Equal("Rakip ararken video izleyemezsin!", game.TextOf("BilgiMesaji.1"));
            Assert.False(game.Shown("IzleKazanEkrani"));
            game.NoScriptErrors();
        }

        [Fact]
        public void RankingsListEveryPlayerAndTheFriendsRichestFirst()
        {
            // With 6000 chips the user ranks second in the general list: player 2 (90000), player
            // 1 (6000), player 4 (500), player 3 (100). The friends tab lists the same players
            // minus player 4.
            using var game = FacebookUser(me => me.Cip = 6000);
            game.Do("click SiralamaAcilis");
            Assert.Equal(new[] { "Mehmet Demir", "Ayşe Yılmaz", "Ali Veli", "Zeynep Çelik" }, Names(game, "ContentPanel", 5));
            string genel = game.Show("ContentPanel");
            // The rows of the general list must carry these sprites.
            Assert.Contains("(Clone).0 sprite=Yesil\n    SiralamaPrefab(Clone).1 sprite=Gumus", genel);
            Assert.Contains("(Clone).3 sprite=L3", genel);
            game.Do("click ButtonArkadaslar");
            Assert.False(game.Shown("GenelSekmesi"));
            Assert.Equal(new[] { "Mehmet Demir", "Ayşe Yılmaz", "Zeynep Çelik" }, Names(game, "SiralamaContent", 5));
            game.Do("click ButtonGenel");
            Assert.True(game.Shown("GenelSekmesi") && !game.Shown("ArkadaslarSekmesi"));
            game.NoScriptErrors();
        }

        [Theory]
        [InlineData("not cipher text")]
        [InlineData(null)]
        public void ARankingTheServerCannotGiveShowsTheErrorScreen(string reply)
        {
            // A body that is not cipher text, or an HTTP 500, for GenelSiralama.aspx must raise
            // HataEkrani at login and leave the ranking list empty.
            using var relay = new Relay("GenelSiralama.aspx", reply);
            using var game = FacebookUser(null, relay);
            Assert.True(game.Shown("HataEkrani"));
            game.Do("click SiralamaAcilis");
            Assert.Empty(Names(game, "ContentPanel", 5));
            game.NoScriptErrors();
        }

        [Fact]
        public void FriendsAreListedSearchedAndOpened()
        {
            // The friends list holds friends only, not the user. After typing, the test calls
            // IsimArama.DegerDegisimi to run the search. Player 3's profile shows 100 chips and
            // 25, matching 1 win in 4 games.
            using var game = FacebookUser();
            game.Do("click ArkadaslarButton");
            Assert.Equal(new[] { "Mehmet Demir", "Zeynep Çelik" }, Names(game, "ArkadasContent", 3));
            game.Do("type AramaInput zey");
            game.Do("call IsimArama.DegerDegisimi");
            Assert.Equal(new[] { "Zeynep Çelik" }, Names(game, "ArkadasContent", 3));
            game.Do("click ArkadasPrefab(Clone)");
            Assert.False(game.Shown("ArkadaslarEkrani"));
            Assert.Equal("Zeynep Çelik", game.TextOf("ProfilEkrani(Clone).4"));
            Assert.Equal("100", game.TextOf("ProfilEkrani(Clone).5"));
            Assert.Equal("25", game.TextOf("ProfilEkrani(Clone).7"));
            game.Do("click ProfilPreKapat");
            Assert.False(game.Shown("ProfilEkrani(Clone)"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AFriendsListTheServerRefusesShowsItsMessage()
        {
            // An encrypted hata from ArkadaslikKontrol.aspx must show the friends-list error at
            // login.
            using var relay = new Relay("ArkadaslikKontrol.aspx", Sifreleme.EncryptRijndael("hata"));
            using var game = FacebookUser(null, relay);
            Assert.StartsWith("Arkadaş listenizle ilgili bir hata oluştu!", game.TextOf("HataText"));
            game.NoScriptErrors();
        }

        [Fact]
        public void AGuestIsOfferedToConnectWithFacebook()
        {
            // A guest gets only the connect prompts: no search box and no list, and on the
            // Facebook panel only the connect button.
            using var game = Guest();
            game.Do("click ArkadaslarButton");
            Assert.True(game.Shown("ArkadaslarFaceileBaglan") && game.Shown("TextFaceBaglantisiYok"));
            Assert.False(game.Shown("AramaInput") || game.Shown("ScrollPanel"));
            game.Do("click FaceButton");
            Assert.True(game.Shown("FaceBaglanButton"));
            Assert.False(game.Shown("FacePaylasButton") || game.Shown("FaceDavetButton") || game.Shown("FaceCikisYapButton"));
            game.NoScriptErrors();
        }

        [Fact]
        public void FacebookShareInviteAndLogout()
        {
            // Sharing stores PlayerFacePaylas and offers PaylasimciTopla, and inviting logs an
            // invite from Fuid 1001. Logging out returns to the login screen with the identity and
            // share prefs cleared, music on and skin 0.
            using var game = FacebookUser();
            game.Do("click FaceButton");
            game.Do("click FacePaylasButton");
            game.Do("wait 1");
            Assert.Equal("true", game.Prefs().GetProperty("PlayerFacePaylas").GetString());
            game.Do("click BasarilarAcilis");
            Assert.True(game.Shown("PaylasimciTopla"));
            game.Do("click BasarilarKapat");
            game.Do("click FaceButton");
            game.Do("click FaceDavetButton");
            Assert.Contains("Facebook app invite by 1001", game.Log);
            game.Do("click FaceCikisYapButton");
            game.Do("wait 1");
            Assert.True(game.Shown("LoginEkrani"));
            var prefs = game.Prefs();
            Assert.Equal(0, prefs.GetProperty("OyuncuId").GetInt32());
            Assert.Equal("0", prefs.GetProperty("Fuid").GetString());
            Assert.Equal("false", prefs.GetProperty("PlayerFacePaylas").GetString());
            Assert.Equal("true", prefs.GetProperty("Muzik").GetString());
            Assert.Equal(0, prefs.GetProperty("Skin").GetInt32());
            game.NoScriptErrors();
        }
    }

    /// <summary>
    /// Billing that takes the payment, for tests only: put into the device's purchasing module as its
    /// store, it answers each purchase by ProcessPurchase.
    /// </summary>
    public sealed class PaidStore : UnityEngine.Purchasing.IStore
    {
        /// <summary>
        /// Answers at once, on the caller's thread, by reporting the product as bought to the
        /// listener; no purchase is refused.
        /// </summary>
        public void Purchase(UnityEngine.Purchasing.Product product, UnityEngine.Purchasing.IStoreListener listener)
        {
            listener.ProcessPurchase(new UnityEngine.Purchasing.PurchaseEventArgs(product));
        }

        /// <summary>A copy of this class, loaded beside the device's own billing stand-in, becomes its store.</summary>
        public static void Install(Game game)
        {
            // The device's private context field holds its AssemblyLoadContext. The test assembly
            // is loaded into it so that the PaidStore type there is built against the device's own
            // purchasing types; types from different load contexts do not match.
            var context = (AssemblyLoadContext)typeof(Device).GetField("context", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Session.Current);
            Type store = context.LoadFromAssemblyPath(typeof(PaidStore).Assembly.Location).GetType(typeof(PaidStore).FullName);
            // The module type is found in the assembly of PaidStore's first interface, IStore, as
            // loaded in that context. A new PaidStore is then set as the Store of the module's
            // Instance() result.
            Type module = store.GetInterfaces()[0].Assembly.GetType("UnityEngine.Purchasing.StandardPurchasingModule");
            module.GetProperty("Store").SetValue(module.GetMethod("Instance").Invoke(null, null), Activator.CreateInstance(store));
        }
    }
}
