/*
 * Switches the ranking menu back to the Genel tab on mouse release, mirroring ArkadaslarAc. Start
 * copies the tab sprites from SiralamaSprites on SiralamaMenu. OnMouseUp shows GenelSekmesi, hides
 * ArkadaslarSekmesi, gives this button its active sprite and gives ButtonArkadaslar its inactive
 * one.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MenuScriptleri.SiralamaSekmeleri
{
    public class GenelAc : MonoBehaviour
    {
        protected Sprite GenelAktif, GenelInaktif, ArkadaslarAktif, ArkadaslarInaktif, SariArkaAcik, SariArkaKoyu;

        public GameObject SiralamaMenu, GenelSekmesi, ArkadaslarSekmesi, ButtonGenel, ButtonArkadaslar;
        void Start()
        {
            // Copied once at startup, so reassigning a sprite on SiralamaSprites afterwards does
            // not reach this button.
            GenelAktif = SiralamaMenu.GetComponent<SiralamaSprites>().GenelAktif;
            GenelInaktif = SiralamaMenu.GetComponent<SiralamaSprites>().GenelInaktif;
            ArkadaslarAktif = SiralamaMenu.GetComponent<SiralamaSprites>().ArkadaslarAktif;
            ArkadaslarInaktif = SiralamaMenu.GetComponent<SiralamaSprites>().ArkadaslarInaktif;
            SariArkaAcik = SiralamaMenu.GetComponent<SiralamaSprites>().SariArkaAcik;
            SariArkaKoyu = SiralamaMenu.GetComponent<SiralamaSprites>().SariArkaKoyu;
        }


        void OnMouseUp()
        {
            // This guard turns a second click on the open Genel tab into a no-op.
            if (!GenelSekmesi.activeInHierarchy)
            {
                GenelSekmesi.SetActive(true);
                ArkadaslarSekmesi.SetActive(false);
                gameObject.GetComponent<Image>().sprite = GenelAktif;
                ButtonArkadaslar.GetComponent<Image>().sprite = ArkadaslarInaktif;
            }
        }
    }
}
