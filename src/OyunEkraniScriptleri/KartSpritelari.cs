/*
 * Holds Sprite references for three card-face styles, Klasik, Kraliyet and Suratlar, so other
 * scripts can pick the face to draw on a card. Each style has the same layout: four suits of
 * thirteen ranks, 2 to 10 then J, Q, K and As, plus one Joker. That gives 53 fields per style and
 * 159 in all. Every field is public and is filled in the Unity Inspector; nothing in this class
 * assigns or looks them up.
 */
using UnityEngine;

namespace OyunEkraniScriptleri
{
    /// <summary>
    /// Bazı scriptlerde hangi Card Face'in kart üzerinde yer alacağının tanımlanmasında kullanılır.
    /// </summary>
    public class KartSpritelari : MonoBehaviour 
    {
        #region Klasik Kart Sekilleri
        /// <summary>
        /// Names join style, suit and rank. The 10 of Kupa in the Suratlar style is SuratlarKupa10,
        /// and its ace is SuratlarKupaAs. Any code that chooses a face from these parts must match
        /// the spelling exactly.
        /// </summary>
        public Sprite KlasikMaca2;
        public Sprite KlasikMaca3;
        public Sprite KlasikMaca4;
        public Sprite KlasikMaca5;
        public Sprite KlasikMaca6;
        public Sprite KlasikMaca7;
        public Sprite KlasikMaca8;
        public Sprite KlasikMaca9;
        public Sprite KlasikMaca10;
        /// <summary>
        /// Face cards use the letters J, Q and K rather than 11 to 13, and the ace uses As. A
        /// numeric rank can therefore be appended directly only from 2 to 10.
        /// </summary>
        public Sprite KlasikMacaJ;
        public Sprite KlasikMacaQ;
        public Sprite KlasikMacaK;
        /// <summary>
        /// The ace is declared last in each suit, after K, so the Inspector lists each suit from 2
        /// up to the ace.
        /// </summary>
        public Sprite KlasikMacaAs;

        /// <summary>
        /// Suits follow the same order in every style: Maca, Karo, Sinek, Kupa.
        /// </summary>
        public Sprite KlasikKaro2;
        public Sprite KlasikKaro3;
        public Sprite KlasikKaro4;
        public Sprite KlasikKaro5;
        public Sprite KlasikKaro6;
        public Sprite KlasikKaro7;
        public Sprite KlasikKaro8;
        public Sprite KlasikKaro9;
        public Sprite KlasikKaro10;
        public Sprite KlasikKaroJ;
        public Sprite KlasikKaroQ;
        public Sprite KlasikKaroK;
        public Sprite KlasikKaroAs;

        public Sprite KlasikSinek2;
        public Sprite KlasikSinek3;
        public Sprite KlasikSinek4;
        public Sprite KlasikSinek5;
        public Sprite KlasikSinek6;
        public Sprite KlasikSinek7;
        public Sprite KlasikSinek8;
        public Sprite KlasikSinek9;
        public Sprite KlasikSinek10;
        public Sprite KlasikSinekJ;
        public Sprite KlasikSinekQ;
        public Sprite KlasikSinekK;
        public Sprite KlasikSinekAs;

        public Sprite KlasikKupa2;
        public Sprite KlasikKupa3;
        public Sprite KlasikKupa4;
        public Sprite KlasikKupa5;
        public Sprite KlasikKupa6;
        public Sprite KlasikKupa7;
        public Sprite KlasikKupa8;
        public Sprite KlasikKupa9;
        public Sprite KlasikKupa10;
        public Sprite KlasikKupaJ;
        public Sprite KlasikKupaQ;
        public Sprite KlasikKupaK;
        public Sprite KlasikKupaAs;

        /// <summary>
        /// The Joker has no suit and only one field per style; it sits at the end of each region.
        /// </summary>
        public Sprite KlasikJoker;
        #endregion

        #region Kraliyet Kart Sekilleri
        /// <summary>
        /// The Kraliyet block repeats the Klasik layout one for one, and only the prefix changes.
        /// The same suit and rank suffix therefore names the matching face in either style.
        /// </summary>
        public Sprite KraliyetMaca2;
        public Sprite KraliyetMaca3;
        public Sprite KraliyetMaca4;
        public Sprite KraliyetMaca5;
        public Sprite KraliyetMaca6;
        public Sprite KraliyetMaca7;
        public Sprite KraliyetMaca8;
        public Sprite KraliyetMaca9;
        public Sprite KraliyetMaca10;
        public Sprite KraliyetMacaJ;
        public Sprite KraliyetMacaQ;
        public Sprite KraliyetMacaK;
        public Sprite KraliyetMacaAs;

        public Sprite KraliyetKaro2;
        public Sprite KraliyetKaro3;
        public Sprite KraliyetKaro4;
        public Sprite KraliyetKaro5;
        public Sprite KraliyetKaro6;
        public Sprite KraliyetKaro7;
        public Sprite KraliyetKaro8;
        public Sprite KraliyetKaro9;
        public Sprite KraliyetKaro10;
        public Sprite KraliyetKaroJ;
        public Sprite KraliyetKaroQ;
        public Sprite KraliyetKaroK;
        public Sprite KraliyetKaroAs;

        public Sprite KraliyetSinek2;
        public Sprite KraliyetSinek3;
        public Sprite KraliyetSinek4;
        public Sprite KraliyetSinek5;
        public Sprite KraliyetSinek6;
        public Sprite KraliyetSinek7;
        public Sprite KraliyetSinek8;
        public Sprite KraliyetSinek9;
        public Sprite KraliyetSinek10;
        public Sprite KraliyetSinekJ;
        public Sprite KraliyetSinekQ;
        public Sprite KraliyetSinekK;
        public Sprite KraliyetSinekAs;

        public Sprite KraliyetKupa2;
        public Sprite KraliyetKupa3;
        public Sprite KraliyetKupa4;
        public Sprite KraliyetKupa5;
        public Sprite KraliyetKupa6;
        public Sprite KraliyetKupa7;
        public Sprite KraliyetKupa8;
        public Sprite KraliyetKupa9;
        public Sprite KraliyetKupa10;
        public Sprite KraliyetKupaJ;
        public Sprite KraliyetKupaQ;
        public Sprite KraliyetKupaK;
        public Sprite KraliyetKupaAs;

        /// <summary>
        /// Kraliyet has its own Joker, separate from KlasikJoker, so each style needs its own Joker
        /// sprite assigned.
        /// </summary>
        public Sprite KraliyetJoker;
        #endregion

        #region Suratlar Kart Sekilleri
        /// <summary>
        /// Suratlar is the third style, with the same 53-field layout. Adding another style would
        /// need all 53 fields with these suit and rank suffixes.
        /// </summary>
        public Sprite SuratlarMaca2;
        public Sprite SuratlarMaca3;
        public Sprite SuratlarMaca4;
        public Sprite SuratlarMaca5;
        public Sprite SuratlarMaca6;
        public Sprite SuratlarMaca7;
        public Sprite SuratlarMaca8;
        public Sprite SuratlarMaca9;
        public Sprite SuratlarMaca10;
        public Sprite SuratlarMacaJ;
        public Sprite SuratlarMacaQ;
        public Sprite SuratlarMacaK;
        public Sprite SuratlarMacaAs;

        public Sprite SuratlarKaro2;
        public Sprite SuratlarKaro3;
        public Sprite SuratlarKaro4;
        public Sprite SuratlarKaro5;
        public Sprite SuratlarKaro6;
        public Sprite SuratlarKaro7;
        public Sprite SuratlarKaro8;
        public Sprite SuratlarKaro9;
        public Sprite SuratlarKaro10;
        public Sprite SuratlarKaroJ;
        public Sprite SuratlarKaroQ;
        public Sprite SuratlarKaroK;
        public Sprite SuratlarKaroAs;

        public Sprite SuratlarSinek2;
        public Sprite SuratlarSinek3;
        public Sprite SuratlarSinek4;
        public Sprite SuratlarSinek5;
        public Sprite SuratlarSinek6;
        public Sprite SuratlarSinek7;
        public Sprite SuratlarSinek8;
        public Sprite SuratlarSinek9;
        public Sprite SuratlarSinek10;
        public Sprite SuratlarSinekJ;
        public Sprite SuratlarSinekQ;
        public Sprite SuratlarSinekK;
        public Sprite SuratlarSinekAs;

        public Sprite SuratlarKupa2;
        public Sprite SuratlarKupa3;
        public Sprite SuratlarKupa4;
        public Sprite SuratlarKupa5;
        public Sprite SuratlarKupa6;
        public Sprite SuratlarKupa7;
        public Sprite SuratlarKupa8;
        public Sprite SuratlarKupa9;
        public Sprite SuratlarKupa10;
        public Sprite SuratlarKupaJ;
        public Sprite SuratlarKupaQ;
        public Sprite SuratlarKupaK;
        public Sprite SuratlarKupaAs;

        /// <summary>
        /// A field left empty in the Inspector stays null, and this class does not check for that.
        /// </summary>
        public Sprite SuratlarJoker;
        #endregion
    }
}
