/*
 * Switches the ranking menu to the Arkadaslar tab on mouse release. Start copies the tab sprites
 * from the SiralamaSprites component on SiralamaMenu. OnMouseUp then hides GenelSekmesi, shows
 * ArkadaslarSekmesi and swaps the two buttons' sprites. GenelAc does the mirror image.
 */
using UnityEngine;
using UnityEngine.UI;


namespace MenuScriptleri.SiralamaSekmeleri
{
    public class ArkadaslarAc : MonoBehaviour
    {
        protected Sprite GenelAktif, GenelInaktif, ArkadaslarAktif, ArkadaslarInaktif, SariArkaAcik, SariArkaKoyu;

        public GameObject SiralamaMenu, GenelSekmesi, ArkadaslarSekmesi, ButtonGenel, ButtonArkadaslar;

        void Start()
        {
            // The sprites are copied only once, so reassigning a sprite on SiralamaSprites later
            // does not update this button.
            GenelAktif = SiralamaMenu.GetComponent<SiralamaSprites>().GenelAktif;
            GenelInaktif = SiralamaMenu.GetComponent<SiralamaSprites>().GenelInaktif;
            ArkadaslarAktif = SiralamaMenu.GetComponent<SiralamaSprites>().ArkadaslarAktif;
            ArkadaslarInaktif = SiralamaMenu.GetComponent<SiralamaSprites>().ArkadaslarInaktif;
            SariArkaAcik = SiralamaMenu.GetComponent<SiralamaSprites>().SariArkaAcik;
            SariArkaKoyu = SiralamaMenu.GetComponent<SiralamaSprites>().SariArkaKoyu;
        }

        void OnMouseUp()
        {
            // Clicking the tab that is already open does nothing, and no sprite is reset.
            if (!ArkadaslarSekmesi.activeInHierarchy)
            {
                GenelSekmesi.SetActive(false);
                ArkadaslarSekmesi.SetActive(true);
                gameObject.GetComponent<Image>().sprite = ArkadaslarAktif;
                ButtonGenel.GetComponent<Image>().sprite = GenelInaktif;
            }
        }
    }
}
