/*
 * Signs the player in from the loading screen. FacebookBaglantisiKur starts the Facebook SDK.
 * MisafirBaglan opens a guest account: the first time it takes a name and Id from Misafir and gives
 * every guest PlayerPrefs key its first value, later times reuse them. FacebookGirisYap logs in with
 * Facebook, reads the user's name and e-mail, logs in on the game server (which registers a new
 * user) and takes the profile picture. Both fill KullaniciBilgileri (Ben, Ayarlar, Basarilar) and
 * load the menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.Unity;
using KullaniciTanimliScriptler;
using LitJson;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LoadingScreenScriptleri
{
    /// <summary>
    /// The class holds no sign-in state of its own: both paths end by filling the
    /// KullaniciBilgileri component and loading build scene 2. FacebookBaglantisiKur has to have
    /// finished initializing the SDK before FacebookGirisYap, since the Facebook login calls need
    /// an initialized SDK.
    /// </summary>
    public class LoginManager : MonoBehaviour
    {
        /// <summary>
        /// The sign-in message is posted here as the single encrypted form field "a".
        /// </summary>
        private const string Url = "https://www.gameserver.example/GirisYap.aspx";
        // A new guest starts with the chips that quick play asks for, and no stones.
        private const int MisafirBaslangicCipi = 250;
        private const int MisafirBaslangicTasi = 0;

        /// <summary>
        /// Both sign-in paths call GetComponent&lt;KullaniciBilgileri&gt;() on this object, so it
        /// must carry that component.
        /// </summary>
        public GameObject KullaniciBilgileriObjesi;
        public GameObject YukleniyorEkrani;
        /// <summary>
        /// HataOlustu writes the message into the Text on this object's child at index 1, so that
        /// child must hold a Text.
        /// </summary>
        public GameObject HataEkrani;

        /// <summary>
        /// The guest's counters, all set to 0 only on the first guest sign-in; the "M" prefix keeps
        /// them apart from a Facebook user's keys.
        /// </summary>
        private static readonly string[] MisafirSayilari = { "MTecrube", "MKazanilanOyun", "MBatilanOyun", "MToplamOyun" };
        /// <summary>
        /// The guest flags are stored as the strings "false" rather than ints because BasarilariOku
        /// reads them with Convert.ToBoolean; with the prefix "MH" it reads the MH... keys of this
        /// list.
        /// </summary>
        private static readonly string[] MisafirBayraklari =
        {
            "MSkinKraliyet", "MSkinSuratlar", "MBIlkOyunTekli", "MBCizmeTekli", "MBIlkOyunEsli", "MBCizmeEsli",
            "MBIlkAlisveris", "MBCK_IlkOdul", "MBCK_IkinciOdul", "MBCK_UcuncuOdul", "MBOK_IlkOdul", "MBOK_IkinciOdul",
            "MBOK_UcuncuOdul", "MHIlkOyunTekli", "MHCizmeTekli", "MHIlkOyunEsli", "MHCizmeEsli", "MHIlkAlisveris"
        };
        /// <summary>
        /// These keys are seeded only when missing, so achievements earned on this device survive
        /// later logins; without them, BasarilariOku("Player") would pass an empty string to
        /// Convert.ToBoolean, which throws.
        /// </summary>
        private static readonly string[] FacebookBayraklari =
        {
            "PlayerFacePaylas", "PlayerIlkOyunTekli", "PlayerIlkOyunEsli", "PlayerCizmeTekli", "PlayerCizmeEsli", "PlayerIlkAlisveris"
        };

        public void FacebookBaglantisiKur()
        {
            // When the SDK is already up, only the app activation is logged again; otherwise
            // FacebookHazir does that once Init finishes.
            if (!FB.IsInitialized)
                FB.Init(FacebookHazir);
            else
                FB.ActivateApp();
        }

        private void FacebookHazir()
        {
            // Init can finish without initializing the SDK, and then only a log line is written.
            if (FB.IsInitialized)
                FB.ActivateApp();
            else
                Debug.Log("Facebook başlatılamadı.");
        }

        public void MisafirBaglan()
        {
            // GetInt gives 0 for a key that is not there, so 0 means no guest account exists yet
            // on this device.
            if (PlayerPrefs.GetInt("MisafirUyeligi") == 0)
            {
                Misafir misafir = new Misafir();
                PlayerPrefs.SetInt("MCip", MisafirBaslangicCipi);
                PlayerPrefs.SetInt("MTas", MisafirBaslangicTasi);
                foreach (string anahtar in MisafirSayilari)
                    PlayerPrefs.SetInt(anahtar, 0);
                foreach (string anahtar in MisafirBayraklari)
                    PlayerPrefs.SetString(anahtar, "false");
                // The Id is written after every other guest key; it both marks the account as
                // created and is the Id read back below.
                PlayerPrefs.SetInt("MisafirUyeligi", misafir.Id);
            }

            KullaniciBilgileri kullanici = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>();
            int misafirId = PlayerPrefs.GetInt("MisafirUyeligi");
            // The name comes from the stored Id, e.g. Id 4711 gives "Misafir4711"; Fuid "0" is
            // what OyuncuProfilleri takes as a guest.
            kullanici.Ben = new Player
            {
                isMisafir = true,
                Id = misafirId,
                Fuid = "0",
                AdSoyad = "Misafir" + misafirId
            };
            kullanici.MisafirBilgileriniOku();
            kullanici.Ayarlar = AyarlariOku();
            kullanici.Basarilar = BasarilariOku("MH");
            SceneManager.LoadScene(2);
        }

        public void FacebookGirisYap()
        {
            // The loading screen stays up until HataOlustu hides it or the scene changes.
            YukleniyorEkrani.SetActive(true);
            // The user may decline the e-mail permission, which is why BilgilerGeldi checks that
            // the "email" key is there.
            FB.LogInWithReadPermissions(new List<string> { "public_profile", "email", "user_friends" }, GirisSonucu);
        }

        private void GirisSonucu(ILoginResult sonuc)
        {
            // A cancelled login, an SDK error or a missing session each show the error screen and
            // stop the sign-in.
            if (sonuc.Cancelled || !string.IsNullOrEmpty(sonuc.Error) || !FB.IsLoggedIn)
            {
                HataOlustu("Facebook ile giriş yapılamadı. Tekrar dene!");
                return;
            }
            // RawResult of this request is the JSON object parsed in BilgilerGeldi.
            FB.API("/me?fields=id,name,email", HttpMethod.GET, BilgilerGeldi);
        }

        private void BilgilerGeldi(IGraphResult sonuc)
        {
            if (!string.IsNullOrEmpty(sonuc.Error))
            {
                HataOlustu("Facebook bilgilerin alınamadı. Tekrar dene!");
                return;
            }
            JsonData bilgiler = JsonMapper.ToObject(sonuc.RawResult);
            string fuid = bilgiler["id"].ToString();
            string adSoyad = bilgiler["name"].ToString();
            // "email" is the only field checked for presence; a user without it is signed in with
            // an empty address.
            string eposta = bilgiler.Keys.Contains("email") ? bilgiler["email"].ToString() : "";

            foreach (string anahtar in FacebookBayraklari)
                if (!PlayerPrefs.HasKey(anahtar))
                    PlayerPrefs.SetString(anahtar, "false");

            WWWForm form = new WWWForm();
            form.AddField("a", Sifreleme.EncryptRijndael("giris*" + fuid + "*" + adSoyad + "*" + eposta));
            // The WWW request starts when it is constructed; the coroutine only waits for it.
            StartCoroutine(GirisCevabiniBekle(new WWW(Url, form)));
        }

        private IEnumerator GirisCevabiniBekle(WWW www)
        {
            // Yielding a WWW suspends the coroutine until the request is done.
            yield return www;

            if (www.error != null)
            {
                HataOlustu("Sunucuya erişim sağlanamadı. Lütfen sonra tekrar dene!");
                yield break;
            }
            string cevap = Sifreleme.DecryptRijndael(www.text);
            // "hata" is the server's own failure reply; "desifre hatasi" is what DecryptRijndael
            // returns for a reply that is not cipher text.
            if (cevap == "hata" || cevap == "desifre hatasi")
            {
                HataOlustu("Giriş yapılamadı. Lütfen sonra tekrar dene!");
                yield break;
            }

            // LitJson maps the reply's JSON keys onto Oyuncu's members by name.
            Oyuncu oyuncu = JsonMapper.ToObject<Oyuncu>(cevap);
            PlayerPrefs.SetInt("OyuncuId", oyuncu.Id);
            PlayerPrefs.SetString("Fuid", oyuncu.Fuid);

            // Ben is built from the server's profile, not from the PlayerPrefs flags; those feed
            // only Basarilar below.
            Player ben = new Player
            {
                isMisafir = false,
                Id = oyuncu.Id,
                Fuid = oyuncu.Fuid,
                AdSoyad = oyuncu.AdSoyad,
                Eposta = oyuncu.EPosta,
                Cip = oyuncu.Cip,
                Tas = oyuncu.Tas,
                Tecrube = oyuncu.Tecrube,
                ToplamOyun = oyuncu.ToplamOyun,
                KazanilanOyun = oyuncu.KazanilanOyun,
                BatilanOyun = oyuncu.BatilanOyun,
                SkinKraliyet = oyuncu.SkinKraliyet,
                SkinSuratlar = oyuncu.SkinSuratlar,
                B_FacePaylas = oyuncu.B_FacePaylas,
                B_FaceDavet = oyuncu.B_FaceDavet,
                B_CizmeTekli = oyuncu.B_CizmeTekli,
                B_CizmeEsli = oyuncu.B_CizmeEsli,
                B_CizmeDortlu = oyuncu.B_CizmeDortlu,
                B_IlkOyunTekli = oyuncu.B_IlkOyunTekli,
                B_IlkOyunEsli = oyuncu.B_IlkOyunEsli,
                B_IlkOyunDortlu = oyuncu.B_IlkOyunDortlu,
                B_IlkAlisveris = oyuncu.B_IlkAlisveris,
                B_CK_IlkOdul = oyuncu.B_CK_IlkOdul,
                B_CK_IkinciOdul = oyuncu.B_CK_IkinciOdul,
                B_CK_UcuncuOdul = oyuncu.B_CK_UcuncuOdul,
                B_OK_IlkOdul = oyuncu.B_OK_IlkOdul,
                B_OK_IkinciOdul = oyuncu.B_OK_IkinciOdul,
                B_OK_UcuncuOdul = oyuncu.B_OK_UcuncuOdul
            };

            // The requested size, 235 wide and 213 high, is the size the texture and sprite
            // rectangle below use.
            WWW resim = new WWW("https://graph.facebook.com/" + ben.Fuid + "/picture?type=square&height=213&width=235");
            yield return resim;
            // A failed picture download does not stop the sign-in; ProfilResmi is then left unset.
            if (resim.error == null)
            {
                Texture2D doku = new Texture2D(235, 213, TextureFormat.ARGB32, false);
                resim.LoadImageIntoTexture(doku);
                // new Vector2() puts the sprite's pivot at its bottom-left corner.
                ben.ProfilResmi = Sprite.Create(doku, new Rect(0, 0, 235, 213), new Vector2());
            }

            KullaniciBilgileri kullanici = KullaniciBilgileriObjesi.GetComponent<KullaniciBilgileri>();
            kullanici.Ben = ben;
            kullanici.Ayarlar = AyarlariOku();
            kullanici.Basarilar = BasarilariOku("Player");
            SceneManager.LoadScene(2);
        }

        /// <summary>
        /// The settings screen's keys; music and sound effects are on and the skin is Klasik until
        /// the player changes them.
        /// </summary>
        private AyarlarJson AyarlariOku()
        {
            // A missing key gives "true", and any value other than "false" counts as on.
            bool sesEfektleri = PlayerPrefs.GetString("SesEfektleri", "true") != "false";
            bool muzik = PlayerPrefs.GetString("Muzik", "true") != "false";
            return new AyarlarJson(sesEfektleri, muzik, (byte)PlayerPrefs.GetInt("Skin"));
        }

        /// <summary>
        /// The achievements earned on this device: "Player..." keys for a Facebook user, "MH..." for a guest.
        /// </summary>
        private BasarilarJson BasarilariOku(string onEk)
        {
            // Nine flags in BasarilarJson's order; the second, fifth and eighth are always false
            // here. The first is read only for "Player" because && stops before the guest would
            // read PlayerFacePaylas. With "MH", the calls read MHCizmeTekli, MHCizmeEsli,
            // MHIlkOyunTekli, MHIlkOyunEsli and MHIlkAlisveris.
            return new BasarilarJson(
                onEk == "Player" && Convert.ToBoolean(PlayerPrefs.GetString("PlayerFacePaylas")),
                false,
                Convert.ToBoolean(PlayerPrefs.GetString(onEk + "CizmeTekli")),
                Convert.ToBoolean(PlayerPrefs.GetString(onEk + "CizmeEsli")),
                false,
                Convert.ToBoolean(PlayerPrefs.GetString(onEk + "IlkOyunTekli")),
                Convert.ToBoolean(PlayerPrefs.GetString(onEk + "IlkOyunEsli")),
                false,
                Convert.ToBoolean(PlayerPrefs.GetString(onEk + "IlkAlisveris")));
        }

        private void HataOlustu(string mesaj)
        {
            // Hiding the loading screen lets the player try again from the error screen.
            YukleniyorEkrani.SetActive(false);
            HataEkrani.transform.GetChild(1).gameObject.GetComponent<Text>().text = mesaj;
            HataEkrani.SetActive(true);
        }
    }
}
