/*
 * Seeds the "MisafirUyeligi" preference with 0 only when it is absent, so an existing value is
 * never overwritten; a click hands guest login to the LoginManager on ScriptsObjesi.
 */
using UnityEngine;
using KullaniciTanimliScriptler;

namespace LoadingScreenScriptleri
{
    public class MisafirBaglan : MonoBehaviour
    {
        public GameObject ScriptsObjesi;

        private void Start()
        {
            if (!PlayerPrefs.HasKey("MisafirUyeligi"))
            {
                PlayerPrefs.SetInt("MisafirUyeligi", 0);
            }
        }

        private void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<LoginManager>().MisafirBaglan();
        }
    }
}
