/*
 * Switches from the settings panel to the rules panel on click, so the two are never shown
 * together.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class KurallarAcilis : MonoBehaviour
    {
        public GameObject AyarlarEkrani;
        public GameObject KurallarEkrani;

        void OnMouseUpAsButton()
        {
            AyarlarEkrani.SetActive(false);
            KurallarEkrani.SetActive(true);
        }
    }
}
