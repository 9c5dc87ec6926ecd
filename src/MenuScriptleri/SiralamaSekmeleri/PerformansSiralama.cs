/*
 * Shows a ranking row only while it overlaps this object's 2D trigger, and hides it again when it
 * leaves. A row is a collider tagged siralamaSekmesi whose first seven children hold Image
 * components at indices 0–3 and Text components at 4–6. On entry they are enabled; on exit all
 * seven are disabled.
 */
using UnityEngine;
using UnityEngine.UI;
namespace MenuScriptleri.SiralamaSekmeleri
{
    public class PerformansSiralama : MonoBehaviour
    {
        void OnTriggerEnter2D(Collider2D carpanObje)
        {
            if (carpanObje.gameObject.activeInHierarchy)
            {
                if (carpanObje.CompareTag("siralamaSekmesi"))
                {//inaktifteyken algılayınca true yapmasın
                    carpanObje.transform.GetChild(0).GetComponent<Image>().enabled = true;
                    // Child 6 holds the rank text. Child 1 is shown only for exactly "1.", "2." or
                    // "3.", so a row reading "4." or "1" without the dot keeps it hidden.
                    if (carpanObje.transform.GetChild(6).GetComponent<Text>().text == "1." || carpanObje.transform.GetChild(6).GetComponent<Text>().text == "2." || carpanObje.transform.GetChild(6).GetComponent<Text>().text == "3.")
                    {
                        carpanObje.transform.GetChild(1).GetComponent<Image>().enabled = true;
                    }
                    else
                    {
                        carpanObje.transform.GetChild(1).GetComponent<Image>().enabled = false;
                    }
                    carpanObje.transform.GetChild(2).GetComponent<Image>().enabled = true;
                    carpanObje.transform.GetChild(3).GetComponent<Image>().enabled = true;
                    carpanObje.transform.GetChild(4).GetComponent<Text>().enabled = true;
                    carpanObje.transform.GetChild(5).GetComponent<Text>().enabled = true;
                    carpanObje.transform.GetChild(6).GetComponent<Text>().enabled = true;
                }
            }
        }
        void OnTriggerExit2D(Collider2D carpanObje)
        {
            if (carpanObje.gameObject.activeInHierarchy)
            {
                if (carpanObje.CompareTag("siralamaSekmesi"))
                {
                    // Child 1 is disabled here without the rank check, so a top-three marker does
                    // not stay visible after the row leaves.
                    carpanObje.transform.GetChild(0).GetComponent<Image>().enabled = false;
                    carpanObje.transform.GetChild(1).GetComponent<Image>().enabled = false;
                    carpanObje.transform.GetChild(2).GetComponent<Image>().enabled = false;
                    carpanObje.transform.GetChild(3).GetComponent<Image>().enabled = false;
                    carpanObje.transform.GetChild(4).GetComponent<Text>().enabled = false;
                    carpanObje.transform.GetChild(5).GetComponent<Text>().enabled = false;
                    carpanObje.transform.GetChild(6).GetComponent<Text>().enabled = false;
                }
            }
        }
    }
}
