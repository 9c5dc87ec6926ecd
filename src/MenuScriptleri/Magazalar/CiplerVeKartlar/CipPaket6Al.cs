/*
 * Opens the purchase confirmation for 3000000 Cip costing 9900 Tas; the values go into the
 * IslemiOnayla on child 4 of OnayEkrani, which spends nothing until clicked.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class CipPaket6Al : MonoBehaviour {
        public GameObject OnayEkrani;
        private const int Cip = 3000000;
        private const int Tas = 9900;

        private void OnMouseUpAsButton() {
            var onay = OnayEkrani.transform.GetChild(4).gameObject.GetComponent<IslemiOnayla>();
            onay.Cip = Cip;
            onay.Tas = Tas;
            onay.UrunTuru = "cip";
            OnayEkrani.SetActive(true);
        }
    }
}
