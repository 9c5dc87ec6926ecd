/*
 * Switches the market to the stones tab when clicked. It shows the stones panel and hides the
 * chips and cards panels. It also swaps the three tab button images so that only this button shows
 * its active sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.MarketSekmeScriptleri
{
    public class TaslarAc : MonoBehaviour
    {
        public Sprite CiplerAktif;
        public Sprite CiplerInaktif;
        public Sprite TaslarAktif;
        public Sprite TaslarInaktif;
        public Sprite KartlarAktif;
        public Sprite KartlarInaktif;
        public GameObject MarketMenu;
        public GameObject CiplerSekmesi;
        public GameObject TaslarSekmesi;
        public GameObject KartlarSekmesi;
        public GameObject ButtonCipler;
        public GameObject ButtonKartlar;

        /// <summary>
        /// Unity calls this only when the mouse is released over the same collider it was pressed
        /// on, so this object needs a collider.
        /// </summary>
        void OnMouseUpAsButton()
        {
            // A click while the stones panel is already visible changes nothing.
            if (!TaslarSekmesi.activeInHierarchy)
            {
                CiplerSekmesi.SetActive(false);
                TaslarSekmesi.SetActive(true);
                KartlarSekmesi.SetActive(false);
                gameObject.GetComponent<Image>().sprite = TaslarAktif;
                ButtonCipler.GetComponent<Image>().sprite = CiplerInaktif;
                ButtonKartlar.GetComponent<Image>().sprite = KartlarInaktif;
            }
        }
    }
}
