/*
 * Hides the parent object of whatever is clicked, which closes the panel that holds this button.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Boosterlar
{
    public class Kapat : MonoBehaviour
    {
        private void OnMouseUpAsButton()
        {
            this.transform.parent.gameObject.SetActive(false);
        }
    }
}
