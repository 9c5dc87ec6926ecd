/*
 * Sends a friend request on button release. It reads the target's Id and Fuid from the OyuncuFuid
 * on its parent, finds the local Fuid and posts both to the request page. WaitForRequest then
 * reports the result in BilgiMesaji. On success it sends the ArkadasEkle RPC to the target so
 * ArkadasRpc can show them an accept prompt. A Fuid of "0" on either side stops the request and
 * shows a red message instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
namespace OyunEkraniScriptleri.Arkadaslik
{
    public class ArkadasEkle : MonoBehaviour
    {
        protected string ArkadasFuid;
        protected int ArkadasId;
        protected GameObject BilgiMesaji;
        private const string Kontrol = "YOUR_FRIEND_SERVICE_KEY";
        private const string TalepUrl = "https://www.cardgame.example/ArkadasTalebi.aspx"; //arkadaş talebi gönderme dosyası
        void OnMouseUpAsButton()
        {
            Debug.Log("arkadaş ekleye basıldı");
            // Id is later passed to PhotonPlayer.Find to pick the RPC target, so it must be that
            // player's Photon ID.
            ArkadasFuid = transform.parent.GetComponent<OyuncuFuid>().Fuid;
            ArkadasId = transform.parent.GetComponent<OyuncuFuid>().Id;

            string BenimFuid;
            // When the Scripts object has no OyuncuProfilleri, the local Fuid falls back to the
            // "fuid" custom property of the local Photon player.
            if (GameObject.Find("Scripts").GetComponent<OyuncuProfilleri>() != null)
            {
                BenimFuid = GameObject.Find("Scripts").GetComponent<OyuncuProfilleri>().BenimFuid;
            }
            else
            {
                BenimFuid = PhotonNetwork.player.CustomProperties["fuid"].ToString();
            }

            if (ArkadasFuid != "0" && BenimFuid != "0")
            {
                WWWForm form = new WWWForm();

                form.AddField("kontrol", Kontrol);
                form.AddField("bf", BenimFuid);
                form.AddField("ef", ArkadasFuid);
                WWW download = new WWW(TalepUrl, form);
                StartCoroutine(WaitForRequest(download));
            }
            else if (ArkadasFuid == "0")
            {
                // Every outcome in this class hides the parent panel, then colours, fills and
                // activates the first child of BilgiMesaji.
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.red;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Misafirleri ve bilgisayarları ekleyemezsin.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }

            else if (BenimFuid == "0")
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.red;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Misafir olarak arkadaş ekleyemezsin.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
        }
        IEnumerator WaitForRequest(WWW www)
        {
            // Yielding the WWW suspends the coroutine until the download finishes or fails.
            yield return www;
            // check for errors
            if (www.error != null)
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.red;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Talep gönderilemedi.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
            else if (www.text == "hata")
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.red;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Aynı kişiye bir kez talep yollayabilirsin.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
            }
            else if (www.text == "ok")
            {
                transform.parent.gameObject.SetActive(false);
                BilgiMesaji = GameObject.Find("BilgiMesaji");
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().color = Color.green;
                BilgiMesaji.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Arkadaşlık talebiniz gönderildi.";
                BilgiMesaji.transform.GetChild(0).gameObject.SetActive(true);
                // The RPC carries the sender's Photon player ID and the target's Fuid. The
                // receiver checks the Fuid against its own and uses the ID to find the sender's
                // name. A reply other than "ok" or "hata" matches no branch and leaves the panel
                // open with no message.
                GameObject.Find("Scripts").GetComponent<PhotonView>().photonView.RPC("ArkadasEkle", PhotonPlayer.Find(ArkadasId), PhotonNetwork.player.ID, ArkadasFuid);
            }

        }

    }
}
