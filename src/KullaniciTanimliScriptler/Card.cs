/*
 * Card data kept on a scene object: suit name, rank and owning player number.
 */
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public class Card : MonoBehaviour
    {
        public string Type { get; set; }
        public byte No { get; set; }
        public byte PlayerNo { get; set; }
    }
}
