/*
 * Shared helpers for names, matchmaking, levels, decks and seating. ToKisalt shortens a display
 * name to fit a character limit. CipiAraligaCevir and PuaniCevir sort chip counts and experience
 * points into numbered ranges. PreGame builds an unshuffled 52-card list and a list of 52 player
 * numbers, and Neremde turns two player numbers into a seat code relative to the first one. The
 * remaining classes only hold data for players and guests.
 */
using System.Collections.Generic;
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public static class IsimKisaltma
    {
        /// <summary>
        /// A name of more than two words first keeps only its first and last words; if it is still
        /// longer than harf characters, its last word becomes its initial followed by a dot.
        /// Example: "Aaa Bbbb Ccccccc" with harf 8 becomes "Aaa Ccccccc", which at 11 characters is
        /// still too long and becomes "Aaa C.".
        /// </summary>
        public static string ToKisalt(string isim, int harf)
        {
            string sonString;

            List<string> sonuc = new List<string>();

            string[] isimParcala = isim.Split(' ');

            if (isimParcala.Length > 2)
            {
                isim = isimParcala[0]+ " " + isimParcala[isimParcala.Length-1];
            }

            // Length counts the space between the words, and a name at or under the limit is
            // returned with only the word trimming above.
            if (isim.Length > harf)
            {
                string[] kelimeler = isim.Split(' ');
                int kelimeSayisi = kelimeler.Length;
                // A name with no space splits into one part, so it shrinks to its own first
                // letter, e.g. "Aaaaaaaaaa" with harf 5 gives "A.".
                string sonKelimeKisa = kelimeler[kelimeSayisi - 1].Substring(0, 1);
                sonKelimeKisa += ".";
                for (int i = 0; i < kelimeSayisi - 1; i++)
                {
                    // Each kept word gets a trailing space, so the initial follows after a space.
                    sonuc.Add(kelimeler[i] + " ");
                }
                sonuc.Add(sonKelimeKisa);

                sonString = string.Concat(sonuc.ToArray());
            }
            else
            {
                sonString = isim;
            }
            return sonString;
        }
    }

    /// <summary>
    /// A list of suit-name and rank pairs; unlike a dictionary it accepts the same key many times,
    /// which the 13 cards per suit need.
    /// </summary>
    public class ListKeyValue : List<KeyValuePair<string, byte>>
    {
        public ListKeyValue()
        {

        }

        /// <summary>
        /// Convenience overload, so that callers can write Add(suit, rank) instead of building the
        /// pair themselves.
        /// </summary>
        public void Add(string key, byte value)
        {
            base.Add(new KeyValuePair<string, byte>(key, value));
        }
    }

    public class Matchmaking
    {
        /// <summary>
        /// Sorts a chip count into brackets 1 to 14 using the inclusive upper bounds 2500, 7500,
        /// 20000, 50000, 100000, 250000, 500000, 1000000, 3000000, 10000000, 30000000, 50000000 and
        /// 75000000. Each lower check repeats the previous bound, so only the upper bound decides.
        /// Example: 7500 gives 2 and 7501 gives 3; zero and negative counts give 1.
        /// </summary>
        public byte CipiAraligaCevir(int cipSayisi)
        {
            if (cipSayisi < 2501)
                return 1;
            if (cipSayisi > 2500 && cipSayisi < 7501)
                return 2;
            if (cipSayisi > 7500 && cipSayisi < 20001)
                return 3;
            if (cipSayisi > 20000 && cipSayisi < 50001)
                return 4;
            if (cipSayisi > 50000 && cipSayisi < 100001)
                return 5;
            if (cipSayisi > 100000 && cipSayisi < 250001)
                return 6;
            if (cipSayisi > 250000 && cipSayisi < 500001)
                return 7;
            if (cipSayisi > 500000 && cipSayisi < 1000001)
                return 8;
            if (cipSayisi > 1000000 && cipSayisi < 3000001)
                return 9;
            if (cipSayisi > 3000000 && cipSayisi < 10000001)
                return 10;
            if (cipSayisi > 10000000 && cipSayisi < 30000001)
                return 11;
            if (cipSayisi > 30000000 && cipSayisi < 50000001)
                return 12;
            if (cipSayisi > 50000000 && cipSayisi < 75000001)
                return 13;
            // Everything above the last bound, up to int.MaxValue, is bracket 14.
            if (cipSayisi > 75000000)
                return 14;

            return 0;
        }
    }

    public class Misafir
    {
        private readonly System.Random _rnd = new System.Random();

        public Misafir()
        {
            // Next excludes its upper bound, so the number is between 100 and 9998.
            int rakam = _rnd.Next(100, 9999);
            // The same number serves as Id and as the suffix of Ad, e.g. 4521 gives Misafir4521;
            // Cip stays 0 until it is set.
            Id = rakam;
            Ad = "Misafir" + rakam;
        }

        public int Id { get; set; }
        public string Ad { get; set; }
        public int Cip { get; set; }
    }

    /// <summary>
    /// Holds only Id and Fuid, and its only constructor requires both.
    /// </summary>
    public class OyuncuJson
    {
        public OyuncuJson(int id, string fuid)
        {
            Id = id;
            Fuid = fuid;
        }

        public int Id { get; set; }
        public string Fuid { get; set; }
    }

    /// <summary>
    /// Carries the same stats as GamePlayer, but with an int Id and without the per-game flags or a
    /// picture.
    /// </summary>
    public class PaylasilanOyuncu
    {
        public PaylasilanOyuncu(int id, string fuid, string adsoyad, int cip, int tecrube, int toplamoyun, int kazanilanoyun, int batilanoyun)
        {
            Id = id;
            Fuid = fuid;
            AdSoyad = adsoyad;
            Cip = cip;
            Tecrube = tecrube;
            ToplamOyun = toplamoyun;
            KazanilanOyun = kazanilanoyun;
            BatilanOyun = batilanoyun;
        }

        public PaylasilanOyuncu()
        {

        }

        public int Id { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public int Cip { get; set; }
        public int Tecrube { get; set; }
        public int ToplamOyun { get; set; }
        public int KazanilanOyun { get; set; }
        public int BatilanOyun { get; set; }
    }

    /// <summary>
    /// The account-wide record: profile, Cip and Tas counts, game stats, two skin flags, the nine
    /// BasarilarJson achievements with a B_ prefix, and six B_CK_/B_OK_ reward flags.
    /// </summary>
    public class Player
    {
        public int Id { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public string Eposta { get; set; }
        public Sprite ProfilResmi { get; set; }
        public int Cip { get; set; }
        public int Tas { get; set; }
        public int Tecrube { get; set; }
        public int ToplamOyun { get; set; }
        public int KazanilanOyun { get; set; }
        public int BatilanOyun { get; set; }
        public bool SkinKraliyet { get; set; }
        public bool SkinSuratlar { get; set; }

        public bool B_FacePaylas { get; set; }
        public bool B_FaceDavet { get; set; }
        public bool B_CizmeTekli { get; set; }
        public bool B_CizmeEsli { get; set; }
        public bool B_CizmeDortlu { get; set; }
        public bool B_IlkOyunTekli { get; set; }
        public bool B_IlkOyunEsli { get; set; }
        public bool B_IlkOyunDortlu { get; set; }
        public bool B_IlkAlisveris { get; set; }

        public bool B_CK_IlkOdul { get; set; }
        public bool B_CK_IkinciOdul { get; set; }
        public bool B_CK_UcuncuOdul { get; set; }
        public bool B_OK_IlkOdul { get; set; }
        public bool B_OK_IkinciOdul { get; set; }
        public bool B_OK_UcuncuOdul { get; set; }

        public bool isMisafir { get; set; }
    }

    public class PreGame
    {
        /// <summary>
        /// Each pass of x from 1 to 13 adds 1, 2, 3, 4, giving 52 entries with 13 of each player
        /// number, the same count CreateCardsList returns.
        /// </summary>
        public static List<byte> CreatePlayerList()
        {
            List<byte> Liste = new List<byte>();

            for (int x = 1; x < 14; x++)
            {
                Liste.Add(1);
                Liste.Add(2);
                Liste.Add(3);
                Liste.Add(4);
            }
            return Liste;
        }
        /// <summary>
        /// Suit names used as the keys of every card entry below.
        /// </summary>
        private static string maca = "maca";
        private static string karo = "karo";
        private static string kupa = "kupa";
        private static string sinek = "sinek";

        /// <summary>
        /// Returns the 52 cards in a fixed order, suit by suit (maca, kupa, karo, sinek), with
        /// ranks 2 to 14 in each. The list is not shuffled here.
        /// </summary>
        public static ListKeyValue CreateCardsList()
        {
            ListKeyValue Liste = new ListKeyValue();

            Liste.Add(maca, 2);
            Liste.Add(maca, 3);
            Liste.Add(maca, 4);
            Liste.Add(maca, 5);
            Liste.Add(maca, 6);
            Liste.Add(maca, 7);
            Liste.Add(maca, 8);
            Liste.Add(maca, 9);
            Liste.Add(maca, 10);
            Liste.Add(maca, 11);
            Liste.Add(maca, 12);
            Liste.Add(maca, 13);
            Liste.Add(maca, 14);

            Liste.Add(kupa, 2);
            Liste.Add(kupa, 3);
            Liste.Add(kupa, 4);
            Liste.Add(kupa, 5);
            Liste.Add(kupa, 6);
            Liste.Add(kupa, 7);
            Liste.Add(kupa, 8);
            Liste.Add(kupa, 9);
            Liste.Add(kupa, 10);
            Liste.Add(kupa, 11);
            Liste.Add(kupa, 12);
            Liste.Add(kupa, 13);
            Liste.Add(kupa, 14);

            Liste.Add(karo, 2);
            Liste.Add(karo, 3);
            Liste.Add(karo, 4);
            Liste.Add(karo, 5);
            Liste.Add(karo, 6);
            Liste.Add(karo, 7);
            Liste.Add(karo, 8);
            Liste.Add(karo, 9);
            Liste.Add(karo, 10);
            Liste.Add(karo, 11);
            Liste.Add(karo, 12);
            Liste.Add(karo, 13);
            Liste.Add(karo, 14);

            Liste.Add(sinek, 2);
            Liste.Add(sinek, 3);
            Liste.Add(sinek, 4);
            Liste.Add(sinek, 5);
            Liste.Add(sinek, 6);
            Liste.Add(sinek, 7);
            Liste.Add(sinek, 8);
            Liste.Add(sinek, 9);
            Liste.Add(sinek, 10);
            Liste.Add(sinek, 11);
            Liste.Add(sinek, 12);
            Liste.Add(sinek, 13);
            Liste.Add(sinek, 14);

            return Liste;
        }
    }

    public static class SeviyeHesapla
    {
        // Sev.1 -> 0 - 199 Tecrube Puanı
        // Sev.2 -> 200 - 599 Tecrube Puanı
        // Sev.3 -> 600 - 1599 Tecrube Puanı
        // Sev.4 -> 1600 - 3999 Tecrube Puanı
        // Sev.5 -> 4000 - 7999 Tecrube Puanı
        // Sev.6 -> 8000 - 15999 Tecrube Puanı
        // Sev.7 -> 16.000 - 31.999 Tecrube Puanı
        // Sev.8 -> 32.000 - 63.999 Tecrube Puanı
        // Sev.9 -> 64.000 - 127.999 Tecrube Puanı
        // Sev.10 -> 128.000 Tecrube Puanı ve Üstü

        public static string PuaniCevir(int tecrubePuani)
        {
            // The lower check in each test repeats the previous bound, so the first upper bound
            // the value falls under decides the level. Negatives give "1", 599 gives "2" and 600
            // gives "3". The level is returned as a string to match the "1" to "10" cases in the
            // friend profile.
            if (tecrubePuani < 200)
                return "1";
            if (tecrubePuani > 199 && tecrubePuani < 600)
                return "2";
            if (tecrubePuani > 599 && tecrubePuani < 1600)
                return "3";
            if (tecrubePuani > 1599 && tecrubePuani < 4000)
                return "4";
            if (tecrubePuani > 3999 && tecrubePuani < 8000)
                return "5";
            if (tecrubePuani > 7999 && tecrubePuani < 16000)
                return "6";
            if (tecrubePuani > 15999 && tecrubePuani < 32000)
                return "7";
            if (tecrubePuani > 31999 && tecrubePuani < 64000)
                return "8";
            if (tecrubePuani > 63999 && tecrubePuani < 128000)
                return "9";
            if (tecrubePuani >= 128000)
                return "10";
            return null;
        }
    }

    public static class Yerler
    {
        /// <summary>
        /// Seat codes counted around the table from the local player; Hata marks input outside 1 to
        /// 4.
        /// </summary>
        public const byte Ben = 0;
        public const byte Sag = 1;
        public const byte Ust = 2;
        public const byte Sol = 3;
        public const byte Hata = 4;
        /// <summary>
        /// Works out (rakibinNumarasi - benimNumaram + 4) mod 4, written out case by case. Example:
        /// player 3 looking at player 1 gets (1 - 3 + 4) mod 4 = 2, which is Ust. A number outside
        /// 1 to 4 on either side falls through to Hata.
        /// </summary>
        public static byte Neremde(byte benimNumaram, byte rakibinNumarasi)
        {
            switch (benimNumaram)
            {
                case 1:
                    {
                        switch (rakibinNumarasi)
                        {
                            case 1:
                                {
                                    return Ben;
                                }
                            case 2:
                                {
                                    return Sag;
                                }
                            case 3:
                                {
                                    return Ust;
                                }
                            case 4:
                                {
                                    return Sol;
                                }
                        }
                    }
                    // Reached only when rakibinNumarasi matched no inner case; control then leaves
                    // the switch and returns Hata.
                    break;
                case 2:
                    {
                        switch (rakibinNumarasi)
                        {
                            case 2:
                                {
                                    return Ben;
                                }
                            case 3:
                                {
                                    return Sag;
                                }
                            case 4:
                                {
                                    return Ust;
                                }
                            case 1:
                                {
                                    return Sol;
                                }
                        }
                    }
                    break;
                case 3:
                    {
                        switch (rakibinNumarasi)
                        {
                            case 3:
                                {
                                    return Ben;
                                }
                            case 4:
                                {
                                    return Sag;
                                }
                            case 1:
                                {
                                    return Ust;
                                }
                            case 2:
                                {
                                    return Sol;
                                }
                        }
                    }
                    break;
                case 4:
                    {
                        switch (rakibinNumarasi)
                        {
                            case 4:
                                {
                                    return Ben;
                                }
                            case 1:
                                {
                                    return Sag;
                                }
                            case 2:
                                {
                                    return Ust;
                                }
                            case 3:
                                {
                                    return Sol;
                                }
                        }
                    }
                    break;
            }
            return Hata;
        }
    }
}
