/*
 * Holds the text-bubble sprites for every seat position and shows bubbles that other players send.
 * The Ben sprites are read by the sending scripts for the local player's own bubble. The
 * YaziliBaloncukGonder RPC maps the sender's seat to the right, top or left bubble object. The
 * helper for that side then sets the sprite for the bubble id, shows the bubble and plays the
 * first child sound under "Sesler". The seat mapping is the same as in OySmileyBalonlari.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Baloncuk
{
    /// <summary>
    /// Derives from Photon.PunBehaviour so the Photon RPC below can be called on this object.
    /// </summary>
    public class OyuncuYaziliBalonlari : Photon.PunBehaviour
    {
        //Kendi
        public Sprite BenTesekkurler;
        /// <summary>
        /// The four Ben sprites are only read by other scripts, such as GonderTesekkurler, which
        /// takes BenTesekkurler when the local player sends thanks.
        /// </summary>
        public Sprite BenIyiOynadin;
        public Sprite BenBolSans;
        public Sprite BenHaydaa;

        //Sag
        public Sprite SagTesekkurler;
        /// <summary>
        /// Each side has four sprites in id order: 1 Tesekkurler, 2 IyiOynadin, 3 BolSans, 4
        /// Haydaa.
        /// </summary>
        public Sprite SagIyiOynadin;
        public Sprite SagBolSans;
        public Sprite SagHaydaa;

        //Ust
        public Sprite UstTesekkurler;
        public Sprite UstIyiOynadin;
        public Sprite UstBolSans;
        public Sprite UstHaydaa;

        //Sol
        public Sprite SolTesekkurler;
        public Sprite SolIyiOynadin;
        public Sprite SolBolSans;
        public Sprite SolHaydaa;

        /// <summary>
        /// One bubble object per side. Its Image sprite is swapped for each message, so a side
        /// shows only one text bubble at a time.
        /// </summary>
        public GameObject SagBalon;
        public GameObject SolBalon;
        public GameObject UstBalon;
        /// <summary>
        /// Called over Photon with the bubble id from 1 to 4 and the sender's seat from 1 to 4.
        /// </summary>
        [PunRPC]
        void YaziliBaloncukGonder(int gonderilenBaloncuk, byte gonderenNo)
        {
            byte BenimNumaram = this.gameObject.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum;
            bool Sag = false;
            bool Ust = false;
            bool Sol = false;
            // Seat offset from the local seat, wrapping from 4 to 1: one step ahead is right, two
            // is top and three is left. For example, at local seat 3 a sender at seat 1 is two
            // steps ahead, so the top bubble is used. The local seat itself, or a seat outside 1
            // to 4, matches nothing and no bubble is shown.
            switch (BenimNumaram)
            {
                case 1:
                    if (gonderenNo == 2) Sag = true;
                    if (gonderenNo == 3) Ust = true;
                    if (gonderenNo == 4) Sol = true;
                    break;
                case 2:
                    if (gonderenNo == 3) Sag = true;
                    if (gonderenNo == 4) Ust = true;
                    if (gonderenNo == 1) Sol = true;
                    break;
                case 3:
                    if (gonderenNo == 4) Sag = true;
                    if (gonderenNo == 1) Ust = true;
                    if (gonderenNo == 2) Sol = true;
                    break;
                case 4:
                    if (gonderenNo == 1) Sag = true;
                    if (gonderenNo == 2) Ust = true;
                    if (gonderenNo == 3) Sol = true;
                    break;
            }
            // Only the first flag that is set is used, and at most one can be set.
            if (Sag)
                SagYazili(gonderilenBaloncuk);
            else if (Ust)
                UstYazili(gonderilenBaloncuk);
            else if (Sol)
                SolYazili(gonderilenBaloncuk);
        }

        /// <summary>
        /// Puts the right-side sprite for the id on the right bubble before activating it, so the
        /// bubble never appears with the previous message. It then plays the sound. An id outside 1
        /// to 4 does nothing.
        /// </summary>
        private void SagYazili(int balon)
        {
            switch (balon)
            {
                case 1:
                    SagBalon.GetComponent<UnityEngine.UI.Image>().sprite = SagTesekkurler;
                    SagBalon.SetActive(true);
                    // "Sesler" is looked up by name on every call. Its first child must hold an
                    // AudioSource.
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 2:
                    SagBalon.GetComponent<UnityEngine.UI.Image>().sprite = SagIyiOynadin;
                    SagBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 3:
                    SagBalon.GetComponent<UnityEngine.UI.Image>().sprite = SagBolSans;
                    SagBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 4:
                    SagBalon.GetComponent<UnityEngine.UI.Image>().sprite = SagHaydaa;
                    SagBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
            }
        }
        /// <summary>
        /// Same as SagYazili, using the top bubble and the top sprites.
        /// </summary>
        private void UstYazili(int balon)
        {
            switch (balon)
            {
                case 1:
                    UstBalon.GetComponent<UnityEngine.UI.Image>().sprite = UstTesekkurler;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 2:
                    UstBalon.GetComponent<UnityEngine.UI.Image>().sprite = UstIyiOynadin;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 3:
                    UstBalon.GetComponent<UnityEngine.UI.Image>().sprite = UstBolSans;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 4:
                    UstBalon.GetComponent<UnityEngine.UI.Image>().sprite = UstHaydaa;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
            }
        }
        /// <summary>
        /// Same as SagYazili, using the left bubble and the left sprites.
        /// </summary>
        private void SolYazili(int balon)
        {
            switch (balon)
            {
                case 1:
                    SolBalon.GetComponent<UnityEngine.UI.Image>().sprite = SolTesekkurler;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 2:
                    SolBalon.GetComponent<UnityEngine.UI.Image>().sprite = SolIyiOynadin;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 3:
                    SolBalon.GetComponent<UnityEngine.UI.Image>().sprite = SolBolSans;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;

                case 4:
                    SolBalon.GetComponent<UnityEngine.UI.Image>().sprite = SolHaydaa;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
            }
        }
    }
}
