/*
 * Opens a fixed web address with the platform's default handler when clicked.
 */
using UnityEngine;

namespace MenuScriptleri.PencereAcilislari
{
    public class HazirlayanAc : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            Application.OpenURL("http://batak.drarilor.example");
        }
    }
}
