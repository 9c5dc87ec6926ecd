/*
 * Destroys the parent object on click, which removes it instead of hiding it.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class ProfilPreKapat : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            Destroy(transform.parent.gameObject);
        }
    }
}
