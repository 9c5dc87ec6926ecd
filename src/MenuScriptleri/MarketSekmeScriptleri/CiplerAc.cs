/*
 * Switches the market to the chips tab when clicked. It shows the chips panel and hides the stones
 * and cards panels. It also swaps the images on the three tab buttons so that only this button
 * shows its active sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.MarketSekmeScriptleri
{
    public class CiplerAc : MonoBehaviour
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
        public GameObject ButtonTaslar;
        public GameObject ButtonKartlar;

        /// <summary>
        /// Unity calls this only when the mouse is released over the same collider it was pressed
        /// on, so this object needs a collider.
        /// </summary>
        void OnMouseUpAsButton()
        {
            // A click while the chips panel is already visible changes nothing.
            if (!CiplerSekmesi.activeInHierarchy)
            {
                CiplerSekmesi.SetActive(true);
                TaslarSekmesi.SetActive(false);
                KartlarSekmesi.SetActive(false);
                gameObject.GetComponent<Image>().sprite = CiplerAktif;
                ButtonTaslar.GetComponent<Image>().sprite = TaslarInaktif;
                ButtonKartlar.GetComponent<Image>().sprite = KartlarInaktif;
            }
        }
    }
}
