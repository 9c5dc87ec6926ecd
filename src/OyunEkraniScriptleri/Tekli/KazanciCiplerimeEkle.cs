/*
 * After a one-second wait on each enable, counts the chip figure in child 6 from IlkCipim to
 * SonCipim, with the end value floored at zero. The figure is tinted green for a gain and red for
 * a loss, then turns white again, and child 2 is shown. When the two values are equal, child 2 is
 * shown at once with no count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

namespace OyunEkraniScriptleri.Tekli
{

	public class KazanciCiplerimeEkle : MonoBehaviour
	{
        /// <summary>
        /// The coroutine reads both values only after its one-second wait, not at enable time.
        /// </summary>
        public int IlkCipim;
        public int SonCipim;

		void OnEnable()
		{
			StartCoroutine(CipleriSay());
		}
		IEnumerator CipleriSay()
		{
			yield return new WaitForSeconds(1.0f);
			float gecenZaman = 0.0f;
			float artisMiktari = 0.01f;
			float zaman = 0.6f;
            int orjinal = IlkCipim;
            int hedef;

            // A negative result is shown as 0.
            if (SonCipim < 0) {hedef = 0;}
            else hedef = SonCipim;
           


            // This compares the raw SonCipim, so a negative SonCipim that differs from IlkCipim
            // still counts down to 0.
            if (IlkCipim == SonCipim) //para artmadıysa veya azalmadıysa
            {
                transform.GetChild(2).gameObject.SetActive(true);
                yield break;
            }

            Color32 artisRengi;
            if(hedef > orjinal) //Para arttı
            artisRengi = new Color32(0, 255, 0, 255);
            else //Para azaldı
            artisRengi = new Color32(255, 0, 0, 255);

            transform.GetChild(6).GetComponent<Text>().color = artisRengi;

            // A 0.01 step over 0.6 runs about 61 frames. The extra step lets the final frame reach
            // t of 1, and Mathf.Lerp clamps t, so the last text equals hedef.
            while ( gecenZaman <= zaman + artisMiktari)
            {
                int rakam = (int)Mathf.Lerp(orjinal, hedef, gecenZaman / zaman);
                // N0 shows a whole number with the is-IS culture's grouping separators.
                transform.GetChild(6).GetComponent<Text>().text = rakam.ToString("N0", new CultureInfo("is-IS"));
                gecenZaman += artisMiktari;
                yield return null;

            }
            transform.GetChild(6).GetComponent<Text>().color = new Color32(255, 255, 255, 255);
			transform.GetChild(2).gameObject.SetActive(true);
		}
	}

}
