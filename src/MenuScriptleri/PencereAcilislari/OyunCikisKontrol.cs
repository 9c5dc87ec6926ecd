/*
 * Checks every frame for the Escape key and flips the exit dialog between shown and hidden.
 * GetKeyDown fires once per press, so holding the key toggles it only once.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class OyunCikisKontrol : MonoBehaviour
    {
        public GameObject CikisEkrani;

        void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                CikisEkrani.SetActive(!CikisEkrani.activeInHierarchy);                
            }
        }               
    }
}
