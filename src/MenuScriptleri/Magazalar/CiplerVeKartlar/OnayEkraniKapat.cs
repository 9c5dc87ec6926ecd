/*
 * Resets and closes the confirmation screen: restores the question text, shows the Evet and Hayir
 * buttons again after IslemiOnayla's not-enough branch hid them, then hides itself and its parent.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class OnayEkraniKapat : MonoBehaviour {
        public GameObject EvetButton;
        public GameObject HayirButton;
        public Text BilgiText;

        private void OnMouseUpAsButton() {
            BilgiText.text = "Bu paketi almak istediğinden emin misin?";
            EvetButton.SetActive(true);
            HayirButton.SetActive(true);
            gameObject.SetActive(false);
            transform.parent.gameObject.SetActive(false);
        }
    }
}
