/*
 * Toggles the leave-table confirmation panel; before opening it, writes a warning that leaving
 * costs twice the table's entry fee.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Tekli
{
    public class CikisEkraniAc : MonoBehaviour
    {
        public GameObject CikisEkrani, ScriptsObjesi;

        void OnMouseUpAsButton()
        {
            if (!CikisEkrani.activeInHierarchy)
            {
                int Cip;

                // The fee comes from the single-player Main in the GSingle scene and from
                // Esli.Main in any other scene, so ScriptsObjesi must carry the matching one.
                if (SceneManager.GetActiveScene().name == "GSingle") //tekli oyun sahnesi
                {
                    Cip = ScriptsObjesi.GetComponent<Main>().GirisBedeli;
                }
                else
                {
                    Cip = ScriptsObjesi.GetComponent<Esli.Main>().GirisBedeli;
                }
                // An entry fee of 5000 shows as 10.000 in red.
                string CipBedeli = (Cip * 2).ToString("N0", new CultureInfo("is-IS"));
                CikisEkrani.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Masadan ayrılırsan ceza olarak <color=#ff0000ff>" + CipBedeli +
                "</color> çip hesabından düşülecek. Çıkmak istediğine emin misin?";
                CikisEkrani.SetActive(true);
            }
            else
            {
                CikisEkrani.SetActive(false);
            }
        }
    }
}
