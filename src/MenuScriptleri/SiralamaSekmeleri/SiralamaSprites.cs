/*
 * Holds the tab sprites that ArkadaslarAc and GenelAc copy in their Start methods.
 */
using UnityEngine;

namespace MenuScriptleri.SiralamaSekmeleri
{
    public class SiralamaSprites : MonoBehaviour
    {
        public Sprite GenelAktif, GenelInaktif, ArkadaslarAktif, ArkadaslarInaktif, SariArkaAcik, SariArkaKoyu;
    }
}
