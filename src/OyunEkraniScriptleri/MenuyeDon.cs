/*
 * On click, stops all coroutines on the scene's OyunBitti component (Tekli in "GSingle", Esli
 * elsewhere), disconnects from Photon and loads scene 2, with no penalty, unlike leaving the
 * table.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace OyunEkraniScriptleri
{
    public class MenuyeDon : MonoBehaviour
    {
        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            if (SceneManager.GetActiveScene().name == "GSingle")
            {
                ScriptsObjesi.GetComponent<Tekli.OyunBitti>().StopAllCoroutines();
            }
            else
            {
                ScriptsObjesi.GetComponent<Esli.OyunBitti>().StopAllCoroutines();
            }

            PhotonNetwork.Disconnect();
            SceneManager.LoadScene(2);
        }
    }
}
