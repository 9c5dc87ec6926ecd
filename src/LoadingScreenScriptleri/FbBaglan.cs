/*
 * On click, starts the Facebook login through LoginManager, but only once the SDK reports that it
 * is initialized.
 */
using UnityEngine;
using Facebook.Unity;

namespace LoadingScreenScriptleri
{
    public class FbBaglan : MonoBehaviour
    {
        public GameObject ScriptsObjesi;

        void OnMouseUpAsButton()
        {
            if (FB.IsInitialized)
                ScriptsObjesi.GetComponent<LoginManager>().FacebookGirisYap();
        }
    }
}
