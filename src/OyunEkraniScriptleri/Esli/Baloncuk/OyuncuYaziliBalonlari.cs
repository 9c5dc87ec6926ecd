/*
 * Shows a text speech bubble beside whichever opponent sent one, in a four-seat networked game.
 * The RPC receives the bubble choice and the sender's seat, works out from the local player's seat
 * whether the sender sits to the right, across (top) or to the left, and passes the choice to the
 * method for that position. That method swaps in the matching sprite, turns the position's bubble
 * object on and plays a sound.
 */
namespace OyunEkraniScriptleri.Esli.Baloncuk
{
    using Photon;
    using UnityEngine;
    using UnityEngine.UI;
    public class OyuncuYaziliBalonlari : PunBehaviour
    {
        /// <summary>
        /// Four sprites per position; bubble numbers 1, 2, 3 and 4 select them in the order listed
        /// (Tesekkurler, IyiOynadin, BolSans, Haydaa).
        /// </summary>
        public Sprite BenTesekkurler;
        public Sprite BenIyiOynadin;
        public Sprite BenBolSans;
        public Sprite BenHaydaa;
        public Sprite SagTesekkurler;
        public Sprite SagIyiOynadin;
        public Sprite SagBolSans;
        public Sprite SagHaydaa;
        public Sprite UstTesekkurler;
        public Sprite UstIyiOynadin;
        public Sprite UstBolSans;
        public Sprite UstHaydaa;
        public Sprite SolTesekkurler;
        public Sprite SolIyiOynadin;
        public Sprite SolBolSans;
        public Sprite SolHaydaa;

        /// <summary>
        /// Bubble objects for the three opponent positions; each is given a new sprite and
        /// activated in place rather than instantiated.
        /// </summary>
        public GameObject SagBalon;
        public GameObject SolBalon;
        public GameObject UstBalon;

        /// <summary>
        /// Runs on each client that receives the call. The local seat comes from the
        /// OyuncuProfilleri component on this same GameObject, so that component must be present.
        /// If the sender's seat equals the local seat, or either seat is outside 1 to 4, no flag is
        /// set and nothing is shown.
        /// </summary>
        [PunRPC]
        void YaziliBaloncukGonder(int gonderilenBaloncuk, byte gonderenNo)
        {
            byte benimNumaram = this.gameObject.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum;
            bool SagOyuncu = false;
            bool UsttekiOyuncu = false;
            bool SoldakiOyuncu = false;

            // Seats form a ring: the next seat is on the right, two ahead is on top, three ahead
            // is on the left, wrapping from 4 back to 1. For example, local seat 3 and sender 1
            // gives (1 - 3 + 4) % 4 = 2 steps ahead, so the bubble goes on top.
            switch (benimNumaram)
            {
                case 1:
                    if (gonderenNo == 2)
                    {
                        SagOyuncu = true;
                    }
                    if (gonderenNo == 3)
                    {
                        UsttekiOyuncu = true;
                    }
                    if (gonderenNo == 4)
                    {
                        SoldakiOyuncu = true;
                    }

                    break;
                case 2:
                    if (gonderenNo == 3)
                    {
                        SagOyuncu = true;
                    }
                    if (gonderenNo == 4)
                    {
                        UsttekiOyuncu = true;
                    }
                    if (gonderenNo == 1)
                    {
                        SoldakiOyuncu = true;
                    }

                    break;
                case 3:
                    if (gonderenNo == 4)
                    {
                        SagOyuncu = true;
                    }
                    if (gonderenNo == 1)
                    {
                        UsttekiOyuncu = true;
                    }
                    if (gonderenNo == 2)
                    {
                        SoldakiOyuncu = true;
                    }

                    break;
                case 4:
                    if (gonderenNo == 1)
                    {
                        SagOyuncu = true;
                    }
                    if (gonderenNo == 2)
                    {
                        UsttekiOyuncu = true;
                    }
                    if (gonderenNo == 3)
                    {
                        SoldakiOyuncu = true;
                    }

                    break;
            }

            // Only one flag can be set, because the sender's seat matches a single branch, so this
            // chain simply picks that position.
            if (SagOyuncu == true)
            {
                SagYazili(gonderilenBaloncuk);
            }
            else if (UsttekiOyuncu == true)
            {
                UstYazili(gonderilenBaloncuk);
            }
            else if (SoldakiOyuncu == true)
            {
                SolYazili(gonderilenBaloncuk);
            }
        }
        /// <summary>
        /// Bubble numbers other than 1 to 4 fall through the switch, so nothing changes and no
        /// sound plays.
        /// </summary>
        void SagYazili(int balon)
        {
            switch (balon)
            {
                case 1:
                    SagBalon.GetComponent<Image>().sprite = SagTesekkurler;
                    SagBalon.SetActive(true);
                    // Looks up "Sesler" by name on every bubble. It must exist and have an
                    // AudioSource on its first child; otherwise this line throws after the bubble
                    // is already visible.
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 2:
                    SagBalon.GetComponent<Image>().sprite = SagIyiOynadin;
                    SagBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 3:
                    SagBalon.GetComponent<Image>().sprite = SagBolSans;
                    SagBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 4:
                    SagBalon.GetComponent<Image>().sprite = SagHaydaa;
                    SagBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
            }
        }
        /// <summary>
        /// Same steps as SagYazili, but for the top bubble and the Ust sprite set.
        /// </summary>
        void UstYazili(int balon)
        {
            switch (balon)
            {
                case 1:
                    UstBalon.GetComponent<Image>().sprite = UstTesekkurler;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 2:
                    UstBalon.GetComponent<Image>().sprite = UstIyiOynadin;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 3:
                    UstBalon.GetComponent<Image>().sprite = UstBolSans;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 4:
                    UstBalon.GetComponent<Image>().sprite = UstHaydaa;
                    UstBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
            }
        }
        /// <summary>
        /// Same steps as SagYazili, but for the left bubble and the Sol sprite set. Because the
        /// bubble is only activated here, a second bubble from the same seat replaces the sprite on
        /// the already active object.
        /// </summary>
        void SolYazili(int balon)
        {
            switch (balon)
            {
                case 1:
                    SolBalon.GetComponent<Image>().sprite = SolTesekkurler;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 2:
                    SolBalon.GetComponent<Image>().sprite = SolIyiOynadin;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 3:
                    SolBalon.GetComponent<Image>().sprite = SolBolSans;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
                case 4:
                    SolBalon.GetComponent<Image>().sprite = SolHaydaa;
                    SolBalon.SetActive(true);
                    GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play();
                    break;
            }
        }
    }
}
