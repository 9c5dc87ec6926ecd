using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Baloncuk
{
    public class GonderBolSans : MonoBehaviour
    {
        protected GameObject Scripts;
        public GameObject YaziliBaloncukBen, BaloncukPenceresi;
        public GameObject Gulen, Aglayan, Kizan, Onaylayan, BenimKartlarim;

        void Start()
        {
            Scripts = GameObject.Find("Scripts");
        }
        /*sağ alt tarafında yazı gönder butonuna basılınca tetiklenir.
         bu butona basıldığı anda hangi yazı secıldıyse kendi sağ alt tarafında yazıyı animasyodla gösterir.
         Rpc ile de actor2, actor3 ve actor4 oyuncularınında aynı yazıyı gönderilen oyuncuyun sağ alt
         tarafında animasyonla göstermesini sağlar.*/

        void OnMouseUpAsButton()
        {

            if (!YaziliBaloncukBen.activeInHierarchy && !Gulen.activeInHierarchy && !Aglayan.activeInHierarchy && !Kizan.activeInHierarchy && !Onaylayan.activeInHierarchy)
            {
                YaziliBaloncukBen.GetComponent<Image>().sprite = Scripts.GetComponent<OyuncuYaziliBalonlari>().BenBolSans;
                YaziliBaloncukBen.SetActive(true);
                GameObject.Find("Sesler").transform.GetChild(0).GetComponent<AudioSource>().Play(); //Butona basılınca başlayan ses efekti
                Scripts.GetComponent<PhotonView>().photonView.RPC("YaziliBaloncukGonder", PhotonTargets.Others, 3, Scripts.GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
            }
            BaloncukPenceresi.SetActive(false);
            BenimKartlarim.SetActive(true);
        }
    }
}
