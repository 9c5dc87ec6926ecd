/*
 * When clicked, passes "maca" to IhalePaneli.KozuSec on the assigned ScriptsObjesi object.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Kozlar
{
    public class MacaSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("maca");
        }
    }
}
