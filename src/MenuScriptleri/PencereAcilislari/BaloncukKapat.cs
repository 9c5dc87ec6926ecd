/*
 * Hides the object this script is on when it is clicked and shows the two side buttons again, so
 * the bubble closes itself.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class BaloncukKapat : MonoBehaviour 
    {
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;

        void OnMouseUpAsButton()
        {
            gameObject.SetActive(false);
            FaceButton.SetActive(true);
            ArkadaslarButton.SetActive(true);
        }
    }
}
