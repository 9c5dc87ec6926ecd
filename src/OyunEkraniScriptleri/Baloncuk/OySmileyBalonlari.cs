/*
 * Shows a reaction that another player sent, at that player's place on the local screen. The
 * SmileyGonder RPC compares the sender's seat with the local seat from OyuncuProfilleri to pick
 * the right, top or left position. It then hands the reaction id to the helper for that side. The
 * helper activates the matching object and plays the matching sound. All three sides share the
 * four sound objects.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Baloncuk
{
    public class OySmileyBalonlari : MonoBehaviour
    {
        /// <summary>
        /// Each side has its own set of four reaction objects, and ids 1 to 4 select among them in
        /// the order Gulen, Kizan, Aglayan, Onaylayan.
        /// </summary>
        public GameObject SagGulen;
        public GameObject SagKizan;
        public GameObject SagAglayan;
        public GameObject SagOnaylayan;

        public GameObject SolGulen;
        public GameObject SolKizan;
        public GameObject SolAglayan;
        public GameObject SolOnaylayan;

        public GameObject UstGulen;
        public GameObject UstKizan;
        public GameObject UstAglayan;
        public GameObject UstOnaylayan;


        /// <summary>
        /// These sound objects are shared by all three sides, so the same reaction plays the same
        /// sound wherever it appears.
        /// </summary>
        public GameObject GulenSes;
        public GameObject AglayanSes;
        public GameObject KizanSes;
        public GameObject OnaylayanSes;
        
        /// <summary>
        /// Called over Photon. gonderilenSmiley is the reaction id from 1 to 4, and gonderenNo is
        /// the sender's seat from 1 to 4.
        /// </summary>
        [PunRPC]
        void SmileyGonder(int gonderilenSmiley, byte gonderenNo)
        {
            byte BenimNumaram = this.gameObject.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum;
            bool Sag = false;
            bool Ust = false;
            bool Sol = false;
            // Seats are counted forward from the local seat, wrapping from 4 to 1. One step ahead
            // is right, two steps is top and three steps is left. For example, at local seat 2 a
            // sender at seat 4 is two steps ahead, so the reaction appears at the top. A sender
            // with the local seat, or any seat outside 1 to 4, sets no flag.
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
            // At most one flag can be set, so exactly one side is used, or none if no seat
            // matched.
            if (Sag)
                SagSmiley(gonderilenSmiley);
            else if (Ust)
                UstSmiley(gonderilenSmiley);
            else if (Sol)
                SolSmiley(gonderilenSmiley);
        }

        /// <summary>
        /// Shows the right-side reaction for an id from 1 to 4 and plays its shared sound. Any
        /// other id does nothing.
        /// </summary>
        private void SagSmiley(int smiley)
        {
            switch (smiley)
            {
                case 1:
                    SagGulen.SetActive(true);
                    GulenSes.GetComponent<AudioSource>().Play();
                    break;

                case 2:
                    SagKizan.SetActive(true);
                    KizanSes.GetComponent<AudioSource>().Play();
                    break;

                case 3:
                    SagAglayan.SetActive(true);
                    AglayanSes.GetComponent<AudioSource>().Play();
                    break;

                case 4:
                    SagOnaylayan.SetActive(true);
                    OnaylayanSes.GetComponent<AudioSource>().Play();
                    break;
            }
        }
        /// <summary>
        /// Same mapping as SagSmiley, using the top-side objects.
        /// </summary>
        private void UstSmiley(int smiley)
        {
            switch (smiley)
            {
                case 1:
                    UstGulen.SetActive(true);
                    GulenSes.GetComponent<AudioSource>().Play();
                    break;

                case 2:
                    UstKizan.SetActive(true);
                    KizanSes.GetComponent<AudioSource>().Play();
                    break;

                case 3:
                    UstAglayan.SetActive(true);
                    AglayanSes.GetComponent<AudioSource>().Play();
                    break;

                case 4:
                    UstOnaylayan.SetActive(true);
                    OnaylayanSes.GetComponent<AudioSource>().Play();
                    break;
            }
        }
        /// <summary>
        /// Same mapping as SagSmiley, using the left-side objects.
        /// </summary>
        private void SolSmiley(int smiley)
        {
            switch (smiley)
            {
                case 1:
                    SolGulen.SetActive(true);
                    GulenSes.GetComponent<AudioSource>().Play();
                    break;

                case 2:
                    SolKizan.SetActive(true);
                    KizanSes.GetComponent<AudioSource>().Play();
                    break;

                case 3:
                    SolAglayan.SetActive(true);
                    AglayanSes.GetComponent<AudioSource>().Play();
                    break;

                case 4:
                    SolOnaylayan.SetActive(true);
                    OnaylayanSes.GetComponent<AudioSource>().Play();
                    break;
            }
        }
    }
}
