/*
 * Clicking hides this object's parent, so the button must sit directly under its menu.
 */
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri
{
    public class MenuKapat : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
