/*
 * Acts as one tab of the rules panel: a click marks this button with the active sprite and a white
 * label, gives the seven other rule buttons the inactive sprite, shows the IhaleEl panel and hides
 * the seven other panels.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.AyarlarScripts.Kurallar
{
    public class IhaleAc : MonoBehaviour
    {
        /// <summary>
        /// The two sprites mark the selected tab and the unselected ones.
        /// </summary>
        public Sprite InaktifButton;
        public Sprite AktifButton;

        /// <summary>
        /// All eight panels, this button's own included, and the seven other buttons are used
        /// without null checks, so each must be assigned in the Inspector.
        /// </summary>
        public GameObject DrarilorBatakSekmesi;
        public GameObject KartlarSekmesi;
        public GameObject IhaleElSekmesi;
        public GameObject BatmakSekmesi;
        public GameObject KozSekmesi;
        public GameObject OynanisSekmesi;
        public GameObject CipHesaplamaSekmesi;
        public GameObject OyunTurleriSekmesi;

        public GameObject DrarilorBatakButton;
        public GameObject KartlarButton;
        public GameObject BatmakButton;
        public GameObject KozButton;
        public GameObject OynanisButton;
        public GameObject CipHesaplamaButton;
        public GameObject OyunTurleriButton;

        void OnMouseUpAsButton()
        {
            gameObject.GetComponent<Image>().sprite = AktifButton;
            // Only this button's label colour is set; the other buttons' label colours are left as
            // they were.
            gameObject.transform.GetChild(0).GetComponent<Text>().color = Color.white;
            KartlarButton.GetComponent<Image>().sprite = InaktifButton;
            DrarilorBatakButton.GetComponent<Image>().sprite = InaktifButton;
            BatmakButton.GetComponent<Image>().sprite = InaktifButton;
            KozButton.GetComponent<Image>().sprite = InaktifButton;
            OynanisButton.GetComponent<Image>().sprite = InaktifButton;
            CipHesaplamaButton.GetComponent<Image>().sprite = InaktifButton;
            OyunTurleriButton.GetComponent<Image>().sprite = InaktifButton;

            // Panels are switched with SetActive, so scripts on hidden panels get no Update calls
            // until shown again.
            IhaleElSekmesi.SetActive(true);

            DrarilorBatakSekmesi.SetActive(false);
            KartlarSekmesi.SetActive(false);
            BatmakSekmesi.SetActive(false);
            KozSekmesi.SetActive(false);
            OynanisSekmesi.SetActive(false);
            CipHesaplamaSekmesi.SetActive(false);
            OyunTurleriSekmesi.SetActive(false);
        }
    }
}
