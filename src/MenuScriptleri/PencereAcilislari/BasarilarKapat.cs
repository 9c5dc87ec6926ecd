/*
 * Closes the achievements panel on click and shows the two side buttons again, which were hidden
 * when the panel was opened.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class BasarilarKapat : MonoBehaviour
    {
        public GameObject BasarilarEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            BasarilarEkrani.SetActive(false);
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
