/*
 * Handles clicks on one card in the player's hand. A first click raises the card and lowers any
 * other raised card. A click on a card that is already raised either shows a red message or plays
 * the card. Playing is allowed only when both the turn lock KartAtmakYasak on Rules and this
 * card's own Yasak are false. A played card is animated onto the table, the move is broadcast by
 * RPC, and Rules, Main and KartPozisyonlari on the "Scripts" object update the turn and the hand.
 * Start must run before any click, because it caches those references.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using KullaniciTanimliScriptler;
using UnityEngine.UI;
using System.Linq;


namespace OyunEkraniScriptleri.Tekli
{
    public class KartTiklama : MonoBehaviour
    {
        /// <summary>
        /// Fetched from Main on each selecting click, not cached in Start.
        /// </summary>
        protected List<GameObject> BenimKartlarim;
        /// <summary>
        /// True while the card is raised: YukariCikar sets it, and another card's DigeriniIndir
        /// clears it.
        /// </summary>
        public bool Seciliyim;
        protected GameObject CanvasOyun;
        protected GameObject KartAtmaSesi;
        protected GameObject ScriptsObjesi;
        protected GameObject BilgiMesaji;
        protected RectTransform ThisRect;
        /// <summary>
        /// Starts true, so a raised card cannot be played until other code sets this to false.
        /// </summary>
        public bool Yasak = true;

        void Start()
        {
            ScriptsObjesi = GameObject.Find("Scripts");
            CanvasOyun = ScriptsObjesi.GetComponent<Main>().CanvasOyun;
            KartAtmaSesi = ScriptsObjesi.GetComponent<Main>().KartSesi;
            BilgiMesaji = ScriptsObjesi.GetComponent<Main>().BilgiMesaji;
            ThisRect = GetComponent<RectTransform>();
        }
         

        void OnMouseUpAsButton()
        {
            // The message turns red on every click, before any branch sets its text.
            BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(255, 0, 0, 255);

            // The turn lock is checked first, so a card that is both locked and forbidden shows
            // the wait message, not "Kart yasak".
            if (Seciliyim && (ScriptsObjesi.GetComponent<Rules>().KartAtmakYasak))
            {
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Sıranı beklemelisin";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
                return;
            }




            if (Seciliyim && Yasak == true)
            {
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Kart yasak";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);

            }
            else if (Seciliyim && !ScriptsObjesi.GetComponent<Rules>().KartAtmakYasak && !Yasak)
            {
                KartAtmaSesi.GetComponent<AudioSource>().Play();
                // The RPC and list updates below run in this same frame, before the animation
                // moves the card.
                StartCoroutine(KartiAt(7.0f));

                // Every client, this one included, receives the seat index plus the card's Type
                // and No.
                ScriptsObjesi.GetComponent<Rpc>().photonView.RPC("BenOynadim", PhotonTargets.All,
                    ScriptsObjesi.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, GetComponent<KullaniciTanimliScriptler.Card>().Type,
                    GetComponent<KullaniciTanimliScriptler.Card>().No);

                ScriptsObjesi.GetComponent<Rules>().BenimSiramGecti();
                ScriptsObjesi.GetComponent<Main>().AttigimKartiListedenSil(GetComponent<KullaniciTanimliScriptler.Card>().Type, GetComponent<KullaniciTanimliScriptler.Card>().No);
                ScriptsObjesi.GetComponent<KartPozisyonlari>().SiraliKartlarimiAl();
                // Placing the card last among its siblings draws it above the other cards on the
                // table.
                transform.SetAsLastSibling();
                tag = "AttigimKart";
            }
            else
            {
                // Card not raised yet: raise this one and lower any other raised card.
                BenimKartlarim = ScriptsObjesi.GetComponent<Main>().BenimKartlarim;
                StartCoroutine(YukariCikar(7.0f));
                StartCoroutine(DigeriniIndir(7.0f, BenimKartlarim));
            }
        }
        IEnumerator YukariCikar(float zaman)
        {

            Seciliyim = true;

            // With zaman 7 the counter runs from 1 to 7, so t goes 1/7, 2/7 … 7/7 over seven
            // frames. Each Lerp starts from the current position, so the motion eases out, and the
            // last frame lands exactly on y -385.
            float gecenZaman = 1.0f;
            float x = ThisRect.anchoredPosition.x;

            while (gecenZaman <= zaman)
            {
                ThisRect.anchoredPosition =
                  Vector2.Lerp(ThisRect.anchoredPosition, new Vector2(x, -385), gecenZaman / zaman);
                gecenZaman++;
                yield return null;
            }

        }
        IEnumerator DigeriniIndir(float zaman, List<GameObject> kartlarim)
        {
            // Each raised card other than this one is lowered to y -421.3, one at a time. The loop
            // waits out one card's seven frames before moving to the next.
            for(int i = 0; i < kartlarim.Count; i++)
            {
                GameObject kart = kartlarim[i];
                KartTiklama kartTiklama = kart.GetComponent<KartTiklama>();
                RectTransform kartRect = kart.GetComponent<RectTransform>();

                if (kartTiklama.Seciliyim == true && kart != this.gameObject )
                {

                    kartTiklama.Seciliyim = false;

                    float gecenZaman = 1.0f;
                    float x = kartRect.anchoredPosition.x;

                    while (gecenZaman <= zaman)
                    {
                        kartRect.anchoredPosition =
                          Vector2.Lerp(kartRect.anchoredPosition, new Vector2(x, -421.3f), gecenZaman / zaman);
                        gecenZaman++;

                        yield return null;
                    }
                }
            }
           
        }
        IEnumerator KartiAt(float zaman)
        {
            // Disabling the collider stops further clicks on a played card.
            GetComponent<BoxCollider2D>().enabled = false;
            float gecenZaman = 1.0f;
            float artisMiktari = 0.7f;
            Vector2 originalPosition = ThisRect.anchoredPosition;
            Vector2 targetPosition = new Vector2(0,-80f);
            Quaternion originalRotation = ThisRect.rotation;
            Quaternion targetRotation = Quaternion.Euler(new Vector3(0, 0, -175f));

            transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
           
            // Passing false keeps local values instead of world position, so positions written
            // below are relative to CanvasOyun.
            transform.SetParent(CanvasOyun.transform, false);


            while (gecenZaman <= zaman)
            {
                ThisRect.anchoredPosition =
                  Vector2.Lerp(originalPosition, targetPosition, gecenZaman / zaman);

                ThisRect.rotation =
                 Quaternion.Lerp(originalRotation, targetRotation, gecenZaman / zaman);

                // The step shrinks by 0.9 each frame (0.7, 0.63, 0.567 …), so the card slows as it
                // nears its target. The counter passes 7 after 19 frames, and the last of them
                // uses t of about 0.99, so the loop ends just short of the exact target pose.
                gecenZaman += artisMiktari;
                artisMiktari *= 0.9f;
                yield return null;
            }
        }
    }
}
