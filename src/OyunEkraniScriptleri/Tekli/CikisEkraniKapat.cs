/*
 * Closes the panel this button sits in by hiding its parent when clicked.
 */
using LoadingScreenScriptleri;
using UnityEngine;

namespace OyunEkraniScriptleri.Tekli
{
    public class CikisEkraniKapat : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
