/*
 * When clicked, passes "sinek" to IhalePaneli.KozuSec on the assigned ScriptsObjesi object.
 */
using UnityEngine;
namespace OyunEkraniScriptleri.Esli.Kozlar
{
    public class SinekSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;




        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("sinek");
        }
    }
}
