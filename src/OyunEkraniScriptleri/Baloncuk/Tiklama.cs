/*
 * Gives a clickable bubble item press feedback. While the mouse is held down on it, the Animator
 * bool "basili" is true. A completed click plays the AudioSource on the object named
 * "BaloncukSesi".
 */
using UnityEngine;

namespace OyunEkraniScriptleri.Baloncuk
{
    public class Tiklama : MonoBehaviour
    {
        internal Animator Anim;
        // Use this for initialization
        void Start()
        {
            Anim = GetComponent<Animator>();
        }

        private void OnMouseDown()
        {
            // Anim is cached in Start, so this assumes an Animator sits on the same object.
            Anim.SetBool("basili", true); 
        }

        private void OnMouseUp()
        {
            Anim.SetBool("basili", false);
        }

        private void OnMouseUpAsButton()
        {
            GameObject.Find("BaloncukSesi").GetComponent<AudioSource>().Play();
        }
    }
}
