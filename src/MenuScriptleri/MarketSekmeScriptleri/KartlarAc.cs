/*
 * Switches the market to the cards tab when clicked. It shows the cards panel and hides the chips
 * and stones panels. It also swaps the three tab button images so that only this button shows its
 * active sprite.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.MarketSekmeScriptleri
{
    public class KartlarAc : MonoBehaviour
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
        public GameObject ButtonTaslar;

        /// <summary>
        /// Unity calls this only when the mouse is released over the same collider it was pressed
        /// on, so this object needs a collider.
        /// </summary>
        void OnMouseUpAsButton()
        {
            // A click while the cards panel is already visible changes nothing.
            if (!KartlarSekmesi.activeInHierarchy)
            {
                CiplerSekmesi.SetActive(false);
                TaslarSekmesi.SetActive(false);
                KartlarSekmesi.SetActive(true);
                gameObject.GetComponent<Image>().sprite = KartlarAktif;
                ButtonCipler.GetComponent<Image>().sprite = CiplerInaktif;
                ButtonTaslar.GetComponent<Image>().sprite = TaslarInaktif;
            }
        }
    }
}
