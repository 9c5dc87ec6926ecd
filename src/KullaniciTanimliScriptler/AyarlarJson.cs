/*
 * Holds the sound effects, music and skin settings; the parameterless constructor creates an empty
 * instance that is filled through the setters.
 */
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public class AyarlarJson
    {
        public AyarlarJson(bool sesefektleri, bool muzik, byte skin)
        {
            SesEfektleri = sesefektleri;
            Muzik = muzik;
            Skin = skin;
        }

        public AyarlarJson()
        {

        }

        public bool SesEfektleri { get; set; }
        public bool Muzik { get; set; }
        public byte Skin { get; set; }
    }
}
