/*
 * Keeps this object, with its GuncellenecekMi flag, alive across scene loads.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Tekli
{
    public class BilgiGuncelleme : MonoBehaviour
    {
        public bool GuncellenecekMi;

        void Start()
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
