/*
 * Lays out the player's hand as one sorted row of cards on the UI. SiraliKartlarimiAl reads the
 * current hand from the Main component and briefly swaps each card's suit name for a letter, so
 * that a plain string sort gives the wanted suit order. It sorts by that letter, then by
 * descending No, and puts the suit names back. KacKartimKaldiHesapla then picks one of twelve
 * coroutines by hand size (1 to 12). Each coroutine waits 0.3 seconds and slides every card from
 * its current anchored position to a fixed slot on the same row. All the coroutines share the
 * GecenZaman counter: each sets it to zero when it starts and steps it once per frame until it
 * passes Zaman, so a new sort first stops the slide that is still running.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using KullaniciTanimliScriptler;

namespace OyunEkraniScriptleri.Tekli
{
   
    /// <summary>
    /// Cards are moved through RectTransform.anchoredPosition. The slot coordinates in the
    /// coroutines are therefore offsets from each card's anchors inside its parent, not world
    /// positions. The GameObject this sits on must also carry the Main component that
    /// SiraliKartlarimiAl reads.
    /// </summary>
    public class KartPozisyonlari : MonoBehaviour
    {
        /// <summary>
        /// Length of a slide in GecenZaman units, not seconds. The interpolation factor is
        /// GecenZaman / Zaman, so with the 0.01 step below a slide lasts about 30 frames, whatever
        /// the real elapsed time.
        /// </summary>
        protected float Zaman = 0.3f;
        /// <summary>
        /// Fixed amount added to GecenZaman after each drawn frame, used in place of
        /// Time.deltaTime. The slide's real duration depends on frame rate: 0.3 / 0.01 is about 30
        /// frames, which is roughly 0.5 s at 60 fps and 1 s at 30 fps.
        /// </summary>
        protected float ArtisMiktari = 0.01f;
        /// <summary>
        /// Refilled from Main's BenimKartlarim on every SiraliKartlarimiAl call. The sort writes
        /// into a new list, so this one's order is not changed here. Its cards' Type strings are
        /// rewritten during the sort and then restored.
        /// </summary>
        protected List<GameObject> BenimKartlarim;
        /// <summary>
        /// Progress counter shared by all twelve coroutines. Each one sets it to 0 before its delay
        /// and adds ArtisMiktari once per frame. KacKartimKaldiHesapla stops a slide still running
        /// before it starts the next, so only one coroutine reads the count at a time.
        /// </summary>
        protected float GecenZaman = 0f;
       
        //Tüm Kartları tip ve no sırasına göre dizip kaç tane kartım varsa bir coroutine başlatıyorum.
        public void SiraliKartlarimiAl()
        {
            // Read again on each call, so the sort always works on whatever the Main component
            // holds at that moment, not on an earlier snapshot.
            BenimKartlarim = GetComponent<Main>().BenimKartlarim;
            // Suit names become single letters so that ascending string order gives maca, kupa,
            // sinek, karo (a, b, c, d). The Turkish names themselves would sort as karo, kupa,
            // maca, sinek. The four checks are separate ifs, not else-if, but no letter equals a
            // suit name, so each card is renamed at most once. Any other Type string is left as it
            // is and sorts against the letters by its own text.
            foreach (var item in BenimKartlarim)
            {
                if (item.GetComponent<Card>().Type == "maca")
                {
                    item.GetComponent<Card>().Type = "a";
                }
                if (item.GetComponent<Card>().Type == "karo")
                {
                    item.GetComponent<Card>().Type = "d";
                }
                if (item.GetComponent<Card>().Type == "kupa")
                {
                    item.GetComponent<Card>().Type = "b";
                }
                if (item.GetComponent<Card>().Type == "sinek")
                {
                    item.GetComponent<Card>().Type = "c";
                }
            }

            // OrderBy is stable, so cards with the same suit and No keep their order from
            // BenimKartlarim. ToList runs the sort now, while the letters are still in place. A
            // lazy query would only read the keys later, after the names are restored below, and
            // would sort by the names instead. Example: maca 5, kupa 13, maca 12 becomes maca 12,
            // maca 5, kupa 13.
            List<GameObject> siraliKartlarim = BenimKartlarim.OrderBy(a => a.GetComponent<Card>().Type).ThenByDescending(a => a.GetComponent<Card>().No).ToList();

            // Puts the suit names back on the same Card components, because the renaming above
            // changed the cards themselves. Any card whose Type is a, b, c or d at this point ends
            // up with a suit name, including one that already held that letter on entry.
            foreach (var item in siraliKartlarim)
            {
                if (item.GetComponent<Card>().Type == "a")
                {
                    item.GetComponent<Card>().Type = "maca";
                }
                if (item.GetComponent<Card>().Type == "d")
                {
                    item.GetComponent<Card>().Type = "karo";
                }
                if (item.GetComponent<Card>().Type == "b")
                {
                    item.GetComponent<Card>().Type = "kupa";
                }
                if (item.GetComponent<Card>().Type == "c")
                {
                    item.GetComponent<Card>().Type = "sinek";
                }
            }
            
            //Burada kaç kartım varsa gidip ona göre pozisyonlandırma işlemi yapıyorum.
            KacKartimKaldiHesapla(siraliKartlarim);
        }

        //*Kaç kartım kaldıysa ona göre coroutine açıyorum.

        private void KacKartimKaldiHesapla(List<GameObject> siraliKartlarim)
        {
            // Only counts from 1 to 12 have a layout. An empty hand or a hand of more than 12
            // cards matches no case, so no coroutine starts and the cards stay where they are.
            // Each coroutine receives the sorted list, and element 0 goes to the leftmost slot.
            // A slide still running is stopped where it stands, so it neither shares the counter
            // with the new one nor writes the older layout's slots; the new slide starts from there.
            StopAllCoroutines();
            switch (siraliKartlarim.Count)
            {
                case 12:
                    StartCoroutine(Kart12(siraliKartlarim));
                    break;
                case 11:
                    StartCoroutine(Kart11(siraliKartlarim));
                    break;
                case 10:
                    StartCoroutine(Kart10(siraliKartlarim));
                    break;
                case 9:
                    StartCoroutine(Kart9(siraliKartlarim));
                    break;
                case 8:
                    StartCoroutine(Kart8(siraliKartlarim));
                    break;
                case 7:
                    StartCoroutine(Kart7(siraliKartlarim));
                    break;
                case 6:
                    StartCoroutine(Kart6(siraliKartlarim));
                    break;
                case 5:
                    StartCoroutine(Kart5(siraliKartlarim));
                    break;
                case 4:
                    StartCoroutine(Kart4(siraliKartlarim));
                    break;
                case 3:
                    StartCoroutine(Kart3(siraliKartlarim));
                    break;
                case 2:
                    StartCoroutine(Kart2(siraliKartlarim));
                    break;
                // Even a single card goes through the same 0.3 second delay and the full slide of
                // about 30 frames.
                case 1:
                    StartCoroutine(Kart1(siraliKartlarim));
                    break;
            }
        }

        //12. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart12(List<GameObject> siraliKartlarim)
        {
            // Reset before the delay, so counting starts from zero once the wait ends, even if an
            // earlier slide left the counter above Zaman.
            GecenZaman = 0;
            // WaitForSeconds runs on scaled game time, so this delay stretches with Time.timeScale
            // and does not end while it is 0. Targets and start positions are only read after it.
            yield return new WaitForSeconds(0.3f);

            // Every layout uses this same y, so all hand sizes line up on one row. Only the first
            // x and the gap between slots change with the card count.
            float targetY = -422.3f;
            // Twelve slots, 105 apart, starting at -569. The last slot is at -569 + 11 × 105 =
            // 586, so the row's midpoint is (-569 + 586) / 2 = 8.5.
            var targetPos1 = new Vector2(-569, targetY);
            var targetPos2 = new Vector2(-464, targetY);
            var targetPos3 = new Vector2(-359, targetY);
            var targetPos4 = new Vector2(-254, targetY);
            var targetPos5 = new Vector2(-149, targetY);
            var targetPos6 = new Vector2(-44, targetY);
            var targetPos7 = new Vector2(61, targetY);
            var targetPos8 = new Vector2(166, targetY);
            var targetPos9 = new Vector2(271, targetY);
            var targetPos10 = new Vector2(376, targetY);
            var targetPos11 = new Vector2(481, targetY);
            var targetPos12 = new Vector2(586, targetY);

            // List index matches slot order: element 0, the first card after sorting (the highest
            // maca if the hand has one), takes the leftmost slot.
            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
            RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
            RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
            RectTransform krt9 = siraliKartlarim[8].GetComponent<RectTransform>();
            RectTransform krt10 = siraliKartlarim[9].GetComponent<RectTransform>();
            RectTransform krt11 = siraliKartlarim[10].GetComponent<RectTransform>();
            RectTransform krt12 = siraliKartlarim[11].GetComponent<RectTransform>();

            // Start positions are captured after the delay. Any move made to a card during the
            // wait therefore becomes the starting point of its slide.
            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;
            Vector2 originalPos7 = krt7.anchoredPosition;
            Vector2 originalPos8 = krt8.anchoredPosition;
            Vector2 originalPos9 = krt9.anchoredPosition;
            Vector2 originalPos10 = krt10.anchoredPosition;
            Vector2 originalPos11 = krt11.anchoredPosition;
            Vector2 originalPos12 = krt12.anchoredPosition;

            // The check runs before each write, so the t = GecenZaman / Zaman used in a write
            // never exceeds 1. Once the counter passes Zaman, the loop ends without writing again.
            while (GecenZaman <= Zaman)
            {
                // Vector2.Lerp clamps t to the range 0 to 1. Example: at t = 0.5, a card starting
                // at (0, 0) is drawn at (-284.5, -211.15) on its way to slot 1.
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);
                krt7.anchoredPosition = Vector2.Lerp(originalPos7, targetPos7, GecenZaman / Zaman);
                krt8.anchoredPosition = Vector2.Lerp(originalPos8, targetPos8, GecenZaman / Zaman);
                krt9.anchoredPosition = Vector2.Lerp(originalPos9, targetPos9, GecenZaman / Zaman);
                krt10.anchoredPosition = Vector2.Lerp(originalPos10, targetPos10, GecenZaman / Zaman);
                krt11.anchoredPosition = Vector2.Lerp(originalPos11, targetPos11, GecenZaman / Zaman);
                krt12.anchoredPosition = Vector2.Lerp(originalPos12, targetPos12, GecenZaman / Zaman);

                // A fixed step per frame rather than Time.deltaTime, so the slide always takes
                // about 30 frames, whatever the frame rate.
                GecenZaman += ArtisMiktari;

                // yield return null resumes on the next frame, so one interpolation step is drawn
                // per frame.
                yield return null;
            }
        }
        //11. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart11(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Eleven slots with the same 105 gap, from -515 to -515 + 10 × 105 = 535, midpoint 10.
            // Compared with twelve cards, each end moves inward by about half a gap.
            var targetPos1 = new Vector2(-515, targetY);
            var targetPos2 = new Vector2(-410, targetY);
            var targetPos3 = new Vector2(-305, targetY);
            var targetPos4 = new Vector2(-200, targetY);
            var targetPos5 = new Vector2(-95, targetY);
            var targetPos6 = new Vector2(10, targetY);
            var targetPos7 = new Vector2(115, targetY);
            var targetPos8 = new Vector2(220, targetY);
            var targetPos9 = new Vector2(325, targetY);
            var targetPos10 = new Vector2(430, targetY);
            var targetPos11 = new Vector2(535, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
            RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
            RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
            RectTransform krt9 = siraliKartlarim[8].GetComponent<RectTransform>();
            RectTransform krt10 = siraliKartlarim[9].GetComponent<RectTransform>();
            RectTransform krt11 = siraliKartlarim[10].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;
            Vector2 originalPos7 = krt7.anchoredPosition;
            Vector2 originalPos8 = krt8.anchoredPosition;
            Vector2 originalPos9 = krt9.anchoredPosition;
            Vector2 originalPos10 = krt10.anchoredPosition;
            Vector2 originalPos11 = krt11.anchoredPosition;

            // All eleven cards use the same t in a frame, so they start and finish together,
            // however far each one has to travel.
            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);
                krt7.anchoredPosition = Vector2.Lerp(originalPos7, targetPos7, GecenZaman / Zaman);
                krt8.anchoredPosition = Vector2.Lerp(originalPos8, targetPos8, GecenZaman / Zaman);
                krt9.anchoredPosition = Vector2.Lerp(originalPos9, targetPos9, GecenZaman / Zaman);
                krt10.anchoredPosition = Vector2.Lerp(originalPos10, targetPos10, GecenZaman / Zaman);
                krt11.anchoredPosition = Vector2.Lerp(originalPos11, targetPos11, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }
        //10. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart10(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Ten slots 105 apart: -457 + 9 × 105 = 488, so the midpoint is 15.5.
            var targetPos1 = new Vector2(-457, targetY);
            var targetPos2 = new Vector2(-352, targetY);
            var targetPos3 = new Vector2(-247, targetY);
            var targetPos4 = new Vector2(-142, targetY);
            var targetPos5 = new Vector2(-37, targetY);
            var targetPos6 = new Vector2(68, targetY);
            var targetPos7 = new Vector2(173, targetY);
            var targetPos8 = new Vector2(278, targetY);
            var targetPos9 = new Vector2(383, targetY);
            var targetPos10 = new Vector2(488, targetY);

            // GetComponent is called once per card here, before the loop, so each frame only has
            // to write anchoredPosition.
            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
            RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
            RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
            RectTransform krt9 = siraliKartlarim[8].GetComponent<RectTransform>();
            RectTransform krt10 = siraliKartlarim[9].GetComponent<RectTransform>();


            // Each start point is read once and never updated inside the loop, so every card moves
            // in a straight line from here to its slot.
            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;
            Vector2 originalPos7 = krt7.anchoredPosition;
            Vector2 originalPos8 = krt8.anchoredPosition;
            Vector2 originalPos9 = krt9.anchoredPosition;
            Vector2 originalPos10 = krt10.anchoredPosition;


            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);
                krt7.anchoredPosition = Vector2.Lerp(originalPos7, targetPos7, GecenZaman / Zaman);
                krt8.anchoredPosition = Vector2.Lerp(originalPos8, targetPos8, GecenZaman / Zaman);
                krt9.anchoredPosition = Vector2.Lerp(originalPos9, targetPos9, GecenZaman / Zaman);
                krt10.anchoredPosition = Vector2.Lerp(originalPos10, targetPos10, GecenZaman / Zaman);


                // No other slide runs beside this one (a new sort stops it first), so the counter
                // gains one step a frame.
                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }
        //9. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart9(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Nine slots 105 apart: -400 + 8 × 105 = 440, so the midpoint is 20.
            var targetPos1 = new Vector2(-400, targetY);
            var targetPos2 = new Vector2(-295, targetY);
            var targetPos3 = new Vector2(-190, targetY);
            var targetPos4 = new Vector2(-85, targetY);
            var targetPos5 = new Vector2(20, targetY);
            var targetPos6 = new Vector2(125, targetY);
            var targetPos7 = new Vector2(230, targetY);
            var targetPos8 = new Vector2(335, targetY);
            var targetPos9 = new Vector2(440, targetY);

            // The list must hold at least nine entries. KacKartimKaldiHesapla only passes lists of
            // exactly nine to this coroutine.
            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
            RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
            RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
            RectTransform krt9 = siraliKartlarim[8].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;
            Vector2 originalPos7 = krt7.anchoredPosition;
            Vector2 originalPos8 = krt8.anchoredPosition;
            Vector2 originalPos9 = krt9.anchoredPosition;

            // Distance does not change duration. A card that travels 800 units and one that
            // travels 5 both take the same number of frames, so cards that start farther away move
            // faster.
            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);
                krt7.anchoredPosition = Vector2.Lerp(originalPos7, targetPos7, GecenZaman / Zaman);
                krt8.anchoredPosition = Vector2.Lerp(originalPos8, targetPos8, GecenZaman / Zaman);
                krt9.anchoredPosition = Vector2.Lerp(originalPos9, targetPos9, GecenZaman / Zaman);


                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }
        //8. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart8(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Eight slots, the last size with the 105 gap: -351 + 7 × 105 = 384, so the midpoint
            // is 16.5.
            var targetPos1 = new Vector2(-351, targetY);
            var targetPos2 = new Vector2(-246, targetY);
            var targetPos3 = new Vector2(-141, targetY);
            var targetPos4 = new Vector2(-36, targetY);
            var targetPos5 = new Vector2(69, targetY);
            var targetPos6 = new Vector2(174, targetY);
            var targetPos7 = new Vector2(279, targetY);
            var targetPos8 = new Vector2(384, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
            RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
            RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();

            // A card that already sits on its slot stays still, because Lerp between two equal
            // points returns that point for every t.
            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;
            Vector2 originalPos7 = krt7.anchoredPosition;
            Vector2 originalPos8 = krt8.anchoredPosition;

            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);
                krt7.anchoredPosition = Vector2.Lerp(originalPos7, targetPos7, GecenZaman / Zaman);
                krt8.anchoredPosition = Vector2.Lerp(originalPos8, targetPos8, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //7. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart7(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            // Because the delay comes first, the hand stays unsorted on screen for 0.3 s of game
            // time after SiraliKartlarimiAl returns.
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // From seven cards down, the gap widens to 110: -323 + 6 × 110 = 337, so the midpoint
            // is 7.
            var targetPos1 = new Vector2(-323, targetY);
            var targetPos2 = new Vector2(-213, targetY);
            var targetPos3 = new Vector2(-103, targetY);
            var targetPos4 = new Vector2(7, targetY);
            var targetPos5 = new Vector2(117, targetY);
            var targetPos6 = new Vector2(227, targetY);
            var targetPos7 = new Vector2(337, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
            RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();


            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;
            Vector2 originalPos7 = krt7.anchoredPosition;

            // Example: at GecenZaman = 0.15, t = 0.5, so a card starting at x = -23 is drawn at x
            // = -173, halfway to slot 1 at -323. Its y is likewise halfway between its start and
            // -422.3.
            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);
                krt7.anchoredPosition = Vector2.Lerp(originalPos7, targetPos7, GecenZaman / Zaman);


                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //6. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart6(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Six slots 110 apart: -269 + 5 × 110 = 281, so the midpoint is 6.
            var targetPos1 = new Vector2(-269, targetY);
            var targetPos2 = new Vector2(-159, targetY);
            var targetPos3 = new Vector2(-49, targetY);
            var targetPos4 = new Vector2(61, targetY);
            var targetPos5 = new Vector2(171, targetY);
            var targetPos6 = new Vector2(281, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
            RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();


            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;
            Vector2 originalPos6 = krt6.anchoredPosition;

            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);
                krt6.anchoredPosition = Vector2.Lerp(originalPos6, targetPos6, GecenZaman / Zaman);

                // The counter is not reset when the loop ends, so GecenZaman stays just above
                // Zaman until the next coroutine clears it.
                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //5. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart5(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Five slots 110 apart: -215 + 4 × 110 = 225, so the midpoint is 5.
            var targetPos1 = new Vector2(-215, targetY);
            var targetPos2 = new Vector2(-105, targetY);
            var targetPos3 = new Vector2(5, targetY);
            var targetPos4 = new Vector2(115, targetY);
            var targetPos5 = new Vector2(225, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
            RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;
            Vector2 originalPos5 = krt5.anchoredPosition;

            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);
                krt5.anchoredPosition = Vector2.Lerp(originalPos5, targetPos5, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //4. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart4(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // From four cards down, the gap widens to 120: -188 + 3 × 120 = 172, so the midpoint
            // is -8.
            var targetPos1 = new Vector2(-188, targetY);
            var targetPos2 = new Vector2(-68, targetY);
            var targetPos3 = new Vector2(52, targetY);
            var targetPos4 = new Vector2(172, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
            RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;
            Vector2 originalPos4 = krt4.anchoredPosition;

            // The first pass uses t = 0 and redraws each card at its captured start. Visible
            // motion therefore begins on the second frame of the loop.
            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);
                krt4.anchoredPosition = Vector2.Lerp(originalPos4, targetPos4, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //3. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart3(List<GameObject> siraliKartlarim)
        {

            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Three slots 120 apart: -129 + 2 × 120 = 111, so the midpoint is -9.
            var targetPos1 = new Vector2(-129, targetY);
            var targetPos2 = new Vector2(-9, targetY);
            var targetPos3 = new Vector2(111, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
            RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;
            Vector2 originalPos3 = krt3.anchoredPosition;

            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);
                krt3.anchoredPosition = Vector2.Lerp(originalPos3, targetPos3, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //2. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart2(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // Two slots 120 apart: -70 + 120 = 50, so the midpoint is -10.
            var targetPos1 = new Vector2(-70, targetY);
            var targetPos2 = new Vector2(50, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();
            RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;
            Vector2 originalPos2 = krt2.anchoredPosition;

            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);
                krt2.anchoredPosition = Vector2.Lerp(originalPos2, targetPos2, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }

        //1. KART AÇIKSA O ZAMAN BURASI ÇALIŞIYOR.
        IEnumerator Kart1(List<GameObject> siraliKartlarim)
        {
            GecenZaman = 0;
            yield return new WaitForSeconds(0.3f);

            float targetY = -422.3f;
            // The one slot sits at x = -9, close to the midpoints of the two- to four-card rows.
            var targetPos1 = new Vector2(-9, targetY);

            RectTransform krt1 = siraliKartlarim[0].GetComponent<RectTransform>();

            Vector2 originalPos1 = krt1.anchoredPosition;

            // If the card already rests at (-9, -422.3), it stays there for every frame of the
            // loop.
            while (GecenZaman <= Zaman)
            {
                krt1.anchoredPosition = Vector2.Lerp(originalPos1, targetPos1, GecenZaman / Zaman);

                GecenZaman += ArtisMiktari;

                yield return null;
            }
        }
    }
}
