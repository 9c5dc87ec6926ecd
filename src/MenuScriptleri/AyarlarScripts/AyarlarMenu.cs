/*
 * Applies saved settings to the settings menu: music on or off, sound effect sources enabled or
 * not, which skin toggles can be picked and which one is ticked. Start reads the settings and the
 * player record from the KullaniciBilgileri component and passes them to AyarlariUygula, which is
 * public so it can be called again with other values.
 */
using UnityEngine;
using UnityEngine.UI;
using KullaniciTanimliScriptler;

namespace MenuScriptleri.AyarlarScripts
{
    public class AyarlarMenu : MonoBehaviour
    {
        protected GameObject KullaniciBilgileri;
        protected Player Ben;
        protected AyarlarJson Ayarlar;
        public Toggle ToggleKlasikSkin;
        public Toggle ToggleKraliyetSkin;
        public Toggle ToggleSuratlarSkin;
        public GameObject Muzik;
        public GameObject TasSesi;
        public GameObject CipSesi;
        public GameObject RakipBulunduSesi;

        void Start()
        {
            KullaniciBilgileri = GameObject.Find("KullaniciBilgileri");
            // When no settings are loaded yet, Start returns early and leaves every menu object as
            // it was set in the scene.
            if (KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ayarlar == null)
            {
                return;
            }
            Ayarlar = KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ayarlar;
            Ben = KullaniciBilgileri.GetComponent<LoadingScreenScriptleri.KullaniciBilgileri>().Ben;
            AyarlariUygula(Ayarlar, Ben.SkinKraliyet, Ben.SkinSuratlar);
        }
        /// <summary>
        /// skinKraliyet and skinSuratlar decide whether those two toggles can be clicked; the
        /// classic toggle is never locked here.
        /// </summary>
        public void AyarlariUygula(AyarlarJson ayarlar, bool skinKraliyet, bool skinSuratlar)
        {
            //ÖZET: Muzik: Açılırsa "Muzik" pencereye atanan muzigi basar.
            if (!ayarlar.Muzik)
            {
                Muzik.SetActive(false);
            }
            else
            {
                Muzik.SetActive(true);
                // Checking isPlaying first keeps a track that is already running from restarting
                // each time settings are applied.
                if (!Muzik.GetComponent<AudioSource>().isPlaying)
                {
                    Muzik.GetComponent<AudioSource>().Play();
                }
            }
            if (!ayarlar.SesEfektleri)
            {
                // Ses_Click is looked up by name on each call, so it must exist and be active when
                // this runs.
                GameObject Ses_Click = GameObject.Find("Ses_Click");
                AudioSource audioSource = Ses_Click.GetComponent<AudioSource>();
                // Disabling the AudioSource components, rather than their objects, mutes them
                // while the GameObjects stay active.
                audioSource.enabled = false;
                TasSesi.GetComponent<AudioSource>().enabled = false;
                CipSesi.GetComponent<AudioSource>().enabled = false;
                RakipBulunduSesi.GetComponent<AudioSource>().enabled = false;
            }
            else
            {
                GameObject Ses_Click = GameObject.Find("Ses_Click");
                AudioSource audioSource = Ses_Click.GetComponent<AudioSource>();
                audioSource.enabled = true;
                TasSesi.GetComponent<AudioSource>().enabled = true;
                CipSesi.GetComponent<AudioSource>().enabled = true;
                RakipBulunduSesi.GetComponent<AudioSource>().enabled = true;
            }
            ToggleKraliyetSkin.interactable = skinKraliyet;
            ToggleSuratlarSkin.interactable = skinSuratlar;
            // Skin 0, 1 and 2 tick the classic, Kraliyet and Suratlar toggles; any other value
            // leaves all three as they were.
            switch (ayarlar.Skin)
            {
                case 0:
                    ToggleKlasikSkin.isOn = true;
                    ToggleKraliyetSkin.isOn = false;
                    ToggleSuratlarSkin.isOn = false;
                    break;
                case 1:
                    ToggleKraliyetSkin.isOn = true;
                    ToggleKlasikSkin.isOn = false;
                    ToggleSuratlarSkin.isOn = false;
                    break;
                case 2:
                    ToggleSuratlarSkin.isOn = true;
                    ToggleKlasikSkin.isOn = false;
                    ToggleKraliyetSkin.isOn = false;
                    break;
            }
        }
    }
}
