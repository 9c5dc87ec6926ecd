/*
 * When clicked, passes "kupa" to IhalePaneli.KozuSec on the assigned ScriptsObjesi object.
 */
using UnityEngine;
namespace OyunEkraniScriptleri.Esli.Kozlar
{
    public class KupaSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("kupa");
        }
    }
}
