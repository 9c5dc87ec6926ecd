/*
 * Closes the application when this collider is clicked; the Editor ignores Quit.
 */
using UnityEngine;

namespace LoadingScreenScriptleri
{
    public class OyundanCik : MonoBehaviour
    {
        private void OnMouseUpAsButton()
        {
            Application.Quit();
        }
    }
}
