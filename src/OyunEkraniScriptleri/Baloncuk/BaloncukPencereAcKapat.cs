/*
 * Toggles the bubble window on release and sets BenimKartlarim to the opposite state, so after
 * each click exactly one of the two is active.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Baloncuk
{
    public class BaloncukPencereAcKapat : MonoBehaviour
    {
        public GameObject BaloncukPenceresi, BenimKartlarim;
        void OnMouseUpAsButton()
        {
            if (!BaloncukPenceresi.activeInHierarchy)
            {
                BaloncukPenceresi.SetActive(true);
                BenimKartlarim.SetActive(false);
            }
            else
            {
                BaloncukPenceresi.SetActive(false);
                BenimKartlarim.SetActive(true);
            }
        }
    }
}
