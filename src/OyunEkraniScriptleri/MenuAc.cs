/*
 * Each click flips MenuEkrani, hiding it if active in the hierarchy, otherwise showing it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri
{
    public class MenuAc : MonoBehaviour
    {
        public GameObject MenuEkrani;

        void OnMouseUpAsButton()
        {
            MenuEkrani.SetActive(!MenuEkrani.activeInHierarchy);
        }
    }
}
