/*
 * Starts the clock sound, and later stops it and plays a single ding in its place; both objects
 * need an AudioSource.
 */
using UnityEngine;

namespace OyunEkraniScriptleri
{
    public class SaatSesi : MonoBehaviour
    {
        public GameObject SaatSesiObjesi, DingSesiObjesi;
        public void SaatiCalmayaBasla()
        {
            SaatSesiObjesi.GetComponent<AudioSource>().Play();
        }

        public void SaatiDurdurDongCal()
        {
            SaatSesiObjesi.GetComponent<AudioSource>().Stop();
            DingSesiObjesi.GetComponent<AudioSource>().Play();
        }
    }
}
