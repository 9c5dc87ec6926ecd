/*
 * Closes the rules panel on click and shows the two side buttons again, which were hidden when a
 * panel was opened.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class KurallarKapat : MonoBehaviour
    {
        public GameObject KurallarEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            KurallarEkrani.SetActive(false);
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
