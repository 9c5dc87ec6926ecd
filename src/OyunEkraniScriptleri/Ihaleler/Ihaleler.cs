/*
 * Click handlers for the bid buttons. Each class sends a fixed number to IhalePaneli.IhaleyeGir on
 * the shared ScriptsObjesi: 0 for pass and 5 through 13 for the bids. Unity calls
 * OnMouseUpAsButton only when the mouse is pressed and then released over the same Collider. Each
 * button object therefore needs a Collider as well as one of these scripts.
 */
using OyunEkraniScriptleri.Tekli;
using UnityEngine;

namespace OyunEkraniScriptleri.Ihaleler
{
    /// <summary>
    /// İhaleden pas geçmek için kullanılan metot
    /// </summary>
    public class IhalePas : MonoBehaviour
    {
        /// <summary>
        /// Must be set in the Inspector to an object that carries an IhalePaneli component.
        /// GetComponent runs again on every click.
        /// </summary>
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            // Pass goes through the same method as a bid, as 0. This is below every bid value sent
            // here, so a single int covers both passing and bidding.
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(0);
        }
    }

    #region İhale butonları
    /// <summary>
    /// The bid classes differ only in the constant they pass. Ihale5 sends 5, and Ihale13 sends 13.
    /// </summary>
    public class Ihale5 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(5);
        }
    }

    public class Ihale6 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(6);
        }
    }

    public class Ihale7 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(7);
        }
    }

    public class Ihale8 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(8);
        }
    }

    public class Ihale9 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(9);
        }
    }

    public class Ihale10 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(10);
        }
    }

    public class Ihale11 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(11);
        }
    }

    public class Ihale12 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(12);
        }
    }

    public class Ihale13 : MonoBehaviour
    {
        public GameObject ScriptsObjesi;
        void OnMouseUpAsButton()
        {
            ScriptsObjesi.GetComponent<IhalePaneli>().IhaleyeGir(13);
        }
    }
    #endregion
}
