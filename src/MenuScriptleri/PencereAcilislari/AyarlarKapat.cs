/*
 * Closes the settings panel on click and shows the two side buttons again, which the panel-opening
 * scripts hide while a panel is open.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class AyarlarKapat : MonoBehaviour
    {
        public GameObject AyarlarEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            AyarlarEkrani.SetActive(false);
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
