/*
 * Closes the store panel on click and shows the two side buttons again, undoing what the store
 * opener hid.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class MarketKapat : MonoBehaviour
    {
        public GameObject MarketEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            MarketEkrani.SetActive(false);            
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
