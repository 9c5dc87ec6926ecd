/*
 * Closes the rankings panel on click and shows the two side buttons again, which the rankings
 * opener hid.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class SiralamaKapat : MonoBehaviour
    {
        public GameObject SiralamaEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            SiralamaEkrani.SetActive(false);
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
