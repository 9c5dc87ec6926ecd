/*
 * Closes the profile panel on click and shows the two side buttons again, which the profile opener
 * hid.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class ProfilKapat : MonoBehaviour
    {
        public GameObject ProfilEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            ProfilEkrani.SetActive(false);
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
