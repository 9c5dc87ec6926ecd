/*
 * Toggles the experience level bubble on click. Opening it hides the other two bubbles, every main
 * panel and both side buttons, and destroys any active ProfilEkrani(Clone). Closing it hides the
 * bubble and shows the side buttons again. Unlike the chip and gem bubbles, it handles the side
 * buttons the way a full panel does.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class SeviyeBaloncuk : MonoBehaviour
    {
        public GameObject ArkadaslarEkrani;
        public GameObject Baloncuk;
        public GameObject DigerBaloncuk;
        public GameObject DigerBaloncuk2;
        public GameObject FaceEkrani;
        public GameObject ProfilEkrani;
        public GameObject BasarilarEkrani;
        public GameObject MarketEkrani;
        public GameObject AyarlarEkrani;
        public GameObject SiralamaEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;
        public GameObject ProfilClone;
        public GameObject OynaEkrani;

        void OnMouseUpAsButton()
        {
            // The side buttons are hidden when this bubble opens, so this branch must show them
            // again, or they stay hidden.
            if (Baloncuk.activeInHierarchy == true)
            {
                Baloncuk.SetActive(false);
                FaceButton.SetActive(true);
                ArkadaslarButton.SetActive(true);
            }
            else
            {
                Baloncuk.SetActive(true);
                OynaEkrani.SetActive(false);
                ArkadaslarEkrani.SetActive(false);
                DigerBaloncuk.SetActive(false);
                DigerBaloncuk2.SetActive(false);
                FaceEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                SiralamaEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                FaceButton.SetActive(false);
                ArkadaslarButton.SetActive(false);

                // Find only returns active objects, so an inactive copy is kept. Destroy takes
                // effect at the end of the frame.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
        }
    }
}
