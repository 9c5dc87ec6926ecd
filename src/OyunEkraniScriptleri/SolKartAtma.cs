/*
 * Slides a card to the left and turns it each time its object is enabled, playing the throw sound
 * as the move starts.
 */
using System.Collections;
using UnityEngine;

namespace OyunEkraniScriptleri
{
    public class SolKartAtma : MonoBehaviour
    {
        public GameObject KartAtmaSesi;
        protected RectTransform ThisRect;

        void Awake()
        {
            ThisRect = GetComponent<RectTransform>();
        }

        void OnEnable()
        {
            StartCoroutine(KartiAt(10));
        }

        IEnumerator KartiAt(float zaman)
        {
            KartAtmaSesi.GetComponent<AudioSource>().Play();

            // Each frame's step shrinks by 10%, so progress runs 0.1, 1.1, 2.0 and so on, passing
            // 10 after 44 frames with a last applied fraction of about 0.999. The steps add up
            // toward 10.1, so zaman must stay below that or the loop never ends.
            float gecenZaman = 0.1f;
            float artisMiktari = 1f;
            Vector2 originalPosition = ThisRect.anchoredPosition;
            Vector2 targetPosition = new Vector2(-80, 0);
            Quaternion originalRotation = transform.rotation;
            // -285 degrees about z is the same orientation as 75 degrees.
            Quaternion targetRotation = Quaternion.Euler(new Vector3(0, 0, -285));

            while (gecenZaman <= zaman)
            {
                ThisRect.anchoredPosition = Vector2.Lerp(originalPosition, targetPosition, gecenZaman / zaman);
                transform.rotation = Quaternion.Lerp(originalRotation, targetRotation, gecenZaman / zaman);

                gecenZaman += artisMiktari;
                artisMiktari *= 0.9f;
                yield return null;

            }
        }

    }
}
