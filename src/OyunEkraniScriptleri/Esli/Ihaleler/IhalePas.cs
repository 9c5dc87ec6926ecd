/*
 * Clicking this collider calls IhaleyeGir with 0, where the Ihale8 through Ihale13 scripts pass
 * 8–13.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Ihaleler
{
    public class IhalePas : MonoBehaviour {

        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(0);
        }
    }
}
