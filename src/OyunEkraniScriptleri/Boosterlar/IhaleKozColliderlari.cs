/*
 * Makes the bid and trump panels unclickable while this object is active and clickable again when
 * it is disabled. On enable it turns off the BoxCollider2D on children 0 to 6 of IhalePaneli and
 * on children 0 to 3 of KozPaneli. In the "GSingle" scene it also turns off children 7 to 9 of
 * IhalePaneli. OnDisable sets the same colliders back to true. Each listed child must have a
 * BoxCollider2D.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace OyunEkraniScriptleri.Boosterlar
{
    public class IhaleKozColliderlari : MonoBehaviour
    {
        public GameObject IhalePaneli;
        public GameObject KozPaneli;
        void OnEnable()
        {
            // A chained assignment: the single false at the end is assigned to every enabled
            // property listed above it.
            IhalePaneli.transform.GetChild(0).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(1).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(2).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(3).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(4).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(5).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(6).gameObject.GetComponent<BoxCollider2D>().enabled = false;

            // Children 7 to 9 are only touched in the "GSingle" scene. Other scenes leave those
            // colliders as they are.
            if (SceneManager.GetActiveScene().name == "GSingle")
            {
                IhalePaneli.transform.GetChild(7).gameObject.GetComponent<BoxCollider2D>().enabled =
                IhalePaneli.transform.GetChild(8).gameObject.GetComponent<BoxCollider2D>().enabled =
                IhalePaneli.transform.GetChild(9).gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }

            // The four trump-panel colliders are handled the same way in every scene.
            KozPaneli.transform.GetChild(0).gameObject.GetComponent<BoxCollider2D>().enabled =
            KozPaneli.transform.GetChild(1).gameObject.GetComponent<BoxCollider2D>().enabled =
            KozPaneli.transform.GetChild(2).gameObject.GetComponent<BoxCollider2D>().enabled =
            KozPaneli.transform.GetChild(3).gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }

        /// <summary>
        /// Undoes OnEnable child for child. Both methods must name the same children, or some
        /// colliders stay off.
        /// </summary>
        void OnDisable()
        {
            IhalePaneli.transform.GetChild(0).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(1).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(2).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(3).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(4).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(5).gameObject.GetComponent<BoxCollider2D>().enabled =
            IhalePaneli.transform.GetChild(6).gameObject.GetComponent<BoxCollider2D>().enabled = true;

            // Uses the same scene check as OnEnable, so children 7 to 9 are re-enabled only where
            // they were disabled.
            if (SceneManager.GetActiveScene().name == "GSingle")
            {
                IhalePaneli.transform.GetChild(7).gameObject.GetComponent<BoxCollider2D>().enabled =
                IhalePaneli.transform.GetChild(8).gameObject.GetComponent<BoxCollider2D>().enabled =
                IhalePaneli.transform.GetChild(9).gameObject.GetComponent<BoxCollider2D>().enabled = true;
            }

            KozPaneli.transform.GetChild(0).gameObject.GetComponent<BoxCollider2D>().enabled =
            KozPaneli.transform.GetChild(1).gameObject.GetComponent<BoxCollider2D>().enabled =
            KozPaneli.transform.GetChild(2).gameObject.GetComponent<BoxCollider2D>().enabled =
            KozPaneli.transform.GetChild(3).gameObject.GetComponent<BoxCollider2D>().enabled = true;
        }

    }
}
