/*
 * Disconnects from Photon on click and reloads the first scene in the build list, so the game
 * restarts from there.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MenuScriptleri
{
    public class RestartAt : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            PhotonNetwork.Disconnect();
            SceneManager.LoadScene(0);
        }
    }
}
