/*
 * Every frame, on a left-button release, finds the 2D collider under the pointer and destroys this
 * object's parent unless the hit is this object or one named B_Davet, B_TekliDavet or B_EsliDavet.
 */
using UnityEngine;

namespace MenuScriptleri.ArkadasTabScriptleri
{
    public class BaloncukKapat : MonoBehaviour
    {
        void Update()
        {
            if (Input.GetMouseButtonUp(0))
            {
                Vector2 raycastPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // A zero direction turns the raycast into a point test, so it only returns a
                // collider lying under the converted world point.
                RaycastHit2D hit2D = Physics2D.Raycast(raycastPos, Vector2.zero, Mathf.Infinity);
                if (hit2D)
                {
                    if (hit2D.transform.gameObject == gameObject || hit2D.transform.name == "B_Davet" || hit2D.transform.name == "B_TekliDavet" || hit2D.transform.name == "B_EsliDavet")
                    {
                        Debug.Log("Click!!!");
                    }
                    else
                    {
                        Destroy(transform.parent.gameObject);
                    }
                }
                else
                {
                    // A release over empty space closes it too.
                    Destroy(transform.parent.gameObject);
                }
            }
        }
    }
}
