/*
 * Each completed click on this collider looks up IhalePaneli and calls IhaleyeGir with 9.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Ihaleler
{
    public class Ihale9 : MonoBehaviour {

        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(9);
        }
    }
}
