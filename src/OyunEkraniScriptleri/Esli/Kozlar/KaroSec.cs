/*
 * When clicked, passes "karo" to IhalePaneli.KozuSec on the assigned ScriptsObjesi object.
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Esli.Kozlar
{
    public class KaroSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("karo");
        }
    }
}
