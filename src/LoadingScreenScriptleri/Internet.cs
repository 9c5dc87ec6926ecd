/*
 * Checks reachability every frame. When no network is reachable, it hides the login, maintenance
 * and loading screens and shows the error screen with a lost-connection message.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using UnityEngine.SceneManagement;

namespace LoadingScreenScriptleri
{
    public class Internet : MonoBehaviour
    {
        public GameObject HataEkrani;
        public GameObject LoginEkrani;
        public GameObject BakimEkrani;
        public GameObject YukleniyorEkrani;
     
        void Update()
        {
            if (Application.internetReachability != NetworkReachability.NotReachable)
                return;
            // İnternet bağlantısı koptu.
            if (HataEkrani.activeInHierarchy)
                return;

            LoginEkrani.SetActive(false);
            BakimEkrani.SetActive(false);
            YukleniyorEkrani.SetActive(false); 

            HataEkrani.transform.GetChild(1).gameObject.GetComponent<Text>().text = "İnternet bağlantın koptu. Tekrar dene!";
            HataEkrani.SetActive(true);
        }
    }
}
