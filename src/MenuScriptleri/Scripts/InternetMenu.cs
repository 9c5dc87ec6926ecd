/*
 * Each frame, shows the error screen whenever the device reports no network reachability.
 */
using UnityEngine;

namespace MenuScriptleri.Scripts
{
    public class InternetMenu : MonoBehaviour
    {
        public GameObject HataEkrani;

        void Update()
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                HataEkrani.SetActive(true);
            }
        }
    }
}
