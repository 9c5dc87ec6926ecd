/*
 * Builds the friends leaderboard and the friends list from a JSON payload of friends plus the
 * local player's own record. ArkadaslariAyarla parses the payload, adds the player, sorts everyone
 * by chips and creates one ranked row per player. It then starts ArkadaslarTab, which downloads
 * each friend's picture in turn, creates the friend rows, registers them with ChatManager and
 * finally starts the chat connection. ArkadasFuidleri, filled during ranking, is read by
 * ChatManager when the chat connects. GuncellenenArkadasinPozisyonunuAyarla later moves friend
 * rows when their online status changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using KullaniciTanimliScriptler;
using LitJson;
using LoadingScreenScriptleri;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.Scripts
{
    public class ArkadasSiralama : MonoBehaviour
    {
        protected PaylasilanOyuncu GeciciOyuncu;
        public List<PaylasilanOyuncu> OyuncularListesi = new List<PaylasilanOyuncu>();
        public GameObject ArkadasPrefab,ArkadasContent,SiralamaPrefab,SiralamaContent,SolArkadaslarEkrani;
        internal List<String> ArkadasFuidleri = new List<string>();
        protected Sprite ArkadasResmi;
        public Sprite MisafirResmi;
        protected Player Ben;
        public Sprite KoyuSari,Altin,Gumus,Bronz,ArkadasTabAcikSari,Yesil,L1,L2,L3,L4,L5,L6,L7,L8,L9,L10;
        void Start()
        {
             // Ben is set only here, so ArkadaslariAyarla must not run before Start, or every Ben
             // access fails.
             Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;
        }
        /// <summary>
        /// Expects an object whose "Arkadaslar" array holds records that LitJson can map onto
        /// PaylasilanOyuncu. Each call appends to OyuncularListesi and ArkadasFuidleri and adds
        /// rows to the leaderboard.
        /// </summary>
        public void ArkadaslariAyarla(String gelenJson)
        {
            var gelenOyuncular = JsonMapper.ToObject(gelenJson);
            for (int i = 0; i < gelenOyuncular["Arkadaslar"].Count; i++)
            {
                GeciciOyuncu = JsonMapper.ToObject<PaylasilanOyuncu>(gelenOyuncular["Arkadaslar"][i].ToJson());
                OyuncularListesi.Add(GeciciOyuncu);
            }
            // The local player is ranked with the friends, so a record is built from Ben with the
            // same fields.
            PaylasilanOyuncu kendiKaydim = new PaylasilanOyuncu
            {
                Id = Ben.Id,
                AdSoyad = Ben.AdSoyad,
                Fuid = Ben.Fuid,
                Cip = Ben.Cip,
                Tecrube = Ben.Tecrube,
                ToplamOyun = Ben.ToplamOyun,
                KazanilanOyun = Ben.KazanilanOyun,
                BatilanOyun = Ben.BatilanOyun,
            };
            OyuncularListesi.Add(kendiKaydim);
            // OrderByDescending is stable, so players with equal chips keep their input order:
            // friends in JSON order, then the player last. For example, chips 500, 300 and 300 get
            // ranks 1, 2 and 3 with no shared rank.
            var siraliOyuncularListesi = OyuncularListesi.OrderByDescending(o => o.Cip).ToList();
            int sira = 1;
            for (int i = 0; i < siraliOyuncularListesi.Count; i++)
            {
                var siradakiOyuncu = siraliOyuncularListesi[i];
                var yeni = Instantiate(SiralamaPrefab, new Vector2(0,0), Quaternion.identity);                                       
                // "N0" gives a whole number with the digit grouping of the is-IS culture.
                yeni.transform.GetChild(4).GetComponent<Text>().text = siradakiOyuncu.Cip.ToString("N0", new System.Globalization.CultureInfo("is-IS"));
               
                // Ranks 1 to 3 get the gold, silver and bronze sprites. From rank 4 on, the medal
                // image is hidden.
                if (sira == 1)
                {
                    yeni.transform.GetChild(1).GetComponent<Image>().sprite = Altin;                   
                }
                else if (sira == 2)
                {
                    yeni.transform.GetChild(1).GetComponent<Image>().sprite = Gumus;
                }
                else if (sira == 3)
                {
                    yeni.transform.GetChild(1).GetComponent<Image>().sprite = Bronz;
                }
                else
                {
                    yeni.transform.GetChild(1).GetComponent<Image>().enabled = false;
                }
                // Odd ranks get the dark-yellow stripe. Even ranks keep the prefab's own
                // background.
                if (sira % 2 == 1)
                {
                    yeni.transform.GetChild(0).GetComponent<Image>().sprite = KoyuSari;
                }

                // This check comes after the stripe, so the player's own row is always green
                // whatever its rank.
                if (siradakiOyuncu.Id == Ben.Id)
                {
                    yeni.transform.GetChild(0).GetComponent<Image>().sprite = Yesil;
                }

                // Only the strings "1" to "10" set a level icon. Any other result leaves the
                // prefab's default sprite.
                switch (SeviyeHesapla.PuaniCevir(siradakiOyuncu.Tecrube))
                {
                    case "1":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L1;
                        break;
                    case "2":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L2;
                        break;
                    case "3":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L3;
                        break;
                    case "4":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L4;
                        break;
                    case "5":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L5;
                        break;
                    case "6":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L6;
                        break;
                    case "7":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L7;
                        break;
                    case "8":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L8;
                        break;
                    case "9":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L9;
                        break;
                    case "10":
                        yeni.transform.GetChild(3).GetComponent<Image>().sprite = L10;
                        break;
                }
                yeni.transform.GetChild(5).GetComponent<Text>().text = IsimKisaltma.ToKisalt(siradakiOyuncu.AdSoyad, 15);
                yeni.transform.GetChild(6).GetComponent<Text>().text = sira + ".";
                sira++;
                yeni.transform.SetParent(SiralamaContent.transform,false);
                yeni.GetComponent<BoxCollider2D>().offset = new Vector2(-0.06728363f,-0.08966064f);
                yeni.GetComponent<BoxCollider2D>().size = new Vector2(464.6467f,36.67906f);
                // The player's own Fuid is added here as well, so the list that ChatManager later
                // sends to AddFriends includes it.
                ArkadasFuidleri.Add(siradakiOyuncu.Fuid);
            }           
            StartCoroutine(ArkadaslarTab(siraliOyuncularListesi));
        }
      

        /// <summary>
        /// Runs as a coroutine because each picture download is awaited with yield, one friend at a
        /// time.
        /// </summary>
        private IEnumerator ArkadaslarTab(List<PaylasilanOyuncu> sortedList)
        {
            
            // The sorted list holding only the player means no friends. A guest with no friends
            // takes the else branch instead and simply gets an empty list plus the chat
            // connection.
            if (sortedList.Count == 1 && !Ben.isMisafir)//Facebook'da hiç arkadaşı yoksa ve Facebookla bağlı bir oyuncuysa
            {
                SolArkadaslarEkrani.transform.GetChild(6).gameObject.SetActive(true);
                SolArkadaslarEkrani.transform.GetChild(5).gameObject.SetActive(true);
            }
            else
            {
                // Child 7 is shown only while the downloads run and is hidden again at the end.
                SolArkadaslarEkrani.transform.GetChild(7).gameObject.SetActive(true);
                // siraNo counts only friend rows, because the player's own entry is skipped. The
                // stripe alternation therefore ignores where the player ranked.
                int siraNo = 1;
                for (int i = 0; i < sortedList.Count; i++)
                {
                    PaylasilanOyuncu arkadas = sortedList[i];
                    if (arkadas.Id == Ben.Id)
                    {
                        continue;
                    }
                    // Graph API square profile picture sized 235x213 to match the texture and
                    // sprite rect below.
                    WWW resimIstegi = new WWW("https://graph.facebook.com/" + arkadas.Fuid + "/picture?type=square&height=213&width=235");
                    var resimDokusu = new Texture2D(235, 213, TextureFormat.DXT5, false);
                    yield return (resimIstegi);
                    try
                    {
                        // If loading fails, the guest sprite is used instead and the unused
                        // texture is destroyed.
                        resimIstegi.LoadImageIntoTexture(resimDokusu);
                        ArkadasResmi = Sprite.Create(resimDokusu, new Rect(0, 0, 235, 213), new Vector2(0, 0));
                    }
                    catch (Exception e)
                    {
                        Debug.Log(e.Message);
                        ArkadasResmi = MisafirResmi;
                        Destroy(resimDokusu);
                    }
                    resimIstegi.Dispose();


                    // The row's Arkadas component keeps the full data, which ChatManager later
                    // reads (Fuid, AdSoyad). The name is shortened to 15 characters here too.
                    var yeniArkadas = Instantiate(ArkadasPrefab, new Vector2(0, 0), Quaternion.identity);
                    yeniArkadas.GetComponent<Arkadas>().Id = arkadas.Id;
                    yeniArkadas.GetComponent<Arkadas>().Fuid = arkadas.Fuid;
                    yeniArkadas.GetComponent<Arkadas>().AdSoyad = IsimKisaltma.ToKisalt(arkadas.AdSoyad, 15);
                    yeniArkadas.GetComponent<Arkadas>().Cip = arkadas.Cip;
                    yeniArkadas.GetComponent<Arkadas>().Tecrube = arkadas.Tecrube;
                    yeniArkadas.GetComponent<Arkadas>().ToplamOyun = arkadas.ToplamOyun;
                    yeniArkadas.GetComponent<Arkadas>().KazanilanOyun = arkadas.KazanilanOyun;
                    yeniArkadas.GetComponent<Arkadas>().BatilanOyun = arkadas.BatilanOyun;
                    yeniArkadas.GetComponent<Arkadas>().ProfilResmi = ArkadasResmi;

                    if (siraNo % 2 == 1)
                    {
                        yeniArkadas.transform.GetChild(0).GetComponent<Image>().sprite = ArkadasTabAcikSari;
                    }
                    yeniArkadas.transform.GetChild(1).GetComponent<Image>().sprite = ArkadasResmi;
                    yeniArkadas.transform.GetChild(3).GetComponent<Text>().text = IsimKisaltma.ToKisalt(arkadas.AdSoyad, 15);
                    yeniArkadas.transform.GetChild(4).GetComponent<Text>().text = arkadas.Cip.ToString("N0", new System.Globalization.CultureInfo("is-IS"));
                    yeniArkadas.transform.SetParent(ArkadasContent.transform, false);
                    siraNo++;
                    // ChatManager.Arkadaslar must be filled before the chat connects, because
                    // status updates and invite names are looked up in it.
                    GetComponent<ChatManager>().Arkadaslar.Add(yeniArkadas);
                }
                GetComponent<ChatManager>().ChatBaglantisiniBaslat(Ben);
                SolArkadaslarEkrani.transform.GetChild(7).gameObject.SetActive(false);
                ArkadasContent.SetActive(true);
            }
        }

        /// <summary>
        /// Moves the first row whose Arkadas Fuid matches: online friends go to the top and offline
        /// ones to the bottom. If nothing matches, nothing changes. Every child of ArkadasContent
        /// must have an Arkadas component.
        /// </summary>
        internal void GuncellenenArkadasinPozisyonunuAyarla(bool isOnline, string arkadasinFuid)
        {
            if (isOnline == false)
            {
                for (int i = 0; i < ArkadasContent.transform.childCount; i++)
                {
                    var o = ArkadasContent.transform.GetChild(i).gameObject;
                    string fuidi = o.GetComponent<Arkadas>().Fuid;
                    if (fuidi == arkadasinFuid)
                    {
                        ArkadasContent.transform.GetChild(i).SetAsLastSibling();
                        return;
                    }
                } 
            }
            else if(isOnline == true)
            {
                for (int i = 0; i < ArkadasContent.transform.childCount; i++)
                {
                    var o = ArkadasContent.transform.GetChild(i).gameObject;
                    string fuidi = o.GetComponent<Arkadas>().Fuid;
                    if (fuidi == arkadasinFuid)
                    {
                        ArkadasContent.transform.GetChild(i).SetAsFirstSibling();
                        return;
                    }
                }
            }
        }
    }
}
