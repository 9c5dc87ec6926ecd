/*
 * Holds nine achievement flags, set all at once through the constructor or one at a time after the
 * parameterless constructor. Player carries the same nine flags with a B_ prefix.
 */
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public class BasarilarJson
    {
        public BasarilarJson()
        {

        }

        /// <summary>
        /// Arguments are assigned in the same order as the properties below.
        /// </summary>
        public BasarilarJson(bool facepaylas, bool facedavet, bool cizmetekli, bool cizmeesli, bool cizmedortlu, bool ilkoyuntekli, bool ilkoyunesli, bool ilkoyundortlu, bool ilkalisveris)
        {
            FacePaylas = facepaylas;
            FaceDavet = facedavet;
            CizmeTekli = cizmetekli;
            CizmeEsli = cizmeesli;
            CizmeDortlu = cizmedortlu;
            IlkOyunTekli = ilkoyuntekli;
            IlkOyunEsli = ilkoyunesli;
            IlkOyunDortlu = ilkoyundortlu;
            IlkAlisveris = ilkalisveris;
        }

        public bool FacePaylas { get; set; }
        public bool FaceDavet { get; set; }
        public bool CizmeTekli { get; set; }
        public bool CizmeEsli { get; set; }
        public bool CizmeDortlu { get; set; }
        public bool IlkOyunTekli { get; set; }
        public bool IlkOyunEsli { get; set; }
        public bool IlkOyunDortlu { get; set; }
        public bool IlkAlisveris { get; set; }
    }
}
