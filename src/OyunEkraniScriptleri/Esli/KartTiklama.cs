/*
 * Handles clicks on a card in either of two hands; KartEsiminMi picks the hand list in Main, the
 * player number sent and the screen heights used. A first click raises the card and lowers any
 * other raised card in the same list. A click on an already raised card tries to play it. A play
 * animates the card to the table, locks further plays through Rules, broadcasts the card's Type
 * and No by Photon RPC to all clients, removes it from the matching list in Main and has
 * KartPozisyonlari lay out the remaining cards. Start must run before any click, because the click
 * handler uses the references it caches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Esli
{
    public class KartTiklama:MonoBehaviour
    {
        protected List<GameObject> BenimKartlarim;
        /// <summary>
        /// True while this card is raised; other instances clear it in DigeriniIndir when a
        /// different card in the same hand is raised.
        /// </summary>
        public bool Seciliyim = false;
        protected GameObject CanvasOyun;
        protected GameObject KartAtmaSesi;
        protected GameObject ScriptsObjesi;
        protected GameObject BilgiMesaji;
        public bool KartEsiminMi = false;
        /// <summary>
        /// Starts true, so a raised card is refused with "Kart yasak" until this is set false.
        /// </summary>
        public bool Yasak = true;
        protected RectTransform ThisRect;


        /// <summary>
        /// If no object named "Scripts" exists, Find returns null and the next line throws.
        /// </summary>
        protected void Start()
        {
            ScriptsObjesi = GameObject.Find("Scripts");
            CanvasOyun = ScriptsObjesi.GetComponent<Main>().CanvasOyun;
            KartAtmaSesi = ScriptsObjesi.GetComponent<Main>().KartSesi;
            BilgiMesaji = ScriptsObjesi.GetComponent<Main>().BilgiMesaji;
            ThisRect= GetComponent<RectTransform>();
        }

        /// <summary>
        /// Branch order matters: ElActim blocks everything, and for a raised card the turn lock is
        /// checked before Yasak. A card that is not raised is always raised, whatever the locks
        /// say.
        /// </summary>
        void OnMouseUpAsButton()
        {
            // Every message this handler shows is drawn in opaque red.
            BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
            // Returns before any card moves, so nothing is selected or played while ElActim is
            // set.
            if (ScriptsObjesi.GetComponent<Rules>().ElActim)
            {
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Kartlarını eşin kontrol ediyor!";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
                return;
            }


            if (Seciliyim && ScriptsObjesi.GetComponent<Rules>().KartAtmakYasak)
            {
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Sıranı beklemelisin";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
            else if (Seciliyim && Yasak)
            {
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Kart yasak";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (Seciliyim && (!(ScriptsObjesi.GetComponent<Rules>().KartAtmakYasak))&& !Yasak)
            {
                KartAtmaSesi.GetComponent<AudioSource>().Play();
                StartCoroutine(KartiAt(7));
                // Locks plays in the same click, so a second raised card cannot be played before
                // Rules lifts the lock.
                ScriptsObjesi.GetComponent<Rules>().KartAtmayiYasakla();
                // The RPC carries the owner's seat (BenKacinciOyuncuyum or EsiminNumarasi), so
                // receivers credit the play to the right player.
                if (!KartEsiminMi)
                {
                    ScriptsObjesi.GetComponent<Rpc>().photonView.RPC("BenOynadim", PhotonTargets.All, ScriptsObjesi.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum,
                        GetComponent<KullaniciTanimliScriptler.Card>().Type, GetComponent<KullaniciTanimliScriptler.Card>().No);
                    ScriptsObjesi.GetComponent<Main>().AttigimKartiListedenSil(GetComponent<KullaniciTanimliScriptler.Card>().Type, GetComponent<KullaniciTanimliScriptler.Card>().No);

                }
                else
                {
                    ScriptsObjesi.GetComponent<Rpc>().photonView.RPC("BenOynadim", PhotonTargets.All, ScriptsObjesi.GetComponent<Main>().
                        EsiminNumarasi, GetComponent<KullaniciTanimliScriptler.Card>().Type,
                        GetComponent<KullaniciTanimliScriptler.Card>().No);
                    ScriptsObjesi.GetComponent<Main>().EsiminKartiListedenSil(GetComponent<KullaniciTanimliScriptler.Card>().Type, GetComponent<KullaniciTanimliScriptler.Card>().No);
                }

                ScriptsObjesi.GetComponent<KartPozisyonlari>().SiraliKartlarimiAl(KartEsiminMi);

            }
            else if (!KartEsiminMi)
            {
                BenimKartlarim = ScriptsObjesi.GetComponent<Main>().BenimKartlarim;
                StartCoroutine(YukariCikar(7));
                StartCoroutine(DigeriniIndir(7, BenimKartlarim));
            }
            else
            {
                BenimKartlarim = ScriptsObjesi.GetComponent<Main>().EsiminKartlari;
                StartCoroutine(YukariCikar(7));
                StartCoroutine(DigeriniIndir(7, BenimKartlarim));
            }
        }

        /// <summary>
        /// Sets Seciliyim at once, then eases only y toward -385 (own hand) or 355 (other hand)
        /// while keeping x. With zaman 7 the frames use t = 1/7 … 7/7. Each step lerps from the
        /// current position, so the final step at t = 1 lands exactly on the target.
        /// </summary>
        IEnumerator YukariCikar(float zaman)
        {
            Seciliyim = true;
            float gecenZaman = 1;
            float x = ThisRect.anchoredPosition.x;
            if (!KartEsiminMi)
            {
                while (gecenZaman <= zaman)
                {

                    ThisRect.anchoredPosition = Vector2.Lerp(ThisRect.anchoredPosition, new Vector2(x, -385), gecenZaman/zaman);
                    gecenZaman++;
                    yield return null;
                }

            }
            else
            {
                while (gecenZaman <= zaman)
                {

                    ThisRect.anchoredPosition = Vector2.Lerp(ThisRect.anchoredPosition, new Vector2(x, 355), gecenZaman/zaman);
                    gecenZaman++;
                    yield return null;
                }


            }
        }

        /// <summary>
        /// Lowered cards return to -421.3 or 391. Each card's animation finishes before the loop
        /// moves on, so several raised cards would drop one after another. The loop uses &lt;, so
        /// with 7 there are six steps (t = 1/7 … 6/7), leaving about 0.6% of the original gap.
        /// </summary>
        IEnumerator DigeriniIndir(float zaman, List<GameObject> kartlarim)
        {
            int i = 0;
            while (i < kartlarim.Count)
            {
                GameObject kart = kartlarim[i];
                KartTiklama kartTiklama = kart.GetComponent<KartTiklama>();
                RectTransform kartRect = kart.GetComponent<RectTransform>();
                // The card being raised is skipped because YukariCikar was started first and has
                // already set its Seciliyim to true.
                if (kartTiklama.Seciliyim && kart != gameObject)
                {
                    kartTiklama.Seciliyim = false;
                    float gecenZaman = 1;
                    float x = kartRect.anchoredPosition.x;
                    if (!KartEsiminMi)
                    {
                        while (gecenZaman < zaman)
                        {

                            kartRect.anchoredPosition = Vector2.Lerp(kartRect.anchoredPosition, new Vector2(x, -421.3f), gecenZaman / zaman);
                            gecenZaman++;
                            yield return null;
                        }

                    }
                    else
                    {
                        while (gecenZaman < zaman)
                        {

                            kartRect.anchoredPosition = Vector2.Lerp(kartRect.anchoredPosition, new Vector2(x, 391), gecenZaman / zaman);
                            gecenZaman++;
                            yield return null;
                        }

                    }
                }

                i++;
            }


        }

        /// <summary>
        /// Disabling the collider stops clicks on the card while it flies to the table. The t step
        /// starts at 0.7 and shrinks by 10% each frame, which gives an ease-out. With zaman 7, t
        /// runs 1, 1.7, 2.33, … up to about 6.95 over 19 frames, so the card stops about 99% of the
        /// way to the target.
        /// </summary>
        IEnumerator KartiAt(float zaman)
        {
            GetComponent<BoxCollider2D>().enabled = false;
            float artisMiktari = 0.7f;
            float gecenZaman = 1;
            Vector2 originalPosition = ThisRect.anchoredPosition;
            Quaternion originalRotation = ThisRect.rotation;
            Vector2 targetPosition;
            Quaternion targetRotation;

            if (!KartEsiminMi)
            {
                targetPosition = new Vector2(0, -80);
                targetRotation = Quaternion.Euler(new Vector3(0, 0, -175));
            }
            else
            {
                targetPosition = new Vector2(0, 80);
                targetRotation = Quaternion.Euler(new Vector3(0, 0, -10));
                // For the other hand the rotation starts from a fixed 180° rather than the card's
                // current rotation.
                originalRotation = Quaternion.Euler(new Vector3(0, 0, 180));

            }
            transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            // Passing false keeps the local values, so the anchoredPosition targets apply relative
            // to the canvas. SetAsLastSibling then draws the card above the other children.
            transform.SetParent(CanvasOyun.transform, false);
            transform.SetAsLastSibling();
            tag = "AttigimKart";
            while (gecenZaman <= zaman)
            {
                ThisRect.anchoredPosition = Vector2.Lerp(originalPosition, targetPosition, gecenZaman / zaman);
                ThisRect.rotation = Quaternion.Lerp(originalRotation, targetRotation, gecenZaman / zaman);
                gecenZaman+=artisMiktari;
                artisMiktari *= 0.9f;
                yield return null;
            }
        }
        
    }
    
  
}
