/*
 * A click released over this collider hands 8 to IhaleyeGir on ScriptsObjesi's IhalePaneli.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Ihaleler
{
    public class Ihale8 : MonoBehaviour {

        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(8);
        }
    }
}
