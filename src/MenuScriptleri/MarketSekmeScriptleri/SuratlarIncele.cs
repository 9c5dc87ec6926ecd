/*
 * Toggles its own overlay on each click and always hides the other overlay, so at most one shows.
 */
using UnityEngine;

namespace MenuScriptleri.MarketSekmeScriptleri
{
    public class SuratlarIncele : MonoBehaviour
    {
        public GameObject SuratlarKarartma;
        public GameObject KraliyetKarartma;

        void OnMouseUpAsButton()
        {
            SuratlarKarartma.SetActive(!SuratlarKarartma.activeInHierarchy);
            KraliyetKarartma.SetActive(false);
        }
    }
}
