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
                StopCoroutine(ScriptsObjesi.GetComponent<Tekli.OyunBitti>().GeriSayim());
            }
            else
            {
                StopCoroutine(ScriptsObjesi.GetComponent<Esli.OyunBitti>().GeriSayim());
            }

            PhotonNetwork.Disconnect();
            SceneManager.LoadScene(2);
        }
    }
}
