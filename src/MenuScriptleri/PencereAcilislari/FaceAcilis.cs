/*
 * Toggles the Face panel on click. Opening it hides the play and friends panels and all three
 * bubbles, and destroys any active ProfilEkrani(Clone). It leaves the rankings, profile, store and
 * settings panels and both side buttons untouched.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class FaceAcilis : MonoBehaviour
    {
        public GameObject FaceEkrani;
        public GameObject ArkadaslarEkrani;
        public GameObject BalonCip;
        public GameObject BalonTas;
        public GameObject BalonTecrube;
        public GameObject ProfilClone;
        public GameObject OynaEkrani;

        void OnMouseUpAsButton()
        {
            // Closing only hides this panel and restores nothing that the opening branch hid.
            if (FaceEkrani.activeInHierarchy == true)
            {
                FaceEkrani.SetActive(false);
            }
            else
            {
                FaceEkrani.SetActive(true);
                OynaEkrani.SetActive(false);
                ArkadaslarEkrani.SetActive(false);
                BalonTecrube.SetActive(false);
                BalonCip.SetActive(false);
                BalonTas.SetActive(false);

                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
        }
    }
}
