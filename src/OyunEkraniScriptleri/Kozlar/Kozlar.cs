using OyunEkraniScriptleri.Tekli;
using UnityEngine;

namespace OyunEkraniScriptleri.Kozlar
{
    /// <summary>
    /// Bu metotlar, oyun ekranında koz seçmeye yardımcı olur. Oyun başlamadan önce ihaleyi kazanan oyuncunun koz seçmesi için gereksinimleri yaratır.
    /// </summary>
    #region Koz butonlarındaki metotlar
    public class MacaSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            //Bu butona tıklandıysa koz olarak maçayı seç
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("maca");
        }
    }

    public class KupaSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            //Bu butona tıklandıysa koz olarak kupayı seç
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("kupa");
        }
    }

    public class KaroSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            //Bu butona tıklandıysa koz olarak karoyu seç
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("karo");
        }
    }

    public class SinekSec : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            //Bu butona tıklandıysa koz olarak sineği seç
            ScriptsObjesi.GetComponent<IhalePaneli>().KozuSec("sinek");
        }
    }
    #endregion
}
