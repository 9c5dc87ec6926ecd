/*
 * Fills in the four players' profile pictures at game start and seats the three opponents around
 * the local player. FotograflariAlmayaBasla first gives Oyuncu1 to Oyuncu4 the guest sprite, then
 * starts FotolariCek, which walks the Photon player list, downloads the square picture of each
 * other player by their fuid, and stores it on the GamePlayer whose OyuncuId matches. After the
 * downloads, the local seat from OyuncuProfilleri decides which picture and GamePlayer go to the
 * right, top and left profile objects. Oyuncu1 to Oyuncu4 must be set before the first call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace OyunEkraniScriptleri
{
    public class ProfilResimleri : MonoBehaviour
    {
        /// <summary>
        /// Fallback sprite: every player starts with it, and a failed download falls back to it.
        /// </summary>
        public Sprite MisafirResmi;
        /// <summary>
        /// Scratch slot for the sprite built in the current loop pass; each download overwrites it,
        /// so it holds only the latest one.
        /// </summary>
        protected Sprite Resim;
        /// <summary>
        /// Seats 1 to 4; the seat switch at the end treats them as going round the table in this
        /// order.
        /// </summary>
        internal KullaniciTanimliScriptler.GamePlayer Oyuncu1, Oyuncu2, Oyuncu3, Oyuncu4;
        public GameObject OyuncuSag, OyuncuUst, OyuncuSol;

        /// <summary>
        /// Because the guest sprite is set before the coroutine, any player skipped or unmatched
        /// below, the local one included, still has a picture to show.
        /// </summary>
        internal void FotograflariAlmayaBasla()
        {
            Oyuncu1.ProfilResmi = MisafirResmi;
            Oyuncu2.ProfilResmi = MisafirResmi;
            Oyuncu3.ProfilResmi = MisafirResmi;
            Oyuncu4.ProfilResmi = MisafirResmi;
            StartCoroutine(FotolariCek());
        }

        private IEnumerator FotolariCek()
        {
            //PhotonNetworkim.Players ala db id ye göre sırala
            List<PhotonPlayer> oyuncularListesi = PhotonNetwork.playerList.OrderByDescending(o => o.ID).ToList();

            // Checks at most four slots; ElementAtOrDefault returns null past the list's end, so a
            // room with fewer than four players just skips the missing slots.
            for (int i = 0; i < 4; i++)
            {
                if (oyuncularListesi.ElementAtOrDefault(i) != null)
                {
                    string GeciciFUID = oyuncularListesi[i].CustomProperties["fuid"].ToString();

                    // The local player and anyone whose fuid is "0" are skipped and keep the guest
                    // sprite.
                    if (PhotonNetwork.player.ID != oyuncularListesi[i].ID && GeciciFUID != "0") //benim resmimi çekmeye gerek yok zaten
                    {
                        WWW resimIstegi = new WWW("https://graph.facebook.com/" + GeciciFUID + "/picture?type=square&height=213&width=235");
                        Texture2D resimDokusu = new Texture2D(235, 213, TextureFormat.DXT1, false); // 235*213 de fotoğraf boyutu

                        // Waits for this download to finish before the loop moves on, so pictures
                        // are fetched one after another, not in parallel.
                        yield return resimIstegi;
                        try
                        {
                            //unity style to download to any format but you muct have a texture2D type
                            resimIstegi.LoadImageIntoTexture(resimDokusu);

                            //Convert and store in new variable of type sprite
                            Resim = Sprite.Create(resimDokusu, new Rect(0, 0, 235, 213), new Vector2());
                        }
                        catch (Exception exp)
                        {
                            // Any exception while loading the texture or building the sprite
                            // leaves this player with the guest sprite.
                            Debug.Log(exp.Message);
                            Resim = MisafirResmi;
                        }
                        // The picture goes to whichever GamePlayer holds this Photon ID; if none
                        // matches, it is dropped.
                        if (oyuncularListesi[i].ID == Oyuncu1.OyuncuId) //fuidyi alınan oyuncu 1 de
                        {
                            //gameplayer a aldığın fotoğrafı kaydet
                            Oyuncu1.ProfilResmi = Resim;
                        }
                        else if (oyuncularListesi[i].ID == Oyuncu2.OyuncuId)//fuidyi alınan oyuncu 2 de
                        {
                            //gameplayer a aldığın fotoğrafı kaydet
                            Oyuncu2.ProfilResmi = Resim;
                        }
                        else if (oyuncularListesi[i].ID == Oyuncu3.OyuncuId)//fuidyi alınan oyuncu 3 de
                        {
                            //gameplayer a aldığın fotoğrafı kaydet
                            Oyuncu3.ProfilResmi = Resim;
                        }
                        else if (oyuncularListesi[i].ID == Oyuncu4.OyuncuId)//fuidyi alınan oyuncu 4 de
                        {
                            //gameplayer a aldığın fotoğrafı kaydet
                            Oyuncu4.ProfilResmi = Resim;
                        }
                     }
                }

            }
            //bana göre indexlerini de ayarlıyorum
            switch (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum)
            {
                // Seat n puts seat n+1 on the right, n+2 at the top and n+3 on the left, wrapping
                // past 4; for example, seat 2 shows 3, 4 and 1.
                case 1:
                    OyuncuSag.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu2.ProfilResmi;
                    OyuncuUst.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu3.ProfilResmi;
                    OyuncuSol.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu4.ProfilResmi;
                    //sağ üst sol olan oyuncuları ilk kümülatife göre yeniden yerleştir
                    OyuncuSag.GetComponent<SagOyuncuProfil>().Oyuncu = Oyuncu2;
                    // The profile components get the same GamePlayer as the image, so clicking a
                    // seat opens the profile of the player pictured there.
                    OyuncuUst.GetComponent<UstOyuncuProfil>().Oyuncu = Oyuncu3;
                    OyuncuSol.GetComponent<SolOyuncuProfil>().Oyuncu = Oyuncu4;

                    break;
                case 2:
                    OyuncuSag.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu3.ProfilResmi;
                    OyuncuUst.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu4.ProfilResmi;
                    OyuncuSol.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu1.ProfilResmi;
                    OyuncuSag.GetComponent<SagOyuncuProfil>().Oyuncu = Oyuncu3;
                    OyuncuUst.GetComponent<UstOyuncuProfil>().Oyuncu = Oyuncu4;
                    OyuncuSol.GetComponent<SolOyuncuProfil>().Oyuncu = Oyuncu1;
                    break;
                case 3:
                    OyuncuSag.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu4.ProfilResmi;
                    OyuncuUst.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu1.ProfilResmi;
                    OyuncuSol.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu2.ProfilResmi;
                    OyuncuSag.GetComponent<SagOyuncuProfil>().Oyuncu = Oyuncu4;
                    OyuncuUst.GetComponent<UstOyuncuProfil>().Oyuncu = Oyuncu1;
                    OyuncuSol.GetComponent<SolOyuncuProfil>().Oyuncu = Oyuncu2;
                    break;
                // Seat 4 and any value outside 1 to 3 land here: right 1, top 2, left 3.
                default:
                    OyuncuSag.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu1.ProfilResmi;
                    OyuncuUst.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu2.ProfilResmi;
                    OyuncuSol.transform.GetChild(1).transform.GetChild(0).GetComponent<Image>().sprite = Oyuncu3.ProfilResmi;
                    OyuncuSag.GetComponent<SagOyuncuProfil>().Oyuncu = Oyuncu1;
                    OyuncuUst.GetComponent<UstOyuncuProfil>().Oyuncu = Oyuncu2;
                    OyuncuSol.GetComponent<SolOyuncuProfil>().Oyuncu = Oyuncu3;
                    break;
            }

        }
    }
}
