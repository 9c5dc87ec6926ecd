/*
 * Hides the info message and resets its text colour to red for the next message.
 */
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Tekli
{
    public class BilgiMesajiKapat : MonoBehaviour
    {
        public void Resetle()
        {
            gameObject.SetActive(false);
            gameObject.GetComponent<Text>().color = new Color32(255, 0, 0, 255);
        }
    }
}
