/*
 * Clicking this collider passes 13 to IhaleyeGir; ScriptsObjesi must carry an IhalePaneli
 * component.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Ihaleler
{
    public class Ihale13 : MonoBehaviour {

        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(13);
        }
    }
}
