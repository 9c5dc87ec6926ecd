/*
 * Card data without a scene object. Sifirla sets the type to bos and both numbers to zero, and it
 * does not change Yasak.
 */
using System;
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public class Card2
    {
        public string Type { get; set; }
        public byte No { get; set; }
        public byte PlayerNo { get; set; }
        public bool Yasak { get; set; }

        public void Sifirla()
        {
            Type = "bos";
            No = 0;
            PlayerNo = 0;
        }
    }
}
