using UnityEngine;

namespace OyunEkraniScriptleri
{
    /// <summary>
    /// Oyun odasında internetin bağlı olup olmadığını kontrol eder, bağlantı koparsa uyarı ekranını çıkartır.
    /// </summary>
    public class InternetOyunEkrani : MonoBehaviour
    {
        /// <summary>
        /// İnternet sorunu olduğunda çıkacak ekran
        /// </summary>
        public GameObject HataEkrani;

        void Update()
        {
            //Eğer internet bağlantısı yoksa
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                //Bağlantının gittiğini belirten hata ekranını aç
                HataEkrani.SetActive(true);
            }
        }
    }
}
