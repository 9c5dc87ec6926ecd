/*
 * On click, leaves the current table: marks exit as allowed on the scene's Rpc component, flags
 * the menu info for update and disconnects from Photon. A registered player's penalty of twice the
 * entry fee is sent to the server; a guest's is deducted from PlayerPrefs. Either way scene 2
 * loads.
 */
using System.Collections;
using LoadingScreenScriptleri;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace OyunEkraniScriptleri
{
    public class MasadanAyril : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        public GameObject MenuyeGuncelleme;
        protected KullaniciTanimliScriptler.Player Ben;

        void OnMouseUpAsButton()
        {
            // Looked up on every click, so an object named KullaniciBilgileri must exist in the
            // scene.
            Ben = GameObject.Find("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;
            int cikisPuani;
            // Only the scene name "GSingle" selects the Tekli components; any other scene uses the
            // Esli ones.
            if (SceneManager.GetActiveScene().name == "GSingle")
            {
                ScriptsObjesi.GetComponent<Tekli.Rpc>().OyundanCikisSerbest = true;
                cikisPuani = ScriptsObjesi.GetComponent<Tekli.Main>().GirisBedeli;
            }
            else
            {
                ScriptsObjesi.GetComponent<Esli.Rpc>().OyundanCikisSerbest = true;
                cikisPuani = ScriptsObjesi.GetComponent<Esli.Main>().GirisBedeli;
            }
            MenuyeGuncelleme.GetComponent<Tekli.BilgiGuncelleme>().GuncellenecekMi = true;
            PhotonNetwork.Disconnect();
            if (!Ben.isMisafir)
                CezaGonder(Ben.Fuid, cikisPuani);
            else
            {
                // Guest penalty is local: with Cip 1000 and GirisBedeli 100, 800 is stored under
                // "MCip".
                PlayerPrefs.SetInt("MCip", Ben.Cip - (cikisPuani * 2));
                SceneManager.LoadScene(2);
            }
        }

        private void CezaGonder(string fuid, int girisBedeli)
        {
            string url = "https://www.game-server.example/GuncelleCip.aspx";
            int ceza = girisBedeli * 2;
            var form = new WWWForm();
            // Fields are joined with '*' (tag, 1, user id, penalty), encrypted and posted as form
            // field "a".
            var mesaj = "ceza" + "*" + 1 + "*" + fuid + "*" + ceza;
            var sifreliVeri = KullaniciTanimliScriptler.Sifreleme.EncryptRijndael(mesaj);
            form.AddField("a", sifreliVeri);
            WWW www = new WWW(url, form);
            StartCoroutine(CezaCallBack(www));
        }

        IEnumerator CezaCallBack(WWW www)
        {
            yield return www;
            if (www.error == null && KullaniciTanimliScriptler.Sifreleme.DecryptRijndael(www.text) == "başarılı")
                Debug.Log("cezamı ödedim");
            else
                Debug.Log("ceza ödenemedi");
            // Scene 2 loads after one second whether or not the penalty was accepted; the outcome
            // is only logged.
            yield return new WaitForSeconds(1);
            SceneManager.LoadScene(2);
        }
    }
}
