/*
 * A click released over this object's collider sends 10 to IhaleyeGir on ScriptsObjesi's
 * IhalePaneli.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Ihaleler
{
    public class Ihale10 : MonoBehaviour {

        public GameObject ScriptsObjesi;

        private void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(10);
        }
    }
}
