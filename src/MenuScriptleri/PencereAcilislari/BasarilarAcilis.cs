/*
 * Toggles the achievements panel when the button is clicked. If the panel is closed, it opens it
 * and hides every other panel, the three info bubbles, the warning mark and the two side buttons,
 * so only this panel is on screen. It also destroys any active copy named ProfilEkrani(Clone). If
 * the panel is already open, a second click hides it along with the other main panels and shows
 * the side buttons again.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class BasarilarAcilis : MonoBehaviour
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
        public GameObject UyariIsareti;
        public GameObject ProfilClone;
        public GameObject KurallarEkrani;
        public GameObject OynaEkrani;

        void OnMouseUpAsButton()
        {
            // activeInHierarchy is also false when a parent is inactive, so a panel under a hidden
            // parent counts as closed and is opened here.
            if (BasarilarEkrani.activeInHierarchy == false)
            {
                BasarilarEkrani.SetActive(true);
                KurallarEkrani.SetActive(false);
                ArkadaslarEkrani.SetActive(false);
                // Only this opener hides the warning mark. It stays hidden until other code shows
                // it again.
                UyariIsareti.SetActive(false);
                SiralamaEkrani.SetActive(false);
                AyarlarEkrani.SetActive(false);
                ProfilEkrani.SetActive(false);
                MarketEkrani.SetActive(false);
                FaceEkrani.SetActive(false);
                FaceButton.SetActive(false);
                ArkadaslarButton.SetActive(false);
                BalonCip.SetActive(false);
                BalonTas.SetActive(false);
                BalonTecrube.SetActive(false);
                OynaEkrani.SetActive(false);

                // GameObject.Find only returns active objects. Unity gives Instantiate copies a
                // (Clone) suffix, so this removes one spawned copy. Destroy takes effect at the
                // end of the frame.
                if (GameObject.Find("ProfilEkrani(Clone)") != null)
                {
                   ProfilClone = GameObject.Find("ProfilEkrani(Clone)");
                   Destroy(ProfilClone);
                }
            }
            else
            {
                // The closing branch leaves the rules panel, the friends panel, the bubbles and
                // the warning mark as they are.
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
