/*
 * Scans the list to see whether it contains the given player number; an empty list always gives
 * false.
 */
using System.Collections.Generic;
using UnityEngine;

namespace KullaniciTanimliScriptler
{
    public static class Esler
    {
        public static bool BizMiyiz(byte oyuncuNo, List<byte> biz)
        {
            for (int i = 0; i < biz.Count; i++)
            {
                if (oyuncuNo == biz[i])
                    return true;
            }
            return false;
        }
    }
}
