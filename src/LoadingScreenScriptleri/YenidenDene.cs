/*
 * Releasing a mouse press that began on this collider reloads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace LoadingScreenScriptleri
{
    public class YenidenDene : MonoBehaviour
    {
        private void OnMouseUp()
        {
            SceneManager.LoadScene(0);
        }
    }
}
