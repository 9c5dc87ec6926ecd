/*
 * Opens the purchase confirmation for the kraliyet card look at 300 Tas, passing UrunTuru kart so
 * IslemiOnayla calls KartGorseliGuncelle.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class KraliyetAl : MonoBehaviour {
        public GameObject OnayEkrani;
        private const int Tas = 300;

        private void OnMouseUpAsButton() {
            var onay = OnayEkrani.transform.GetChild(4).gameObject.GetComponent<IslemiOnayla>();
            onay.Tas = Tas;
            onay.UrunTuru = "kart";
            onay.KartGorseli = "kraliyet";
            OnayEkrani.SetActive(true);
        }
    }
}
