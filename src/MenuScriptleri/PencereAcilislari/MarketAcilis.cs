/*
 * Toggles the store panel on click. If the panel is closed, it opens it and hides every other
 * panel, the rules panel, the three bubbles and both side buttons, and destroys any active
 * ProfilEkrani(Clone). If the panel is already open, a second click hides it and the other main
 * panels and shows the side buttons again. The warning mark is not touched here.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class MarketAcilis : MonoBehaviour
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
            // activeInHierarchy also reads false when an ancestor is inactive, so the store counts
            // as closed in that case and this branch runs.
            if (MarketEkrani.activeInHierarchy == false)
            {
                MarketEkrani.SetActive(true);
                KurallarEkrani.SetActive(false);
                ArkadaslarEkrani.SetActive(false);
                SiralamaEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                FaceEkrani.SetActive(false);
                FaceButton.SetActive(false);
                ArkadaslarButton.SetActive(false);
                BalonCip.SetActive(false);
                BalonTas.SetActive(false);
                BalonTecrube.SetActive(false);
                OynaEkrani.SetActive(false);

                // Find only sees active objects, so an inactive copy with this name is left in
                // place.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
            else
            {
                // The closing branch does not touch the rules panel, the friends panel or the
                // bubbles, so anything opened after the store stays as it is.
                OynaEkrani.SetActive(false);
                SiralamaEkrani.SetActive(false);
                BasarilarEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                FaceEkrani.SetActive(false);
                FaceButton.SetActive(true);
                ArkadaslarButton.SetActive(true);   
            }            
        }                
    }
}
