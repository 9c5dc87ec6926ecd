/*
 * Plain data holder for one player's record: an id and text fields, integer counters and boolean
 * flags, with no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon;
using UnityEngine.SceneManagement;
using KullaniciTanimliScriptler;

namespace LoadingScreenScriptleri
{
    /// <summary>
    /// With no access modifier the class is internal, so it is visible only inside this assembly.
    /// </summary>
    class Oyuncu
    {
        /// <summary>
        /// Every property has a public get and set, so any caller may change any value; ints
        /// default to 0, strings to null and bools to false.
        /// </summary>
        public int Id { get; set; }
        public string Fuid { get; set; }
        public string AdSoyad { get; set; }
        public string EPosta { get; set; }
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
    }
}
