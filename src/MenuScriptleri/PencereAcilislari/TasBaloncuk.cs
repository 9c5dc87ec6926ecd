/*
 * Toggles the gem info bubble on click. If the bubble is showing, the click only hides it.
 * Otherwise the click shows it, hides the other two bubbles and every main panel, and destroys any
 * active ProfilEkrani(Clone). Like the chip bubble, it keeps both side buttons visible while open.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class TasBaloncuk : MonoBehaviour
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
            // The hide branch changes nothing else, so any panels hidden when the bubble opened
            // stay hidden.
            if (Baloncuk.activeInHierarchy == true)
            {
                Baloncuk.SetActive(false);
            }
            else
            {
                OynaEkrani.SetActive(false);
                Baloncuk.SetActive(true);
                ArkadaslarEkrani.SetActive(false);
                DigerBaloncuk.SetActive(false);
                DigerBaloncuk2.SetActive(false);
                FaceEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                SiralamaEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                FaceButton.SetActive(true);
                ArkadaslarButton.SetActive(true);

                // This lookup runs only on the opening branch. With no active copy, nothing is
                // destroyed.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
        }
    }
}
