/*
 * Hides the exit dialog on click. OyunCikisKontrol toggles the same dialog with the Escape key.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class CikisEkraniKapat : MonoBehaviour
    {
        public GameObject CikisEkrani;

        void OnMouseUpAsButton()
        {
            CikisEkrani.SetActive(false);
        }
    }
}
