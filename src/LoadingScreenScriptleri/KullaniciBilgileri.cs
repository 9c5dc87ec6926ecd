/*
 * Refreshes the player profile held in Ben and pushes it into the menu components on the "Scripts"
 * object. For a registered player it posts an encrypted id string to a server, waits for the reply
 * in a coroutine, decrypts it and copies the fields of its "Degisenler" object onto Ben. For a
 * guest it reads the values from PlayerPrefs and runs the same menu update at once. Both paths
 * hand Ben to KullaniciBasarilari before calling BasarilariGuncelle, passing true for guests and
 * false for server data. Ayarlar goes to AyarlariUygula unchanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using MenuScriptleri.AyarlarScripts;
using MenuScriptleri.Scripts;
using UnityEngine;
using System.Text;
using KullaniciTanimliScriptler;

namespace LoadingScreenScriptleri
{
    public class KullaniciBilgileri : MonoBehaviour
    {
        private const string Url = "https://www.gameserver.example/GuncelleKullanici.aspx";
        
        /// <summary>
        /// Ben is the profile that both refresh paths overwrite field by field and then give to
        /// KullaniciBasarilari.
        /// </summary>
        public Player Ben = new Player();
        /// <summary>
        /// Nothing in this class fills Ayarlar; it is passed as it stands to AyarlariUygula after
        /// each refresh.
        /// </summary>
        public AyarlarJson Ayarlar = new AyarlarJson();
        public BasarilarJson Basarilar = new BasarilarJson();
       


        private void Awake()
        {

            // Keeps this component alive across scene loads, so Ben and Ayarlar survive scene
            // changes.
            DontDestroyOnLoad(gameObject);
        }

        public void KullaniciBilgileriniTazele()
        {
            // Guests have no server account, so their figures come from local PlayerPrefs instead
            // of a request.
            if (!Ben.isMisafir)
            {
                
                // The fixed prefix, Ben.Id and Ben.Fuid are joined by asterisks, so Id 42 and Fuid
                // "abc" give the prefix followed by "*42*abc".
                string raw = "<SECRET_PREFIX>*" + Ben.Id+ "*"+ Ben.Fuid;

                string encdata = Sifreleme.EncryptRijndael(raw);

                WWWForm form = new WWWForm();
                // The whole encrypted payload travels as the single form field "a".
                form.AddField("a", encdata);
                WWW www = new WWW(Url, form);
                // The request runs asynchronously, so this method returns before Ben is updated
                // and callers cannot read fresh values right after it.
                StartCoroutine(WaitForRequest(www));

                Debug.Log("kullanici bilgileri tazeleniyor");
              
            }
            else
            {
                MisafirBilgileriniOku();

                // Requires an active object named "Scripts" that carries all four components;
                // GameObject.Find returns null otherwise and the GetComponent calls would throw.
                GameObject scripts = GameObject.Find("Scripts");
                scripts.GetComponent<KullaniciBasarilari>().Ben = Ben;
                // Ben must be assigned first, because BasarilariGuncelle works on that component's
                // own Ben.
                scripts.GetComponent<KullaniciBasarilari>().BasarilariGuncelle(true);
                scripts.GetComponent<ProfilBilgileri>().ProfilBilgileriniYerlestir();
                scripts.GetComponent<AnaMenuBilgileri>().AnaMenuBilgileriniYerlestir();
                scripts.GetComponent<AyarlarMenu>().AyarlariUygula(Ayarlar, Ben.SkinKraliyet, Ben.SkinSuratlar);
            }
        }

        /// <summary>
        /// Reads a guest's figures and reward flags from the M... PlayerPrefs keys into Ben.
        /// </summary>
        internal void MisafirBilgileriniOku()
        {
            Ben.Cip = PlayerPrefs.GetInt("MCip");
            Ben.Tas = PlayerPrefs.GetInt("MTas");
            Ben.Tecrube = PlayerPrefs.GetInt("MTecrube");
            Ben.KazanilanOyun = PlayerPrefs.GetInt("MKazanilanOyun");
            Ben.BatilanOyun = PlayerPrefs.GetInt("MBatilanOyun");
            Ben.ToplamOyun = PlayerPrefs.GetInt("MToplamOyun");
            Ben.SkinKraliyet = Convert.ToBoolean(PlayerPrefs.GetString("MSkinKraliyet"));
            Ben.SkinSuratlar = Convert.ToBoolean(PlayerPrefs.GetString("MSkinSuratlar"));
            Ben.B_IlkOyunTekli = Convert.ToBoolean(PlayerPrefs.GetString("MBIlkOyunTekli"));
            Ben.B_CizmeTekli = Convert.ToBoolean(PlayerPrefs.GetString("MBCizmeTekli"));
            Ben.B_IlkAlisveris = Convert.ToBoolean(PlayerPrefs.GetString("MBIlkAlisveris"));
            Ben.B_CK_IlkOdul = Convert.ToBoolean(PlayerPrefs.GetString("MBCK_IlkOdul"));
            Ben.B_CK_IkinciOdul = Convert.ToBoolean(PlayerPrefs.GetString("MBCK_IkinciOdul"));
            Ben.B_CK_UcuncuOdul = Convert.ToBoolean(PlayerPrefs.GetString("MBCK_UcuncuOdul"));
            Ben.B_OK_IlkOdul = Convert.ToBoolean(PlayerPrefs.GetString("MBOK_IlkOdul"));
            Ben.B_OK_IkinciOdul = Convert.ToBoolean(PlayerPrefs.GetString("MBOK_IkinciOdul"));
            Ben.B_OK_UcuncuOdul = Convert.ToBoolean(PlayerPrefs.GetString("MBOK_UcuncuOdul"));
            Ben.B_CizmeEsli = Convert.ToBoolean(PlayerPrefs.GetString("MBCizmeEsli"));
            Ben.B_IlkOyunEsli = Convert.ToBoolean(PlayerPrefs.GetString("MBIlkOyunEsli"));
        }

        /// <summary>
        /// Coroutine started by KullaniciBilgileriniTazele; it applies the server reply to Ben and
        /// then refreshes the menus.
        /// </summary>
        IEnumerator WaitForRequest(WWW www)
        {

            // Suspends until the WWW request finishes, whether it succeeds or fails.
            yield return www;

            // check for errors
            if (www.error == null)
            {
                

                // The reply is decrypted as a whole; "hata" and "desifre hatasi" are the two error
                // answers, and both leave Ben and the menus untouched.
                var data = Sifreleme.DecryptRijndael(www.text);
                switch (data)
                {
                    case "hata":
                        Debug.Log("hata");
                        break;
                    case "desifre hatasi":
                        Debug.Log("hata");
                        break;

                    default:
                        Debug.Log(data);
                        // The decrypted text must be a JSON object with a "Degisenler" key; that
                        // sub-object is re-serialized and mapped onto the Degisenler class.
                        JsonData jsonVeri = JsonMapper.ToObject(data);
                        var degisenler = JsonMapper.ToObject<Degisenler>(jsonVeri["Degisenler"].ToJson());
                        // Server values replace Ben's current figures and flags outright, with no
                        // merging.
                        Ben.Cip = degisenler.Cip;
                        Ben.Tas = degisenler.Tas;
                        Ben.Tecrube = degisenler.Tecrube;
                        Ben.ToplamOyun = degisenler.ToplamOyun;
                        Ben.KazanilanOyun = degisenler.KazanilanOyun;
                        Ben.BatilanOyun = degisenler.BatilanOyun;
                        Ben.SkinKraliyet = degisenler.SkinKraliyet;
                        Ben.SkinSuratlar = degisenler.SkinSuratlar;

                        Ben.B_FacePaylas = degisenler.B_FacePaylas;
                        Ben.B_FaceDavet = degisenler.B_FaceDavet;
                        Ben.B_CizmeTekli = degisenler.B_CizmeTekli;
                        Ben.B_CizmeEsli = degisenler.B_CizmeEsli;
                        Ben.B_CizmeDortlu = degisenler.B_CizmeDortlu;
                        Ben.B_IlkOyunTekli = degisenler.B_IlkOyunTekli;
                        Ben.B_IlkOyunEsli = degisenler.B_IlkOyunEsli;
                        Ben.B_IlkOyunDortlu = degisenler.B_IlkOyunDortlu;
                        Ben.B_IlkAlisveris = degisenler.B_IlkAlisveris;
                        Ben.B_CK_IlkOdul = degisenler.B_CK_IlkOdul;
                        Ben.B_CK_IkinciOdul = degisenler.B_CK_IkinciOdul;
                        Ben.B_CK_UcuncuOdul = degisenler.B_CK_UcuncuOdul;
                        Ben.B_OK_IlkOdul = degisenler.B_OK_IlkOdul;
                        Ben.B_OK_IkinciOdul = degisenler.B_OK_IkinciOdul;
                        Ben.B_OK_UcuncuOdul = degisenler.B_OK_UcuncuOdul;


                        // Same menu update as the guest path, except that BasarilariGuncelle
                        // receives false.
                        GameObject scripts = GameObject.Find("Scripts");
                        scripts.GetComponent<KullaniciBasarilari>().Ben = Ben;
                        scripts.GetComponent<KullaniciBasarilari>().BasarilariGuncelle(false);
                        scripts.GetComponent<ProfilBilgileri>().ProfilBilgileriniYerlestir();
                        scripts.GetComponent<AnaMenuBilgileri>().AnaMenuBilgileriniYerlestir();
                        scripts.GetComponent<AyarlarMenu>().AyarlariUygula(Ayarlar, Ben.SkinKraliyet, Ben.SkinSuratlar);
                        break;
                }
            }
            else
            {
                // On a transport error only the message is logged; Ben and the menus keep their
                // previous state.
                Debug.Log(www.error);
            }
            // Releases the request once either branch has run.
            www.Dispose();
        }

        /// <summary>
        /// Shape of the "Degisenler" object in the server reply; LitJson matches JSON keys to these
        /// property names, so renaming a property stops that value from being filled.
        /// </summary>
        internal class Degisenler
        {
            public int Cip { get; set; }
            public int Tas { get; set; }
            public int Tecrube { get; set; }
            public int ToplamOyun { get; set; }
            public int KazanilanOyun { get; set; }
            public int BatilanOyun { get; set; }
            public bool SkinKraliyet { get; set; }
            public bool SkinSuratlar { get; set; }
            public bool B_FacePaylas { get; set; }
            public bool B_FaceDavet { get; set; }
            public bool B_CizmeTekli { get; set; }
            public bool B_CizmeEsli { get; set; }
            public bool B_CizmeDortlu { get; set; }
            public bool B_IlkOyunTekli { get; set; }
            public bool B_IlkOyunEsli { get; set; }
            public bool B_IlkOyunDortlu { get; set; }
            public bool B_IlkAlisveris { get; set; }
            public bool B_CK_IlkOdul { get; set; }
            public bool B_CK_IkinciOdul { get; set; }
            public bool B_CK_UcuncuOdul { get; set; }
            public bool B_OK_IlkOdul { get; set; }
            public bool B_OK_IkinciOdul { get; set; }
            public bool B_OK_UcuncuOdul { get; set; }
        }
    }

}
