/*
 * Each click on this collider flips the assigned bubble between shown and hidden, judged by
 * activeInHierarchy.
 */
using UnityEngine;

namespace LoadingScreenScriptleri
{
    public class SoruIsaretiGosterKapa : MonoBehaviour
    {
        //Buradan programcının atadığı "Bilgi Baloncuğu" belirleniyor
        public GameObject BilgiBaloncugu;
        private void OnMouseUpAsButton()
        {
            BilgiBaloncugu.SetActive(!BilgiBaloncugu.activeInHierarchy);
        }
    }
}
