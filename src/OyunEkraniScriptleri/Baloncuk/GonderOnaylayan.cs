/*
 * Sends the Onaylayan smiley with code 4. Only when no local smiley or YaziliBen is showing does
 * it activate Onaylayan, play Ses and send SmileyGonder with BenKacinciOyuncuyum to the other
 * players.
 */
using UnityEngine;
namespace OyunEkraniScriptleri.Baloncuk
{
    public class GonderOnaylayan : MonoBehaviour
    {
        public GameObject Gulen, Aglayan, Kizan, Onaylayan,  YaziliBen, BaloncukPenceresi;
        public GameObject Ses, Scripts,BenimKartlarim;
        void OnMouseUpAsButton()
        {
            if (!Gulen.activeInHierarchy && !Aglayan.activeInHierarchy && !Kizan.activeInHierarchy && !Onaylayan.activeInHierarchy && !YaziliBen.activeInHierarchy)
            {
                Onaylayan.SetActive(true);
                Ses.GetComponent<AudioSource>().Play();
                Scripts.GetComponent<PhotonView>().photonView.RPC("SmileyGonder", PhotonTargets.Others, 4, Scripts.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            }
            // The window is closed and the cards are restored in every case, even when the send
            // was blocked.
            BaloncukPenceresi.SetActive(false);
            BenimKartlarim.SetActive(true);
        }
    }
}
