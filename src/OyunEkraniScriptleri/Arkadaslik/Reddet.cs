/*
 * Declines a friend request by hiding the parent prompt; nothing is sent.
 */
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Arkadaslik
{
    public class Reddet : MonoBehaviour
    {
        void OnMouseUpAsButton()
        {
            transform.parent.gameObject.SetActive(false);
        }
    }
}
