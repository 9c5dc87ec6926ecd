/*
 * Clicking this object deactivates its parent object.
 */
using UnityEngine;

namespace MenuScriptleri.IzleKazan {
    public class Kapat : MonoBehaviour {
        private void OnMouseUpAsButton() {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
