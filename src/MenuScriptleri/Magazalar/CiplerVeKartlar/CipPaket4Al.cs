/*
 * Opens the purchase confirmation for 500000 Cip costing 2900 Tas; the values go into the
 * IslemiOnayla on child 4 of OnayEkrani, which spends nothing until clicked.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar.CiplerVeKartlar {
    public class CipPaket4Al : MonoBehaviour {
        public GameObject OnayEkrani;
        private const int Cip = 500000;
        private const int Tas = 2900;

        private void OnMouseUpAsButton() {
            var onay = OnayEkrani.transform.GetChild(4).gameObject.GetComponent<IslemiOnayla>();
            onay.Cip = Cip;
            onay.Tas = Tas;
            onay.UrunTuru = "cip";
            OnayEkrani.SetActive(true);
        }
    }
}
