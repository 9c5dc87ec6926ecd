/*
 * While this object is active, the BoxCollider2D on each of the six stone packages is switched
 * off, so the packages take no clicks; deactivating the object turns them back on.
 */
using UnityEngine;

namespace MenuScriptleri.MarketSekmeScriptleri
{
    public class IlkAlisverisColliderKontrol : MonoBehaviour
    {
        public GameObject TasPaketi1;
        public GameObject TasPaketi2;
        public GameObject TasPaketi3;
        public GameObject TasPaketi4;
        public GameObject TasPaketi5;
        public GameObject TasPaketi6;

        /// <summary>
        /// Runs each time the object becomes active. Every referenced package must carry a
        /// BoxCollider2D, or GetComponent returns null and the line throws.
        /// </summary>
        void OnEnable()
        {
            TasPaketi1.GetComponent<BoxCollider2D>().enabled = false;
            TasPaketi2.GetComponent<BoxCollider2D>().enabled = false;
            TasPaketi3.GetComponent<BoxCollider2D>().enabled = false;
            TasPaketi4.GetComponent<BoxCollider2D>().enabled = false;
            TasPaketi5.GetComponent<BoxCollider2D>().enabled = false;
            TasPaketi6.GetComponent<BoxCollider2D>().enabled = false;
        }

        /// <summary>
        /// Unity also calls this when the object is destroyed while active, so the colliders come
        /// back in that case too.
        /// </summary>
        void OnDisable()
        {
            TasPaketi1.GetComponent<BoxCollider2D>().enabled = true;
            TasPaketi2.GetComponent<BoxCollider2D>().enabled = true;
            TasPaketi3.GetComponent<BoxCollider2D>().enabled = true;
            TasPaketi4.GetComponent<BoxCollider2D>().enabled = true;
            TasPaketi5.GetComponent<BoxCollider2D>().enabled = true;
            TasPaketi6.GetComponent<BoxCollider2D>().enabled = true;
        }
    }
}
