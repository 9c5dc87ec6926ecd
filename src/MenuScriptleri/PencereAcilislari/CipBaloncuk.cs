/*
 * Toggles the chip info bubble on click. If the bubble is showing, the click only hides it.
 * Otherwise the click shows it, hides the other two bubbles and every main panel, and destroys any
 * active ProfilEkrani(Clone). Unlike the panel openers, it keeps both side buttons visible while
 * the bubble is open.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class CipBaloncuk : MonoBehaviour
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
            // The hide branch changes nothing else, so panels that were closed when the bubble
            // opened stay closed.
            if (Baloncuk.activeInHierarchy == true)
            {
                Baloncuk.SetActive(false);
            }
            else
            {
                OynaEkrani.SetActive(false);
                ArkadaslarEkrani.SetActive(false);
                Baloncuk.SetActive(true);
                DigerBaloncuk.SetActive(false);
                DigerBaloncuk2.SetActive(false);
                FaceEkrani.SetActive(false);
                SiralamaEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                FaceButton.SetActive(true);
                ArkadaslarButton.SetActive(true);

                // This lookup runs only when the bubble opens. If no active copy exists, nothing
                // is destroyed.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
        }
    }
}
