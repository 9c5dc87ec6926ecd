/*
 * Blocks clicks on the store controls while this object is enabled: the BoxCollider2D of the tab
 * buttons, the close button, the Cip pack children and the card buy buttons are turned off, then
 * turned back on when it is disabled. OnMouseUpAsButton needs an enabled collider, so this keeps
 * touches from reaching the controls beneath.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class ColliderKontrol : MonoBehaviour {
        public GameObject CiplerButton;
        public GameObject TaslarButton;
        public GameObject KartlarButton;
        public GameObject KapatButton;
        public GameObject CiplerSekmesi;
        public GameObject KartlarSekmesi;

        private void OnEnable() {
            CiplerButton.GetComponent<BoxCollider2D>().enabled = false;
            TaslarButton.GetComponent<BoxCollider2D>().enabled = false;
            KartlarButton.GetComponent<BoxCollider2D>().enabled = false;
            KapatButton.GetComponent<BoxCollider2D>().enabled = false;

            // Expects at least six children under CiplerSekmesi, each with a BoxCollider2D; a
            // missing child or collider throws and leaves the remaining colliders unchanged.
            CiplerSekmesi.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = false;
            CiplerSekmesi.transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = false;
            CiplerSekmesi.transform.GetChild(2).GetComponent<BoxCollider2D>().enabled = false;
            CiplerSekmesi.transform.GetChild(3).GetComponent<BoxCollider2D>().enabled = false;
            CiplerSekmesi.transform.GetChild(4).GetComponent<BoxCollider2D>().enabled = false;
            CiplerSekmesi.transform.GetChild(5).GetComponent<BoxCollider2D>().enabled = false;

            // Only children 1 and 2 of the first two card panels are changed; child 0 of each
            // panel is left alone.
            KartlarSekmesi.transform.GetChild(0).transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = false;
            KartlarSekmesi.transform.GetChild(0).transform.GetChild(2).GetComponent<BoxCollider2D>().enabled = false;
            KartlarSekmesi.transform.GetChild(1).transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = false;
            KartlarSekmesi.transform.GetChild(1).transform.GetChild(2).GetComponent<BoxCollider2D>().enabled = false;
        }

        /// <summary>
        /// Mirrors OnEnable and enables every collider regardless of its earlier state, so any
        /// change to one list must be made to the other.
        /// </summary>
        private void OnDisable() {
            CiplerButton.GetComponent<BoxCollider2D>().enabled = true;
            TaslarButton.GetComponent<BoxCollider2D>().enabled = true;
            KartlarButton.GetComponent<BoxCollider2D>().enabled = true;
            KapatButton.GetComponent<BoxCollider2D>().enabled = true;

            CiplerSekmesi.transform.GetChild(0).GetComponent<BoxCollider2D>().enabled = true;
            CiplerSekmesi.transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
            CiplerSekmesi.transform.GetChild(2).GetComponent<BoxCollider2D>().enabled = true;
            CiplerSekmesi.transform.GetChild(3).GetComponent<BoxCollider2D>().enabled = true;
            CiplerSekmesi.transform.GetChild(4).GetComponent<BoxCollider2D>().enabled = true;
            CiplerSekmesi.transform.GetChild(5).GetComponent<BoxCollider2D>().enabled = true;

            KartlarSekmesi.transform.GetChild(0).transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
            KartlarSekmesi.transform.GetChild(0).transform.GetChild(2).GetComponent<BoxCollider2D>().enabled = true;
            KartlarSekmesi.transform.GetChild(1).transform.GetChild(1).GetComponent<BoxCollider2D>().enabled = true;
            KartlarSekmesi.transform.GetChild(1).transform.GetChild(2).GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
