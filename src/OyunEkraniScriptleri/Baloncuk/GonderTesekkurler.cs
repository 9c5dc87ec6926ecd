/*
 * Handles a click on the thanks option of the bubble window. If the local text bubble and the four
 * reaction objects are all hidden, it puts the thanks sprite from OyuncuYaziliBalonlari on the
 * local bubble, shows it and plays the first child sound under "Sesler". It then sends bubble id 1
 * to the other clients. The bubble window closes and the card object is shown again whether or not
 * a bubble was sent.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Baloncuk
{
    public class GonderTesekkurler : MonoBehaviour
    {
        protected GameObject Scripts;
        public GameObject YaziliBaloncukBen;
        public GameObject BaloncukPenceresi;
        public GameObject Gulen;
        public GameObject Aglayan;
        public GameObject Kizan;
        public GameObject Onaylayan;
        public GameObject BenimKartlarim;
        
        void Start()
        {
            Scripts = GameObject.Find("Scripts");
        }

        private void OnMouseUpAsButton()
        {
            // Sending is skipped while any of these five objects is active, so a bubble or
            // reaction already on screen is not replaced or sent twice.
            if (!YaziliBaloncukBen.activeInHierarchy && !Gulen.activeInHierarchy && !Aglayan.activeInHierarchy && !Kizan.activeInHierarchy && !Onaylayan.activeInHierarchy)
            {
                YaziliBaloncukBen.GetComponent<UnityEngine.UI.Image>().sprite = Scripts.GetComponent<OyuncuYaziliBalonlari>().BenTesekkurler;
                YaziliBaloncukBen.SetActive(true);
                GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                // Sends bubble id 1 and this player's seat number. Each receiver turns that seat
                // into its own right, top or left bubble in YaziliBaloncukGonder.
                Scripts.GetComponent<PhotonView>().photonView.RPC("YaziliBaloncukGonder", PhotonTargets.Others, 1, Scripts.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            }
            BaloncukPenceresi.SetActive(false);
            BenimKartlarim.SetActive(true);
        }
    }
}
