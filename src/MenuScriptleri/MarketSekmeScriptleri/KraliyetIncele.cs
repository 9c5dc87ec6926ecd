/*
 * Toggles its own overlay on each click and always hides the other overlay, so at most one shows.
 */
using UnityEngine;

namespace MenuScriptleri.MarketSekmeScriptleri
{
    public class KraliyetIncele : MonoBehaviour
    {
        public GameObject KraliyetKarartma;
        public GameObject SuratlarKarartma;

        void OnMouseUpAsButton()
        {
            KraliyetKarartma.SetActive(!KraliyetKarartma.activeInHierarchy);
            SuratlarKarartma.SetActive(false);
        }
    }
}
