/*
 * Hides its own GameObject through a public method that other code can call.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Baloncuk
{
    public class DeaktifEt : MonoBehaviour
    {
        public void BeniDeaktifEt()
        {
            gameObject.SetActive(false);
        }

    }
}
