/*
 * Opens or closes the booster confirm screen for the double-chips booster. If the screen is
 * hidden, it fills in the price, title and description, tells the Evet button's Onayla which
 * booster is pending and shows the screen. If the screen is already showing, a click only hides
 * it.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Boosterlar
{
    public class IkiKatiAl : MonoBehaviour
    {
        public GameObject BoosterOnayEkrani;
        public GameObject EvetButton;

        private void OnMouseUpAsButton()
        {
            if (!BoosterOnayEkrani.activeInHierarchy)
            {
                bool IkiKati = EvetButton.GetComponent<Onayla>().IkiKatiAlindi;
                bool Kalkan = EvetButton.GetComponent<Onayla>().KalkanAlindi;
                // The price follows Onayla's rule: 10 while no booster has been bought, 20 once
                // either one has. Only the shown number changes here, and Onayla charges its own
                // amount.
                if (!IkiKati && !Kalkan)
                    BoosterOnayEkrani.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = "10";
                else
                    BoosterOnayEkrani.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = "20";
                BoosterOnayEkrani.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "İki Katı Çip";
                BoosterOnayEkrani.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = "Kazandığın çipleri ikiye katlar. Eline güveniyorsan bu güçlendirici tam sana göre!";
                // Onayla reads this string when granting. It must match the "ikikati" case in
                // Onayla.
                EvetButton.GetComponent<Onayla>().AlinacakBooster = "ikikati";
                BoosterOnayEkrani.SetActive(true);
            }
            else
            {
                BoosterOnayEkrani.SetActive(false);
            }
        }
    }
}
