using System.Collections.Generic;
using OyunEkraniScriptleri.Esli;
using OyunEkraniScriptleri.Tekli;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace OyunEkraniScriptleri
{
    /// <summary>
    /// TıklaverAç objesi seçilince ilgili scripti aktive edip kartları açtırır, TıklaverAç objesi kapanır.
    /// </summary>
    public class KartlariGoster : MonoBehaviour 
    {
        public GameObject ScriptsObjesi;
        public GameObject Baloncuk;
        public GameObject DagitimBenimKartlarKapali;
        public GameObject Boosterlar;

        /// <summary>
        /// Kartları açtırır
        /// </summary>
        public void BenimKartlariAc()
        {
            if (SceneManager.GetActiveScene().name == "GSingle")
            {
                TekliEkrandaKartlariAc();
            }
            else
            {
                EsliEkrandaKartlariAc();
            }
        }

        private void TekliEkrandaKartlariAc()
        {
            List<GameObject> kartlarim = ScriptsObjesi.GetComponent<Tekli.Main>().BenimKartlarim; //Elimdeki kartlar listesini al
            for (int i = 0; i < kartlarim.Count; i++)
            {
                //Listedeki kartları tek tek aktif et
                kartlarim[i].SetActive(true);
            }
            //Bu odada kaçıncı oyuncu olduğumu diğer oyunculara bildir
            ScriptsObjesi.GetComponent<PhotonView>().photonView.RPC("BaslamayaHazirim", PhotonTargets.AllViaServer,
               ScriptsObjesi.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);

            //Eğer oyunda yapay zeka varsa
            if (ScriptsObjesi.GetComponent<Tekli.Main>().OyundaYapayZekaVar && PhotonNetwork.isMasterClient)
            {
                for (int i = 0; i < ScriptsObjesi.GetComponent<Tekli.Main>().YzOyuncular.Count; i++)
                {
                    ScriptsObjesi.GetComponent<PhotonView>().photonView.RPC("BaslamayaHazirim", PhotonTargets.AllViaServer, ScriptsObjesi.GetComponent<Tekli.Main>().YzOyuncular[i]);
                }
            }

            Baloncuk.GetComponent<BoxCollider2D>().enabled = true;
            Boosterlar.SetActive(true);

            //Kartlar açıldıktan sonra kapalı dağıtım kartları devre dışı kalsın.
            for (int i = 0; i < DagitimBenimKartlarKapali.transform.childCount; i++)
            {
                DagitimBenimKartlarKapali.transform.GetChild(i).gameObject.SetActive(false);
            }

            gameObject.SetActive(false);
        }

        private void EsliEkrandaKartlariAc()
        {
            List<GameObject> kartlarim = ScriptsObjesi.GetComponent<Esli.Main>().BenimKartlarim; //Elimdeki kartlar listesini al
            for (int i = 0; i < kartlarim.Count; i++)
            {
                //Listedeki kartları tek tek aktif et
                kartlarim[i].SetActive(true);
            }
            //Bu odada kaçıncı oyuncu olduğumu diğer oyunculara bildir
            ScriptsObjesi.GetComponent<PhotonView>().photonView.RPC("BaslamayaHazirim", PhotonTargets.AllViaServer,
               ScriptsObjesi.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);

            //Eğer oyunda yapay zeka varsa
            if (ScriptsObjesi.GetComponent<Esli.Main>().OyundaYapayZekaVar && PhotonNetwork.isMasterClient)
            {
                for (int i = 0; i < ScriptsObjesi.GetComponent<Esli.Main>().YzOyuncular.Count; i++)
                {
                    ScriptsObjesi.GetComponent<PhotonView>().photonView.RPC("BaslamayaHazirim", PhotonTargets.AllViaServer, ScriptsObjesi.GetComponent<Esli.Main>().YzOyuncular[i]);
                }
            }

            Baloncuk.GetComponent<BoxCollider2D>().enabled = true;
            Boosterlar.SetActive(true);

            //Kartlar açıldıktan sonra kapalı dağıtım kartları devre dışı kalsın.
            for (int i = 0; i < DagitimBenimKartlarKapali.transform.childCount; i++)
            {
                DagitimBenimKartlarKapali.transform.GetChild(i).gameObject.SetActive(false);
            }

            gameObject.SetActive(false);
        }
    }
}
