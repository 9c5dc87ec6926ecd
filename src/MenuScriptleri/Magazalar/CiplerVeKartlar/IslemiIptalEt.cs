/*
 * Closes its parent object on click without changing any purchase values.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class IslemiIptalEt : MonoBehaviour {
        private void OnMouseUpAsButton() {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
