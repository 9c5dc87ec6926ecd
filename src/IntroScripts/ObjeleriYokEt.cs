/*
 * When the scene starts, destroys the scene objects named KullaniciBilgileri, Ses_Click and
 * Ses_Muzik, each only if a lookup by that name finds it, then moves on to the loading screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace IntroScripts
{
    public class ObjeleriYokEt : MonoBehaviour
    {
        private void Start()
        {
            if (GameObject.Find("KullaniciBilgileri") != null)
            {
                Destroy(GameObject.Find("KullaniciBilgileri"));
            }
            if (GameObject.Find("Ses_Click") != null)
            {
                Destroy(GameObject.Find("Ses_Click"));
            }
            if (GameObject.Find("Ses_Muzik") != null)
            {
                Destroy(GameObject.Find("Ses_Muzik"));
            }
            SceneManager.LoadScene(1);
        }
    }
}
