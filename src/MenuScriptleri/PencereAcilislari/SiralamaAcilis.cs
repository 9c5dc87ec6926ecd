/*
 * Toggles the rankings panel on click. If the panel is closed, it opens it and hides every other
 * panel, the rules panel, the three bubbles and both side buttons, and destroys any active
 * ProfilEkrani(Clone). If the panel is already open, a second click hides it and the other main
 * panels and shows the side buttons again.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class SiralamaAcilis : MonoBehaviour
    {
        public GameObject ArkadaslarEkrani;
        public GameObject SiralamaEkrani;
        public GameObject BasarilarEkrani;
        public GameObject ProfilEkrani;
        public GameObject AyarlarEkrani;
        public GameObject MarketEkrani;
        public GameObject FaceEkrani;
        public GameObject FaceButton;
        public GameObject ArkadaslarButton;
        public GameObject BalonCip;
        public GameObject BalonTas;
        public GameObject BalonTecrube;
        public GameObject ProfilClone;
        public GameObject KurallarEkrani;
        public GameObject OynaEkrani;

        void OnMouseUpAsButton()
        {
            // activeInHierarchy is false when the panel or any ancestor is inactive, so either
            // case opens the panel here.
            if (SiralamaEkrani.activeInHierarchy == false)
            {
                SiralamaEkrani.SetActive(true);
                KurallarEkrani.SetActive(false);
                ArkadaslarEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                FaceEkrani.SetActive(false);
                FaceButton.SetActive(false);
                ArkadaslarButton.SetActive(false);
                BalonCip.SetActive(false);
                BalonTas.SetActive(false);
                BalonTecrube.SetActive(false);
                OynaEkrani.SetActive(false);

                // Only an active object named ProfilEkrani(Clone) is found. If none exists, the
                // block is skipped.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
            else
            {
                // The closing branch leaves the rules panel, the friends panel and the bubbles
                // unchanged.
                SiralamaEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                FaceEkrani.SetActive(false);
                OynaEkrani.SetActive(false);
                FaceButton.SetActive(true);
                ArkadaslarButton.SetActive(true);
                }
            }
        
    }
}
