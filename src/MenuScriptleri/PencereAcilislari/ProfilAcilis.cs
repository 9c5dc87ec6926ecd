/*
 * Toggles the profile panel on click. If the panel is closed, it opens it and hides every other
 * panel, the rules panel, the three bubbles and both side buttons. It also destroys any active
 * ProfilEkrani(Clone), so the spawned copy and this panel are never shown together. If the panel
 * is already open, a second click hides it and the other main panels and shows the side buttons
 * again.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class ProfilAcilis : MonoBehaviour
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
            // The check uses activeInHierarchy, so a profile panel under an inactive parent is
            // treated as closed and reopened.
            if (ProfilEkrani.activeInHierarchy == false)
            {
                ProfilEkrani.SetActive(true);
                KurallarEkrani.SetActive(false);                
                ArkadaslarEkrani.SetActive(false);
                SiralamaEkrani.SetActive(false);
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
                
                // The name is looked up twice. Both lookups find only active objects, and a
                // missing copy means nothing is destroyed.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                    ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                    Destroy(ProfilClone);
                }
            }
            else
            {
                // The closing branch leaves the rules and friends panels and the bubbles as they
                // are.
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
