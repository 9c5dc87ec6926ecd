/*
 * Sorts a hand of card GameObjects taken from the Main component on the same GameObject, then
 * slides them into place on a UI canvas. SiraliKartlarimiAl and AcaninSiraliKartlariniAl run the
 * same sort. Each rewrites every Card.Type from its suit word to a one-letter key, orders by that
 * key and then by No descending, writes the words back, and hands the new list to a dispatcher.
 * The dispatcher picks one coroutine by card count, and only counts one to twelve are moved. The
 * Kart coroutines lay a hand out as a single row, and the AKart coroutines lay one out in up to
 * two columns on a side chosen by a byte. Every coroutine shares the Zaman and ArtisMiktari
 * settings but counts its own slide on a clock of its own, so overlapping animations keep their
 * timing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using KullaniciTanimliScriptler;
using UnityEngine;

namespace OyunEkraniScriptleri.Esli
{
	/// <summary>
	/// Needs a Main component on the same GameObject, because both entry points fetch their lists
	/// from it with GetComponent. Every card must carry a Card component and a RectTransform. All
	/// target coordinates are anchoredPosition values, so they are relative to each card's anchors
	/// inside its parent rather than to the screen.
	/// </summary>
	public class KartPozisyonlari : MonoBehaviour
	{
		/// <summary>
		/// Entry point for the horizontal row. The flag picks which Main list is sorted and is
		/// stored in KartEsiminMi, where the Kart coroutines read it as they start to choose the row
		/// height. The list held by Main is never reordered here. Only a new sorted list goes on to
		/// the dispatcher, and the method returns nothing.
		/// </summary>
		public void SiraliKartlarimiAl(bool kartEsiminMi)
		{
			if (kartEsiminMi)
			{
				// With true the coroutine later targets the row at y = 391.
				this.Kartlar = base.GetComponent<Main>().EsiminKartlari;
			}
			else
			{
				// With false the coroutine later targets the row at y = -422.3.
				this.Kartlar = base.GetComponent<Main>().BenimKartlarim;
			}
			// The flag is kept in a field instead of being passed to the coroutine; each coroutine
			// copies it as it starts, so a second call with the other flag during the 0.3 second
			// pause leaves the first animation on its own row.
			this.KartEsiminMi = kartEsiminMi;
			// The first pass rewrites Card.Type in place, turning each suit word into a letter key
			// so that a plain ascending string sort gives the suit order maca, kupa, sinek, karo
			// (keys a, b, c, d). The change lands on the shared Card components, so the second
			// pass must reach the same cards to put the words back.
			for (int i = 0; i < this.Kartlar.Count; i++)
			{
				GameObject kart = this.Kartlar[i];
				// These are separate if statements, not else-ifs. That is harmless here because no
				// key written equals a word tested further down, so each card is renamed at most
				// once. A Type matching none of the four words is left unchanged and sorts against
				// the keys by its own string value.
				if (kart.GetComponent<Card>().Type == "maca")
				{
					kart.GetComponent<Card>().Type = "a";
				}
				if (kart.GetComponent<Card>().Type == "karo")
				{
					kart.GetComponent<Card>().Type = "d";
				}
				if (kart.GetComponent<Card>().Type == "kupa")
				{
					kart.GetComponent<Card>().Type = "b";
				}
				if (kart.GetComponent<Card>().Type == "sinek")
				{
					kart.GetComponent<Card>().Type = "c";
				}
			}
			// Orders by the letter key ascending, then by No descending, so the highest No in a
			// suit comes first. For example, kupa 9, maca 3, kupa 7 become keys b 9, a 3, b 7 and
			// sort to maca 3, kupa 9, kupa 7. OrderBy is stable, so cards with the same key and No
			// keep their order from the Main list.
			List<GameObject> siraliKartlarim = (from a in this.Kartlar
			orderby a.GetComponent<Card>().Type, a.GetComponent<Card>().No descending
			select a).ToList<GameObject>();
			// The second pass walks the sorted list, which holds the same card objects, and maps
			// every key back to its suit word. Both passes run inside one call with no yield
			// between them, so other components never see the letter keys across a frame.
			for (int j = 0; j < siraliKartlarim.Count; j++)
			{
				GameObject kart = siraliKartlarim[j];
				if (kart.GetComponent<Card>().Type == "a")
				{
					kart.GetComponent<Card>().Type = "maca";
				}
				if (kart.GetComponent<Card>().Type == "d")
				{
					kart.GetComponent<Card>().Type = "karo";
				}
				if (kart.GetComponent<Card>().Type == "b")
				{
					kart.GetComponent<Card>().Type = "kupa";
				}
				if (kart.GetComponent<Card>().Type == "c")
				{
					kart.GetComponent<Card>().Type = "sinek";
				}
			}
			// The sorted list is the only link between the sort and the coroutine. The coroutine
			// indexes it by position, so index 0 ends up in the first target slot.
			this.KacKartimKaldiHesapla(siraliKartlarim);
		}

		/// <summary>
		/// Chooses the coroutine whose hard-coded slots fit exactly this many cards. The chosen
		/// coroutine reads indices 0 to count-1 of the list. The coroutine is started on this
		/// MonoBehaviour, so it stops if this component's GameObject is deactivated or destroyed.
		/// </summary>
		private void KacKartimKaldiHesapla(List<GameObject> siraliKartlarim)
		{
			switch (siraliKartlarim.Count)
			{
			case 1:
				base.StartCoroutine(this.Kart1(siraliKartlarim));
				return;
			case 2:
				base.StartCoroutine(this.Kart2(siraliKartlarim));
				return;
			case 3:
				base.StartCoroutine(this.Kart3(siraliKartlarim));
				return;
			case 4:
				base.StartCoroutine(this.Kart4(siraliKartlarim));
				return;
			case 5:
				base.StartCoroutine(this.Kart5(siraliKartlarim));
				return;
			case 6:
				base.StartCoroutine(this.Kart6(siraliKartlarim));
				return;
			case 7:
				base.StartCoroutine(this.Kart7(siraliKartlarim));
				return;
			case 8:
				base.StartCoroutine(this.Kart8(siraliKartlarim));
				return;
			case 9:
				base.StartCoroutine(this.Kart9(siraliKartlarim));
				return;
			case 10:
				base.StartCoroutine(this.Kart10(siraliKartlarim));
				return;
			case 11:
				base.StartCoroutine(this.Kart11(siraliKartlarim));
				return;
			case 12:
				base.StartCoroutine(this.Kart12(siraliKartlarim));
				return;
			// Zero cards or more than twelve start no coroutine. Such a hand is still sorted, and
			// its Type strings are restored, but no card moves.
			default:
				return;
			}
		}

		/// <summary>
		/// Twelve-card row: x runs from -569 to 586 in steps of 105. The 11 gaps span 1155 units,
		/// with the midpoint at x = 8.5, and the first sorted card lands leftmost.
		/// </summary>
		private IEnumerator Kart12(List<GameObject> siraliKartlarim)
		{
			// This slide's own clock, set before the pause. A slide still running keeps its own, so
			// neither rewinds nor speeds up the other.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// Waits 0.3 seconds of scaled game time before any card moves. Start positions are
			// read after this wait, so any movement made by other code during it becomes the
			// starting point.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			// The row height is taken from KartEsiminMi as it was when the coroutine started.
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// Spacing is 105 for eight to twelve cards, 110 for five to seven, and 120 for two to
			// four. Each count has its own left edge, so the midpoints drift slightly between
			// counts.
			Vector2 targetPos = new Vector2(-569f, targetY);
			Vector2 targetPos2 = new Vector2(-464f, targetY);
			Vector2 targetPos3 = new Vector2(-359f, targetY);
			Vector2 targetPos4 = new Vector2(-254f, targetY);
			Vector2 targetPos5 = new Vector2(-149f, targetY);
			Vector2 targetPos6 = new Vector2(-44f, targetY);
			Vector2 targetPos7 = new Vector2(61f, targetY);
			Vector2 targetPos8 = new Vector2(166f, targetY);
			Vector2 targetPos9 = new Vector2(271f, targetY);
			Vector2 targetPos10 = new Vector2(376f, targetY);
			Vector2 targetPos11 = new Vector2(481f, targetY);
			Vector2 targetPos12 = new Vector2(586f, targetY);
			// Assumes the list still holds at least twelve cards. Each RectTransform is looked up
			// once here instead of on every frame.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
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
			// Start points are captured once, so every frame interpolates along a fixed straight
			// line. Without this, a Lerp from the card's current position would ease out instead
			// of moving linearly.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			Vector2 origin10 = krt10.anchoredPosition;
			Vector2 origin11 = krt11.anchoredPosition;
			Vector2 origin12 = krt12.anchoredPosition;
			// The tween counts frames: with Zaman 0.3 and ArtisMiktari 0.01 the loop runs about 31
			// frames, and t steps by 1/30 from 0 towards 1. It ignores Time.deltaTime, so the
			// slide takes about half a second at 60 fps and longer at lower frame rates.
			while (gecenZaman <= this.Zaman)
			{
				// Uses Lerp with t = gecenZaman / Zaman. At t = 0.5, a card starting at (0, -600)
				// and heading for (-569, -422.3) sits at (-284.5, -511.15). Vector2.Lerp clamps t
				// to the range 0 to 1.
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				krt10.anchoredPosition = Vector2.Lerp(origin10, targetPos10, gecenZaman / this.Zaman);
				krt11.anchoredPosition = Vector2.Lerp(origin11, targetPos11, gecenZaman / this.Zaman);
				krt12.anchoredPosition = Vector2.Lerp(origin12, targetPos12, gecenZaman / this.Zaman);
				// Advances this slide's clock by one fixed step per frame, whatever the real elapsed
				// time.
				gecenZaman += this.ArtisMiktari;
				// yield return null resumes this coroutine on the next frame, after that frame's
				// Update calls.
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Eleven-card row: x runs from -515 to 535 at 105 spacing, 1050 units wide, with the
		/// midpoint at 10, against 8.5 for twelve cards.
		/// </summary>
		private IEnumerator Kart11(List<GameObject> siraliKartlarim)
		{
			// Starting this coroutine leaves the clock of any slide already running alone, because
			// each has its own.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// During this pause the cards stay where they were and can still be moved by other
			// code.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// The sixth card, at index 5, lands at x = 10, the middle slot of the eleven.
			Vector2 targetPos = new Vector2(-515f, targetY);
			Vector2 targetPos2 = new Vector2(-410f, targetY);
			Vector2 targetPos3 = new Vector2(-305f, targetY);
			Vector2 targetPos4 = new Vector2(-200f, targetY);
			Vector2 targetPos5 = new Vector2(-95f, targetY);
			Vector2 targetPos6 = new Vector2(10f, targetY);
			Vector2 targetPos7 = new Vector2(115f, targetY);
			Vector2 targetPos8 = new Vector2(220f, targetY);
			Vector2 targetPos9 = new Vector2(325f, targetY);
			Vector2 targetPos10 = new Vector2(430f, targetY);
			Vector2 targetPos11 = new Vector2(535f, targetY);
			// Throws if the list has fewer than eleven entries. The dispatcher only sends a list
			// whose count is exactly eleven.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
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
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			Vector2 origin10 = krt10.anchoredPosition;
			Vector2 origin11 = krt11.anchoredPosition;
			// The test is <=, so the body also runs with t = 0. The first frame places each card
			// exactly at its captured start before it begins to move.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				krt10.anchoredPosition = Vector2.Lerp(origin10, targetPos10, gecenZaman / this.Zaman);
				krt11.anchoredPosition = Vector2.Lerp(origin11, targetPos11, gecenZaman / this.Zaman);
				// Another coroutine running adds only to its own clock, so t grows at the same
				// rate.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Ten-card row: x runs from -457 to 488 at 105 spacing, 945 units wide, with the midpoint
		/// at 15.5.
		/// </summary>
		private IEnumerator Kart10(List<GameObject> siraliKartlarim)
		{
			// Set before the wait, the clock reads zero for the whole pause.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			yield return new WaitForSeconds(0.3f);
			float targetY;
			// A true flag gives the row at y 391, and false gives the row at y -422.3.
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// The fifth and sixth cards sit at -37 and 68, either side of the midpoint at 15.5.
			Vector2 targetPos = new Vector2(-457f, targetY);
			Vector2 targetPos2 = new Vector2(-352f, targetY);
			Vector2 targetPos3 = new Vector2(-247f, targetY);
			Vector2 targetPos4 = new Vector2(-142f, targetY);
			Vector2 targetPos5 = new Vector2(-37f, targetY);
			Vector2 targetPos6 = new Vector2(68f, targetY);
			Vector2 targetPos7 = new Vector2(173f, targetY);
			Vector2 targetPos8 = new Vector2(278f, targetY);
			Vector2 targetPos9 = new Vector2(383f, targetY);
			Vector2 targetPos10 = new Vector2(488f, targetY);
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
			RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
			RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
			RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
			RectTransform krt9 = siraliKartlarim[8].GetComponent<RectTransform>();
			RectTransform krt10 = siraliKartlarim[9].GetComponent<RectTransform>();
			// Reading anchoredPosition here, after the pause, makes the tween start from wherever
			// the card is at that moment.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			Vector2 origin10 = krt10.anchoredPosition;
			// The loop stops once the clock exceeds Zaman. The final frame's t is the last value
			// that did not pass Zaman, at or just under 1.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				krt10.anchoredPosition = Vector2.Lerp(origin10, targetPos10, gecenZaman / this.Zaman);
				// A constant step per frame makes the motion linear in frames, not in seconds.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Nine-card row: x runs from -400 to 440 at 105 spacing, 840 units wide, with the fifth
		/// card exactly at the midpoint x = 20.
		/// </summary>
		private IEnumerator Kart9(List<GameObject> siraliKartlarim)
		{
			// Same own-clock start. The clock goes 0, 0.01, 0.02 and so on, one step per frame.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// WaitForSeconds uses scaled time, so a Time.timeScale of 0 would hold the cards here
			// indefinitely.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			Vector2 targetPos = new Vector2(-400f, targetY);
			Vector2 targetPos2 = new Vector2(-295f, targetY);
			Vector2 targetPos3 = new Vector2(-190f, targetY);
			Vector2 targetPos4 = new Vector2(-85f, targetY);
			// Middle slot of the nine: the card at index 4.
			Vector2 targetPos5 = new Vector2(20f, targetY);
			Vector2 targetPos6 = new Vector2(125f, targetY);
			Vector2 targetPos7 = new Vector2(230f, targetY);
			Vector2 targetPos8 = new Vector2(335f, targetY);
			Vector2 targetPos9 = new Vector2(440f, targetY);
			// Nine RectTransforms are fetched, matching the count the dispatcher checked.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
			RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
			RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
			RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
			RectTransform krt9 = siraliKartlarim[8].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			// About 31 iterations: at gecenZaman 0.15, t = 0.5, and every card is halfway along
			// its path.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				// Adding 0.01 against Zaman 0.3 gives t steps of 1/30.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Eight-card row: x runs from -351 to 384 at 105 spacing, 735 units wide, with the
		/// midpoint at 16.5 between the fourth and fifth cards.
		/// </summary>
		private IEnumerator Kart8(List<GameObject> siraliKartlarim)
		{
			// The clock is reset on every start, so each sort restarts the slide timing from zero.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// Nothing moves for 0.3 seconds after the sort.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			Vector2 targetPos = new Vector2(-351f, targetY);
			Vector2 targetPos2 = new Vector2(-246f, targetY);
			Vector2 targetPos3 = new Vector2(-141f, targetY);
			// The fourth card lands at x = -36 and the fifth at 69.
			Vector2 targetPos4 = new Vector2(-36f, targetY);
			Vector2 targetPos5 = new Vector2(69f, targetY);
			Vector2 targetPos6 = new Vector2(174f, targetY);
			Vector2 targetPos7 = new Vector2(279f, targetY);
			Vector2 targetPos8 = new Vector2(384f, targetY);
			// Each card's RectTransform is looked up once here instead of on every frame.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
			RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
			RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
			RectTransform krt8 = siraliKartlarim[7].GetComponent<RectTransform>();
			// These are captured starts, not live positions, so the path is a straight segment.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			// Each frame sets all eight positions from the same t, so the cards move in step and
			// arrive together.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				// The frame count depends only on Zaman / ArtisMiktari, not on the number of
				// cards.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Seven-card row: spacing widens to 110, and x runs from -323 to 337, 660 units wide, with
		/// the fourth card at x = 7.
		/// </summary>
		private IEnumerator Kart7(List<GameObject> siraliKartlarim)
		{
			// A clock of this slide alone, so any slide already running is not rewound.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// Both row heights are chosen only after this pause.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// From seven cards down to five, the spacing is 110 instead of 105.
			Vector2 targetPos = new Vector2(-323f, targetY);
			Vector2 targetPos2 = new Vector2(-213f, targetY);
			Vector2 targetPos3 = new Vector2(-103f, targetY);
			// Middle slot of seven: the card at index 3 lands at x = 7.
			Vector2 targetPos4 = new Vector2(7f, targetY);
			Vector2 targetPos5 = new Vector2(117f, targetY);
			Vector2 targetPos6 = new Vector2(227f, targetY);
			Vector2 targetPos7 = new Vector2(337f, targetY);
			// Needs exactly seven entries in the sorted list.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
			RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
			RectTransform krt7 = siraliKartlarim[6].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			// Frame-driven: at 30 fps the slide lasts about a second, and at 60 fps about half
			// that.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				// The step is applied after the positions are set, so the first frame draws with t
				// = 0.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Six-card row: x runs from -269 to 281 at 110 spacing, 550 units wide, with the midpoint
		/// at 6.
		/// </summary>
		private IEnumerator Kart6(List<GameObject> siraliKartlarim)
		{
			// Its own clock, so no other coroutine of this component that is still looping is
			// affected.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// The cards keep their current positions during this pause.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// The third and fourth cards sit at -49 and 61, either side of the midpoint at 6.
			Vector2 targetPos = new Vector2(-269f, targetY);
			Vector2 targetPos2 = new Vector2(-159f, targetY);
			Vector2 targetPos3 = new Vector2(-49f, targetY);
			Vector2 targetPos4 = new Vector2(61f, targetY);
			Vector2 targetPos5 = new Vector2(171f, targetY);
			Vector2 targetPos6 = new Vector2(281f, targetY);
			// Index order here matches the sort order, so the leftmost slot gets the first suit's
			// highest No.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
			RectTransform krt6 = siraliKartlarim[5].GetComponent<RectTransform>();
			// The start snapshot includes any offset the cards had when the pause ended.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			// The positions are recomputed every frame until the clock passes 0.3.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				// Every running coroutine advances this same field.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Five-card row: x runs from -215 to 225 at 110 spacing, 440 units wide, with the middle
		/// card at x = 5.
		/// </summary>
		private IEnumerator Kart5(List<GameObject> siraliKartlarim)
		{
			// Same own-clock start as the other layouts.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// Waits in scaled time before reading positions.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// Five cards still use the 110 spacing. The switch to 120 happens at four.
			Vector2 targetPos = new Vector2(-215f, targetY);
			Vector2 targetPos2 = new Vector2(-105f, targetY);
			// The card at index 2 is the centre card, at x = 5.
			Vector2 targetPos3 = new Vector2(5f, targetY);
			Vector2 targetPos4 = new Vector2(115f, targetY);
			Vector2 targetPos5 = new Vector2(225f, targetY);
			// Five lookups, one per slot.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			RectTransform krt5 = siraliKartlarim[4].GetComponent<RectTransform>();
			// Each origin pairs with the same-numbered target.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			// At gecenZaman 0.1, t = 1/3, and a card from (0, 0) heading for (-215, -422.3) sits
			// near (-71.7, -140.8).
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				// Adds one 0.01 step to the clock for this frame.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Four-card row: spacing widens to 120, and x runs from -188 to 172, 360 units wide, with
		/// the midpoint at -8.
		/// </summary>
		private IEnumerator Kart4(List<GameObject> siraliKartlarim)
		{
			// The reset here also restarts timing for any unfinished slide.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// Positions stay put for this 0.3 second pause.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// From four cards down to two, the spacing is 120.
			Vector2 targetPos = new Vector2(-188f, targetY);
			Vector2 targetPos2 = new Vector2(-68f, targetY);
			Vector2 targetPos3 = new Vector2(52f, targetY);
			Vector2 targetPos4 = new Vector2(172f, targetY);
			// Index 0 takes the leftmost slot at -188.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			RectTransform krt4 = siraliKartlarim[3].GetComponent<RectTransform>();
			// Captured after the pause, not at dispatch.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			// This loop runs for the same number of frames as the twelve-card layout, whatever the
			// hand size.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				// The clock advances once per pass of the loop.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Three-card row: x is -129, -9 and 111 at 120 spacing, with the middle card at x = -9.
		/// </summary>
		private IEnumerator Kart3(List<GameObject> siraliKartlarim)
		{
			// Shared clock reset.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// The row height is read after this wait, so a later flag change still counts.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// The left card is 120 units left of the centre slot.
			Vector2 targetPos = new Vector2(-129f, targetY);
			// The centre slot at -9 is the same x the single-card layout uses.
			Vector2 targetPos2 = new Vector2(-9f, targetY);
			Vector2 targetPos3 = new Vector2(111f, targetY);
			// Needs three entries in the list.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			RectTransform krt3 = siraliKartlarim[2].GetComponent<RectTransform>();
			// Fixed start points for a linear path.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			// About 31 frames with the default settings.
			while (gecenZaman <= this.Zaman)
			{
				// Vector2.Lerp places the card at origin + (target - origin) * t.
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				// A constant step per frame.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Two-card row: x = -70 and 50, 120 apart, with the midpoint at -10.
		/// </summary>
		private IEnumerator Kart2(List<GameObject> siraliKartlarim)
		{
			// Starting this coroutine starts a clock of its own.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// Nothing moves during this pause.
			yield return new WaitForSeconds(0.3f);
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// The higher card in the sort order goes on the left.
			Vector2 targetPos = new Vector2(-70f, targetY);
			Vector2 targetPos2 = new Vector2(50f, targetY);
			// Expects exactly two cards.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			RectTransform krt2 = siraliKartlarim[1].GetComponent<RectTransform>();
			// Start positions as they are once the pause ends.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			// The loop continues while the clock is at most Zaman.
			while (gecenZaman <= this.Zaman)
			{
				// The same t drives both cards, so they arrive on the same frame.
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				// Steps this slide's clock.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Single card: it slides to x = -9 on the chosen row.
		/// </summary>
		private IEnumerator Kart1(List<GameObject> siraliKartlarim)
		{
			// Even a one-card slide counts on a clock of its own.
			float gecenZaman = 0f;
			bool kartEsiminMi = this.KartEsiminMi;
			// The same 0.3 second pause as the larger layouts.
			yield return new WaitForSeconds(0.3f);
			// The row height again comes from KartEsiminMi as it was at the start, not from a
			// parameter.
			float targetY;
			if (kartEsiminMi)
			{
				targetY = 391f;
			}
			else
			{
				targetY = -422.3f;
			}
			// Centred on the same x as the middle of the three-card row.
			Vector2 targetPos = new Vector2(-9f, targetY);
			// Needs one entry. An empty list never reaches here, because the dispatcher ignores a
			// count of zero.
			RectTransform krt = siraliKartlarim[0].GetComponent<RectTransform>();
			// The card's position when the pause ends becomes the start of the path.
			Vector2 origin = krt.anchoredPosition;
			// About 31 frames with Zaman 0.3 and ArtisMiktari 0.01.
			while (gecenZaman <= this.Zaman)
			{
				// At t = 1 this puts the card exactly on the target, and Lerp never overshoots
				// because it clamps t.
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				// One step per frame, regardless of elapsed time.
				gecenZaman += this.ArtisMiktari;
				// Resumes on the next frame.
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Entry point for the column layout. It sorts Main.AcaninKartlari with the same key swap
		/// as SiraliKartlarimiAl and passes yer straight through to the coroutine. It neither reads
		/// nor writes KartEsiminMi, so yer alone decides which side the columns go on.
		/// </summary>
		public void AcaninSiraliKartlariniAl(byte yer)
		{
			// Fetched anew on every call, so a change to the list in Main between calls is picked
			// up.
			this.AcaninKartlari = base.GetComponent<Main>().AcaninKartlari;
			// Renames each suit word to its letter key in place, on the shared Card components, so
			// that the sort below groups the suits as maca, kupa, sinek, karo.
			for (int i = 0; i < this.AcaninKartlari.Count; i++)
			{
				GameObject kart = this.AcaninKartlari[i];
				// Independent ifs again. A renamed card cannot match a later test, because no key
				// equals a suit word.
				if (kart.GetComponent<Card>().Type == "maca")
				{
					kart.GetComponent<Card>().Type = "a";
				}
				if (kart.GetComponent<Card>().Type == "karo")
				{
					kart.GetComponent<Card>().Type = "d";
				}
				if (kart.GetComponent<Card>().Type == "kupa")
				{
					kart.GetComponent<Card>().Type = "b";
				}
				if (kart.GetComponent<Card>().Type == "sinek")
				{
					kart.GetComponent<Card>().Type = "c";
				}
			}
			// Key ascending, then No descending. The result is a new list, and AcaninKartlari
			// itself keeps its order.
			List<GameObject> acaninSiraliKartlari = (from a in this.AcaninKartlari
			orderby a.GetComponent<Card>().Type, a.GetComponent<Card>().No descending
			select a).ToList<GameObject>();
			// Puts back the suit words before the method returns, so no frame ever sees the letter
			// keys.
			for (int j = 0; j < acaninSiraliKartlari.Count; j++)
			{
				GameObject kart = acaninSiraliKartlari[j];
				// Walks the sorted list, which holds the same Card components that were renamed
				// above.
				if (kart.GetComponent<Card>().Type == "a")
				{
					kart.GetComponent<Card>().Type = "maca";
				}
				if (kart.GetComponent<Card>().Type == "d")
				{
					kart.GetComponent<Card>().Type = "karo";
				}
				if (kart.GetComponent<Card>().Type == "b")
				{
					kart.GetComponent<Card>().Type = "kupa";
				}
				if (kart.GetComponent<Card>().Type == "c")
				{
					kart.GetComponent<Card>().Type = "sinek";
				}
			}
			// yer reaches the coroutine unchanged. Only 0 and 1 have layouts.
			this.AcaninKacKartiKaldiHesapla(acaninSiraliKartlari, yer);
		}

		/// <summary>
		/// Same count dispatch as for the row layout. Each AKart coroutine indexes positions 0 to
		/// count-1 of the sorted list.
		/// </summary>
		private void AcaninKacKartiKaldiHesapla(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// A count outside 1 to 12 falls through to default.
			switch (acaninSiraliKartlari.Count)
			{
			case 1:
				base.StartCoroutine(this.AKart1(acaninSiraliKartlari, yer));
				return;
			case 2:
				base.StartCoroutine(this.AKart2(acaninSiraliKartlari, yer));
				return;
			case 3:
				base.StartCoroutine(this.AKart3(acaninSiraliKartlari, yer));
				return;
			case 4:
				base.StartCoroutine(this.AKart4(acaninSiraliKartlari, yer));
				return;
			case 5:
				base.StartCoroutine(this.AKart5(acaninSiraliKartlari, yer));
				return;
			case 6:
				base.StartCoroutine(this.AKart6(acaninSiraliKartlari, yer));
				return;
			case 7:
				base.StartCoroutine(this.AKart7(acaninSiraliKartlari, yer));
				return;
			case 8:
				base.StartCoroutine(this.AKart8(acaninSiraliKartlari, yer));
				return;
			case 9:
				base.StartCoroutine(this.AKart9(acaninSiraliKartlari, yer));
				return;
			case 10:
				base.StartCoroutine(this.AKart10(acaninSiraliKartlari, yer));
				return;
			case 11:
				base.StartCoroutine(this.AKart11(acaninSiraliKartlari, yer));
				return;
			case 12:
				base.StartCoroutine(this.AKart12(acaninSiraliKartlari, yer));
				return;
			// An empty hand, or one of more than twelve cards, is sorted but never moved.
			default:
				return;
			}
		}

		/// <summary>
		/// Twelve cards in two columns. The first seven fill an outer column at 97-unit spacing,
		/// and the other five fill an inner column 116 units nearer the centre, starting 117 units
		/// lower than the outer column's top.
		/// </summary>
		private IEnumerator AKart12(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// Its own clock, so starting a column slide does not rewind a row slide that is still
			// running, nor the reverse.
			float gecenZaman = 0f;
			// Cards hold their positions for 0.3 seconds of scaled time.
			yield return new WaitForSeconds(0.3f);
			// Every target defaults to (0, 0). When yer is neither 0 nor 1, no branch below runs,
			// and every card slides to its anchor point.
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			Vector2 targetPos7 = new Vector2(0f, 0f);
			Vector2 targetPos8 = new Vector2(0f, 0f);
			Vector2 targetPos9 = new Vector2(0f, 0f);
			Vector2 targetPos10 = new Vector2(0f, 0f);
			Vector2 targetPos11 = new Vector2(0f, 0f);
			Vector2 targetPos12 = new Vector2(0f, 0f);
			// yer 0: the columns go on the right, filled top to bottom.
			if (yer == 0)
			{
				// The outer column at x = 535 runs from y 417 down to -165, six gaps of 97.
				targetPos = new Vector2(535f, 417f);
				targetPos2 = new Vector2(535f, 320f);
				targetPos3 = new Vector2(535f, 223f);
				targetPos4 = new Vector2(535f, 126f);
				targetPos5 = new Vector2(535f, 29f);
				targetPos6 = new Vector2(535f, -68f);
				targetPos7 = new Vector2(535f, -165f);
				// The inner column at x = 419 runs from 300 to -88, with gaps of 97, 97, 95 and
				// 99.
				targetPos8 = new Vector2(419f, 300f);
				targetPos9 = new Vector2(419f, 203f);
				targetPos10 = new Vector2(419f, 106f);
				targetPos11 = new Vector2(419f, 11f);
				targetPos12 = new Vector2(419f, -88f);
			}
			else if (yer == 1)
			{
				// yer 1 mirrors the layout to the left, at x -557 and -441, and reverses the
				// direction. The first sorted card sits at the bottom, y -165, and the column
				// climbs to 417.
				targetPos = new Vector2(-557f, -165f);
				targetPos2 = new Vector2(-557f, -68f);
				targetPos3 = new Vector2(-557f, 29f);
				targetPos4 = new Vector2(-557f, 126f);
				targetPos5 = new Vector2(-557f, 223f);
				targetPos6 = new Vector2(-557f, 320f);
				targetPos7 = new Vector2(-557f, 417f);
				// The inner left column runs upward from -88 to 300, the same heights as on the
				// right in reverse order.
				targetPos8 = new Vector2(-441f, -88f);
				targetPos9 = new Vector2(-441f, 11f);
				targetPos10 = new Vector2(-441f, 106f);
				targetPos11 = new Vector2(-441f, 203f);
				targetPos12 = new Vector2(-441f, 300f);
			}
			// Needs all twelve cards. The dispatcher only sends a list of exactly twelve.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			RectTransform krt7 = acaninSiraliKartlari[6].GetComponent<RectTransform>();
			RectTransform krt8 = acaninSiraliKartlari[7].GetComponent<RectTransform>();
			RectTransform krt9 = acaninSiraliKartlari[8].GetComponent<RectTransform>();
			RectTransform krt10 = acaninSiraliKartlari[9].GetComponent<RectTransform>();
			RectTransform krt11 = acaninSiraliKartlari[10].GetComponent<RectTransform>();
			RectTransform krt12 = acaninSiraliKartlari[11].GetComponent<RectTransform>();
			// Start points are read after the pause and fixed for the whole slide.
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			Vector2 origin10 = krt10.anchoredPosition;
			Vector2 origin11 = krt11.anchoredPosition;
			Vector2 origin12 = krt12.anchoredPosition;
			// The same frame-counted loop as the row layouts: about 31 frames at the default
			// settings.
			while (gecenZaman <= this.Zaman)
			{
				// At t = 1/3, a card starting at (0, 0) bound for (535, 417) sits near (178.3,
				// 139).
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				krt10.anchoredPosition = Vector2.Lerp(origin10, targetPos10, gecenZaman / this.Zaman);
				krt11.anchoredPosition = Vector2.Lerp(origin11, targetPos11, gecenZaman / this.Zaman);
				krt12.anchoredPosition = Vector2.Lerp(origin12, targetPos12, gecenZaman / this.Zaman);
				// Each frame adds 0.01, whatever other coroutines are running.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Eleven cards: a full outer column of seven and an inner column of four.
		/// </summary>
		private IEnumerator AKart11(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// Shared-clock reset, as in every AKart coroutine.
			float gecenZaman = 0f;
			// The pause runs before any target is chosen.
			yield return new WaitForSeconds(0.3f);
			// The (0, 0) defaults remain the targets for any yer other than 0 and 1.
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			Vector2 targetPos7 = new Vector2(0f, 0f);
			Vector2 targetPos8 = new Vector2(0f, 0f);
			Vector2 targetPos9 = new Vector2(0f, 0f);
			Vector2 targetPos10 = new Vector2(0f, 0f);
			Vector2 targetPos11 = new Vector2(0f, 0f);
			// Right side for yer 0, with y falling from the top of each column.
			if (yer == 0)
			{
				targetPos = new Vector2(535f, 417f);
				targetPos2 = new Vector2(535f, 320f);
				targetPos3 = new Vector2(535f, 223f);
				targetPos4 = new Vector2(535f, 126f);
				targetPos5 = new Vector2(535f, 29f);
				targetPos6 = new Vector2(535f, -68f);
				targetPos7 = new Vector2(535f, -165f);
				// With four inner cards, the inner column runs from 250 to -39, gaps of 97, 97 and
				// 95, centred near 105.5.
				targetPos8 = new Vector2(419f, 250f);
				targetPos9 = new Vector2(419f, 153f);
				targetPos10 = new Vector2(419f, 56f);
				targetPos11 = new Vector2(419f, -39f);
			}
			else if (yer == 1)
			{
				// The left outer column starts at the bottom, y -165, and rises by 97 per card.
				targetPos = new Vector2(-557f, -165f);
				targetPos2 = new Vector2(-557f, -68f);
				targetPos3 = new Vector2(-557f, 29f);
				targetPos4 = new Vector2(-557f, 126f);
				targetPos5 = new Vector2(-557f, 223f);
				targetPos6 = new Vector2(-557f, 320f);
				targetPos7 = new Vector2(-557f, 417f);
				// The inner left column reverses the right one: -39 up to 250.
				targetPos8 = new Vector2(-441f, -39f);
				targetPos9 = new Vector2(-441f, 56f);
				targetPos10 = new Vector2(-441f, 153f);
				targetPos11 = new Vector2(-441f, 250f);
			}
			// Eleven lookups. The list must not have shrunk since the dispatch.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			RectTransform krt7 = acaninSiraliKartlari[6].GetComponent<RectTransform>();
			RectTransform krt8 = acaninSiraliKartlari[7].GetComponent<RectTransform>();
			RectTransform krt9 = acaninSiraliKartlari[8].GetComponent<RectTransform>();
			RectTransform krt10 = acaninSiraliKartlari[9].GetComponent<RectTransform>();
			RectTransform krt11 = acaninSiraliKartlari[10].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			Vector2 origin10 = krt10.anchoredPosition;
			Vector2 origin11 = krt11.anchoredPosition;
			// Moves all eleven cards by the same t each frame.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				krt10.anchoredPosition = Vector2.Lerp(origin10, targetPos10, gecenZaman / this.Zaman);
				krt11.anchoredPosition = Vector2.Lerp(origin11, targetPos11, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Ten cards: seven in the outer column and three in the inner column.
		/// </summary>
		private IEnumerator AKart10(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// Starts this slide's own clock.
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			Vector2 targetPos7 = new Vector2(0f, 0f);
			Vector2 targetPos8 = new Vector2(0f, 0f);
			Vector2 targetPos9 = new Vector2(0f, 0f);
			Vector2 targetPos10 = new Vector2(0f, 0f);
			// yer 0 puts both columns on the right.
			if (yer == 0)
			{
				targetPos = new Vector2(535f, 417f);
				targetPos2 = new Vector2(535f, 320f);
				targetPos3 = new Vector2(535f, 223f);
				targetPos4 = new Vector2(535f, 126f);
				targetPos5 = new Vector2(535f, 29f);
				targetPos6 = new Vector2(535f, -68f);
				targetPos7 = new Vector2(535f, -165f);
				// The inner column of three sits at y 190, 93 and -4, 97 apart, centred at 93.
				targetPos8 = new Vector2(419f, 190f);
				targetPos9 = new Vector2(419f, 93f);
				targetPos10 = new Vector2(419f, -4f);
			}
			else if (yer == 1)
			{
				// yer 1: the outer left column climbs from -165 to 417.
				targetPos = new Vector2(-557f, -165f);
				targetPos2 = new Vector2(-557f, -68f);
				targetPos3 = new Vector2(-557f, 29f);
				targetPos4 = new Vector2(-557f, 126f);
				targetPos5 = new Vector2(-557f, 223f);
				targetPos6 = new Vector2(-557f, 320f);
				targetPos7 = new Vector2(-557f, 417f);
				// The inner left column climbs from -4 to 190.
				targetPos8 = new Vector2(-441f, -4f);
				targetPos9 = new Vector2(-441f, 93f);
				targetPos10 = new Vector2(-441f, 190f);
			}
			// Index 7 onward goes to the inner column.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			RectTransform krt7 = acaninSiraliKartlari[6].GetComponent<RectTransform>();
			RectTransform krt8 = acaninSiraliKartlari[7].GetComponent<RectTransform>();
			RectTransform krt9 = acaninSiraliKartlari[8].GetComponent<RectTransform>();
			RectTransform krt10 = acaninSiraliKartlari[9].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			Vector2 origin10 = krt10.anchoredPosition;
			// Runs until its clock passes Zaman.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				krt10.anchoredPosition = Vector2.Lerp(origin10, targetPos10, gecenZaman / this.Zaman);
				// A fixed increment per frame.
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Nine cards: seven in the outer column and two in the inner column.
		/// </summary>
		private IEnumerator AKart9(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// The same clock reset as the others.
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			Vector2 targetPos7 = new Vector2(0f, 0f);
			Vector2 targetPos8 = new Vector2(0f, 0f);
			Vector2 targetPos9 = new Vector2(0f, 0f);
			// Columns on the right when yer is 0.
			if (yer == 0)
			{
				targetPos = new Vector2(535f, 417f);
				targetPos2 = new Vector2(535f, 320f);
				targetPos3 = new Vector2(535f, 223f);
				targetPos4 = new Vector2(535f, 126f);
				targetPos5 = new Vector2(535f, 29f);
				targetPos6 = new Vector2(535f, -68f);
				targetPos7 = new Vector2(535f, -165f);
				// The two inner cards sit at y 116 and 19, centred at 67.5, below the outer
				// column's centre of 126.
				targetPos8 = new Vector2(419f, 116f);
				targetPos9 = new Vector2(419f, 19f);
			}
			else if (yer == 1)
			{
				// The mirrored outer column on the left, bottom to top.
				targetPos = new Vector2(-557f, -165f);
				targetPos2 = new Vector2(-557f, -68f);
				targetPos3 = new Vector2(-557f, 29f);
				targetPos4 = new Vector2(-557f, 126f);
				targetPos5 = new Vector2(-557f, 223f);
				targetPos6 = new Vector2(-557f, 320f);
				targetPos7 = new Vector2(-557f, 417f);
				// Inner left cards at 19 then 116, reversed from the right side.
				targetPos8 = new Vector2(-441f, 19f);
				targetPos9 = new Vector2(-441f, 116f);
			}
			// Exactly nine cards are expected.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			RectTransform krt7 = acaninSiraliKartlari[6].GetComponent<RectTransform>();
			RectTransform krt8 = acaninSiraliKartlari[7].GetComponent<RectTransform>();
			RectTransform krt9 = acaninSiraliKartlari[8].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			Vector2 origin9 = krt9.anchoredPosition;
			// About 31 frames at the default Zaman and ArtisMiktari.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				krt9.anchoredPosition = Vector2.Lerp(origin9, targetPos9, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Eight cards: a full outer column of seven plus a single inner card.
		/// </summary>
		private IEnumerator AKart8(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// The clock is reset before the wait.
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			Vector2 targetPos7 = new Vector2(0f, 0f);
			Vector2 targetPos8 = new Vector2(0f, 0f);
			// Right-side layout when yer is 0.
			if (yer == 0)
			{
				targetPos = new Vector2(535f, 417f);
				targetPos2 = new Vector2(535f, 320f);
				targetPos3 = new Vector2(535f, 223f);
				targetPos4 = new Vector2(535f, 126f);
				targetPos5 = new Vector2(535f, 29f);
				targetPos6 = new Vector2(535f, -68f);
				targetPos7 = new Vector2(535f, -165f);
				// The lone eighth card goes to the inner column at y 50.
				targetPos8 = new Vector2(419f, 50f);
			}
			else if (yer == 1)
			{
				// yer 1 mirrors the outer column to x -557, running upward.
				targetPos = new Vector2(-557f, -165f);
				targetPos2 = new Vector2(-557f, -68f);
				targetPos3 = new Vector2(-557f, 29f);
				targetPos4 = new Vector2(-557f, 126f);
				targetPos5 = new Vector2(-557f, 223f);
				targetPos6 = new Vector2(-557f, 320f);
				targetPos7 = new Vector2(-557f, 417f);
				// The eighth card on the left sits at (-441, 50), the same height as on the right.
				targetPos8 = new Vector2(-441f, 50f);
			}
			// Index 7 is the inner card.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			RectTransform krt7 = acaninSiraliKartlari[6].GetComponent<RectTransform>();
			RectTransform krt8 = acaninSiraliKartlari[7].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			Vector2 origin8 = krt8.anchoredPosition;
			// All eight cards share one t per frame.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				krt8.anchoredPosition = Vector2.Lerp(origin8, targetPos8, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Seven cards fill exactly one column, with no inner column.
		/// </summary>
		private IEnumerator AKart7(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			// Shared-clock reset.
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			Vector2 targetPos7 = new Vector2(0f, 0f);
			// yer 0 uses the right column only.
			if (yer == 0)
			{
				// From y 417 down to -165: six gaps of 97, totalling 582.
				targetPos = new Vector2(535f, 417f);
				targetPos2 = new Vector2(535f, 320f);
				targetPos3 = new Vector2(535f, 223f);
				targetPos4 = new Vector2(535f, 126f);
				targetPos5 = new Vector2(535f, 29f);
				targetPos6 = new Vector2(535f, -68f);
				targetPos7 = new Vector2(535f, -165f);
			}
			else if (yer == 1)
			{
				// yer 1 uses the left column only, from y -165 up to 417.
				targetPos = new Vector2(-557f, -165f);
				targetPos2 = new Vector2(-557f, -68f);
				targetPos3 = new Vector2(-557f, 29f);
				targetPos4 = new Vector2(-557f, 126f);
				targetPos5 = new Vector2(-557f, 223f);
				targetPos6 = new Vector2(-557f, 320f);
				targetPos7 = new Vector2(-557f, 417f);
			}
			// Seven lookups, one per slot.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			RectTransform krt7 = acaninSiraliKartlari[6].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			Vector2 origin7 = krt7.anchoredPosition;
			// The same frame-counted tween.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				krt7.anchoredPosition = Vector2.Lerp(origin7, targetPos7, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Six cards in one column, centred at y 126 like the seven-card column.
		/// </summary>
		private IEnumerator AKart6(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			Vector2 targetPos6 = new Vector2(0f, 0f);
			// On the right, from top to bottom, for yer 0.
			if (yer == 0)
			{
				// Starts at 367, 50 below the seven-card top, and runs down to -115 with gaps of
				// 97 and a last gap of 94.
				targetPos = new Vector2(535f, 367f);
				targetPos2 = new Vector2(535f, 270f);
				targetPos3 = new Vector2(535f, 173f);
				targetPos4 = new Vector2(535f, 76f);
				targetPos5 = new Vector2(535f, -21f);
				// The bottom slot is -115, not -118, so the last gap is 94.
				targetPos6 = new Vector2(535f, -115f);
			}
			else if (yer == 1)
			{
				// The left side, running upward from -115 to 367.
				targetPos = new Vector2(-557f, -115f);
				targetPos2 = new Vector2(-557f, -21f);
				targetPos3 = new Vector2(-557f, 76f);
				targetPos4 = new Vector2(-557f, 173f);
				targetPos5 = new Vector2(-557f, 270f);
				targetPos6 = new Vector2(-557f, 367f);
			}
			// Needs six entries.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			RectTransform krt6 = acaninSiraliKartlari[5].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			Vector2 origin6 = krt6.anchoredPosition;
			// About 31 frames, the same as every layout.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				krt6.anchoredPosition = Vector2.Lerp(origin6, targetPos6, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Five cards in one column, spaced 105 apart and centred at y 126.
		/// </summary>
		private IEnumerator AKart5(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			Vector2 targetPos5 = new Vector2(0f, 0f);
			// yer 0 means the right side, top to bottom.
			if (yer == 0)
			{
				// From 337 down to -85, with gaps of 105 and a last gap of 107.
				targetPos = new Vector2(535f, 337f);
				targetPos2 = new Vector2(535f, 232f);
				targetPos3 = new Vector2(535f, 127f);
				targetPos4 = new Vector2(535f, 22f);
				// The bottom slot at -85 makes the column 422 tall.
				targetPos5 = new Vector2(535f, -85f);
			}
			else if (yer == 1)
			{
				// yer 1 gives the same heights on the left in rising order.
				targetPos = new Vector2(-557f, -85f);
				targetPos2 = new Vector2(-557f, 22f);
				targetPos3 = new Vector2(-557f, 127f);
				targetPos4 = new Vector2(-557f, 232f);
				targetPos5 = new Vector2(-557f, 337f);
			}
			// Five cards are expected.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			RectTransform krt5 = acaninSiraliKartlari[4].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			Vector2 origin5 = krt5.anchoredPosition;
			// A linear slide from the captured start to the target.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				krt5.anchoredPosition = Vector2.Lerp(origin5, targetPos5, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Four cards in one column, 117 apart, centred at y 124.5.
		/// </summary>
		private IEnumerator AKart4(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			Vector2 targetPos4 = new Vector2(0f, 0f);
			// Right side when yer is 0.
			if (yer == 0)
			{
				// From 300 down to -51 in equal steps of 117.
				targetPos = new Vector2(535f, 300f);
				targetPos2 = new Vector2(535f, 183f);
				targetPos3 = new Vector2(535f, 66f);
				targetPos4 = new Vector2(535f, -51f);
			}
			else if (yer == 1)
			{
				// Left side, rising from -51 to 300.
				targetPos = new Vector2(-557f, -51f);
				targetPos2 = new Vector2(-557f, 66f);
				targetPos3 = new Vector2(-557f, 183f);
				targetPos4 = new Vector2(-557f, 300f);
			}
			// Exactly four lookups.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			RectTransform krt4 = acaninSiraliKartlari[3].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			Vector2 origin4 = krt4.anchoredPosition;
			// About 31 frames at the default settings.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				krt4.anchoredPosition = Vector2.Lerp(origin4, targetPos4, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Three cards in one column, centred at y 60, 105 apart.
		/// </summary>
		private IEnumerator AKart3(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			Vector2 targetPos3 = new Vector2(0f, 0f);
			// Right side, top to bottom, when yer is 0.
			if (yer == 0)
			{
				// y 165, 60 and -45, with the middle card at 60, the single-card height.
				targetPos = new Vector2(535f, 165f);
				targetPos2 = new Vector2(535f, 60f);
				targetPos3 = new Vector2(535f, -45f);
			}
			else if (yer == 1)
			{
				// On the left, the first card sits lowest, at -45.
				targetPos = new Vector2(-557f, -45f);
				targetPos2 = new Vector2(-557f, 60f);
				targetPos3 = new Vector2(-557f, 165f);
			}
			// Needs three entries.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			RectTransform krt3 = acaninSiraliKartlari[2].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			Vector2 origin3 = krt3.anchoredPosition;
			// The own-clock loop.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				krt3.anchoredPosition = Vector2.Lerp(origin3, targetPos3, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// Two cards in one column, 150 apart, centred at y 60.
		/// </summary>
		private IEnumerator AKart2(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			Vector2 targetPos = new Vector2(0f, 0f);
			Vector2 targetPos2 = new Vector2(0f, 0f);
			// On the right when yer is 0.
			if (yer == 0)
			{
				// y 135 and -15, the widest vertical spacing of any column layout.
				targetPos = new Vector2(535f, 135f);
				targetPos2 = new Vector2(535f, -15f);
			}
			else if (yer == 1)
			{
				// On the left in rising order: -15 then 135.
				targetPos = new Vector2(-557f, -15f);
				targetPos2 = new Vector2(-557f, 135f);
			}
			// Exactly two cards are expected.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			RectTransform krt2 = acaninSiraliKartlari[1].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			Vector2 origin2 = krt2.anchoredPosition;
			// About 31 frames.
			while (gecenZaman <= this.Zaman)
			{
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				krt2.anchoredPosition = Vector2.Lerp(origin2, targetPos2, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// A single card goes to the centre height of its column side.
		/// </summary>
		private IEnumerator AKart1(List<GameObject> acaninSiraliKartlari, byte yer)
		{
			float gecenZaman = 0f;
			yield return new WaitForSeconds(0.3f);
			// Stays at (0, 0) if yer matches neither branch.
			Vector2 targetPos = new Vector2(0f, 0f);
			// yer 0 places the card on the right.
			if (yer == 0)
			{
				// The right column x at y 60, the shared centre of the one- to three-card columns.
				targetPos = new Vector2(535f, 60f);
			}
			else if (yer == 1)
			{
				// The left column x at the same height.
				targetPos = new Vector2(-557f, 60f);
			}
			// The list must hold one card.
			RectTransform krt = acaninSiraliKartlari[0].GetComponent<RectTransform>();
			Vector2 origin = krt.anchoredPosition;
			// Frame-counted like every other layout.
			while (gecenZaman <= this.Zaman)
			{
				// At t = 0.5 a card from (0, 0) is at (267.5, 30) for yer 0.
				krt.anchoredPosition = Vector2.Lerp(origin, targetPos, gecenZaman / this.Zaman);
				gecenZaman += this.ArtisMiktari;
				yield return null;
			}
			yield break;
		}

		/// <summary>
		/// The list last fetched from Main by SiraliKartlarimiAl. It is only read during that call,
		/// because the coroutine receives the sorted list instead.
		/// </summary>
		protected List<GameObject> Kartlar;

		/// <summary>
		/// The list last fetched by AcaninSiraliKartlariniAl, read only during that call.
		/// </summary>
		protected List<GameObject> AcaninKartlari;

		/// <summary>
		/// Tween length in clock units, not seconds. It divides a slide's clock to give the Lerp factor,
		/// so it must stay above zero. Being protected without SerializeField, Unity does not
		/// serialize it, and the initializer value is the one used.
		/// </summary>
		protected float Zaman = 0.3f;

		/// <summary>
		/// The clock step per frame. With Zaman 0.3, a step of 0.01 gives about 31 frames and 0.02
		/// about 16. It is not serialized by Unity either.
		/// </summary>
		protected float ArtisMiktari = 0.01f;

		/// <summary>
		/// Set by SiraliKartlarimiAl and read by the Kart coroutines as they start: true selects
		/// the row at y 391, false the row at y -422.3.
		/// </summary>
		protected bool KartEsiminMi;

		/// <summary>
		/// Not read: each coroutine counts its slide on a local gecenZaman, set to 0 as it starts,
		/// to which its loop adds ArtisMiktari every frame.
		/// </summary>
		protected float GecenZaman;
	}
}
