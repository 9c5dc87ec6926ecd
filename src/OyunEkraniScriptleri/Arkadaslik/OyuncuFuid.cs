/*
 * Per-player data that ArkadasEkle reads from its parent: the Photon player Id and the Fuid.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Arkadaslik
{
    public class OyuncuFuid : MonoBehaviour
    {
        public int Id;
        public string Fuid;
    }
}
