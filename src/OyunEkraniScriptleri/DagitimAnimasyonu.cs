/*
 * The deal on screen, started on every device by the KartDagitimiBasliyor RPC. The face-down cards
 * of the player's hand (the children of DagitimBenimKartlarKapali) come one by one from the deck in
 * the middle of the table to their places on the hand's row; the deck then goes (Main brings it
 * back for the next game) and the "tap to reveal" object comes back, whose
 * KartlariGoster.BenimKartlariAc opens the hand and hides these cards again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri
{
    public class DagitimAnimasyonu : MonoBehaviour
    {
        public GameObject DagitimBenimKartlarKapali;
        public GameObject TiklaverAc;
        public GameObject Orta;

        public void KartDagitimAnimBaslat()
        {
            StartCoroutine(KartlariDagit());
        }

        IEnumerator KartlariDagit()
        {
            DagitimBenimKartlarKapali.SetActive(true);
            for (int i = 0; i < 13; i++)
            {
                DagitimBenimKartlarKapali.transform.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < 13; i++)
            {
                GameObject kart = DagitimBenimKartlarKapali.transform.GetChild(i).gameObject;
                kart.GetComponent<RectTransform>().anchoredPosition = new Vector2(-555 + i * 97, -421.3f);
                kart.SetActive(true);
                yield return new WaitForSeconds(0.1f);
            }
            Orta.GetComponent<Image>().enabled = false;
            TiklaverAc.SetActive(true);
        }
    }
}
