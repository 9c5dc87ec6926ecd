/*
 * Hides this object's parent on click, closing whatever container the button sits in.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class ParentiKapat : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
