/*
 * At start, only when the active scene is build index 3 or 4, enables the 2D collider of child 11
 * and sets its image to opaque white.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace MenuScriptleri
{
    public class ArkadasEkleButonuKontrol : MonoBehaviour
    {
        void Start()
        {
            Scene suanki = SceneManager.GetActiveScene();
            if (suanki.buildIndex == 3 || suanki.buildIndex == 4)
            {
                gameObject.transform.GetChild(11).gameObject.GetComponent<BoxCollider2D>().enabled = true;
                gameObject.transform.GetChild(11).gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
            }
        }
    }
}
