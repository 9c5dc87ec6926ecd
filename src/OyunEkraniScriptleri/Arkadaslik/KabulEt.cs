/*
 * Accepts a pending friend request on button release. ArkadasRpc stores the requester's Fuid in
 * EkleyenFuid before showing the prompt. A click posts that Fuid with the local BenimFuid to the
 * accept page. WaitForRequest then hides the prompt, shows the outcome in BilgiMesaji and disposes
 * the request.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Arkadaslik
{
    public class KabulEt : MonoBehaviour
    {
        /// <summary>
        /// ArkadasRpc writes this just before it activates the prompt.
        /// </summary>
        internal string EkleyenFuid;
        protected GameObject BilgiMesaji;
        private const string KabulUrl = "https://www.cardgame.example/ArkadaslikKabul.aspx"; //arkadaş kabul dosyası
        private const string Kontrol = "YOUR_FRIEND_SERVICE_KEY";
        void OnMouseUpAsButton()
        {
            // Unlike ArkadasEkle, this has no fallback to the Photon "fuid" property, so the
            // Scripts object must carry OyuncuProfilleri.
            string BenimFuid = GameObject.Find("Scripts").GetComponent<OyuncuProfilleri>().BenimFuid;
            WWWForm form = new WWWForm();
            form.AddField("kontrol", Kontrol);
            form.AddField("bf", BenimFuid);
            form.AddField("ef", EkleyenFuid);
            WWW download = new WWW(KabulUrl, form);
            StartCoroutine(WaitForRequest(download));
        }

        IEnumerator WaitForRequest(WWW www)
        {
            yield return www;
            // check for errors
            if (www.error != null)
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.red;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Talep kabul edilemedi.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
            else if (www.text == "hata")
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.red;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Talep kabul edilemedi.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
            else if (www.text == "ok")
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.green;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Arkadaşlık talebi kabul edildi.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
            // Disposal runs whatever the reply. A body other than "ok" or "hata" leaves the prompt
            // open with no message.
            www.Dispose();
        }
    }
}
