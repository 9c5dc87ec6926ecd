/*
 * Opens or closes the booster confirm screen for the shield booster. If the screen is hidden, it
 * fills in the price, title and description, marks "kalkan" as the pending booster on the Evet
 * button's Onayla and shows the screen. If the screen is already showing, a click only hides it.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Boosterlar
{
    public class KalkanAl : MonoBehaviour
    {
        public GameObject BoosterOnayEkrani;
        public GameObject EvetButton;

        private void OnMouseUpAsButton()
        {
            if (!BoosterOnayEkrani.activeInHierarchy)
            {
                bool IkiKati = EvetButton.GetComponent<Onayla>().IkiKatiAlindi;
                bool Kalkan = EvetButton.GetComponent<Onayla>().KalkanAlindi;
                // Same price rule as Onayla: 10 for the first booster, 20 once the double-chips or
                // shield booster is already bought.
                if (!IkiKati && !Kalkan)
                    BoosterOnayEkrani.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = "10";
                else
                    BoosterOnayEkrani.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = "20";
                BoosterOnayEkrani.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Kalkan";
                BoosterOnayEkrani.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Batarsan seni korur ve çiplerini kaybetmezsin. Riskli bir el diyorsan kalkan tam sana göre!";
                // Must match the "kalkan" case in Onayla.
                EvetButton.GetComponent<Onayla>().AlinacakBooster = "kalkan";
                BoosterOnayEkrani.SetActive(true);
            }
            else
            {
                BoosterOnayEkrani.SetActive(false);
            }
        }
    }
}
