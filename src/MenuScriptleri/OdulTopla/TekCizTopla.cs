/*
 * Claims a reward of 500 through CipTasHandler.TasGuncelle. Each click first calls
 * KullaniciBasarilari.TekliCizmeAnindaYenile. A signed-in player's claim, "tekciz*Id*Fuid", is
 * then encrypted and posted, and the coroutine credits 500 and hides this button only after a
 * "başarılı" reply. A guest gets the MBCizmeTekli PlayerPrefs flag and the 500 immediately.
 * Failures show a message on HataEkrani.
 */
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;
using MenuScriptleri.Cip_Tas;
using MenuScriptleri.Scripts;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.OdulTopla
{
	public class TekCizTopla : MonoBehaviour {
		const string UrlOe = "https://www.odul-sunucusu.example/GuncelleBasari.aspx";
		const string Kontrol = "tekciz";

		public GameObject BasarilarEkrani;
		public GameObject HataEkrani;
		public GameObject ScriptsObjesi;

		protected Player Ben;

		void OnMouseUpAsButton()
		{
			Ben = GameObject.Find ("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;

			// Runs on every click, before the guest branch and before any server answer.
			ScriptsObjesi.GetComponent<KullaniciBasarilari> ().TekliCizmeAnindaYenile ();

			if (!Ben.isMisafir) 
			{
				//ödülü topla
				string StringToEncrypt = "tekciz"+"*"+Ben.Id+"*"+Ben.Fuid;
				string Encrypted = Sifreleme.EncryptRijndael(StringToEncrypt);

				WWWForm form = new WWWForm();
				form.AddField("a",Encrypted);  

				WWW www = new WWW(UrlOe, form);  
				StartCoroutine(WaitForRequest(www));
			}
			else 
			{
				PlayerPrefs.SetString ("MBCizmeTekli", "true");
				ScriptsObjesi.GetComponent<CipTasHandler> ().TasGuncelle (500);
			}
		}

		IEnumerator WaitForRequest(WWW www)
		{  
			yield return www;  
			if (www.error != null) 
			{  
				HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");  
			}  
			else   
			{  
				
				// The reply body is decrypted before matching, so the cases compare plain text.
				string sonuc= Sifreleme.DecryptRijndael(www.text);

				switch (sonuc) 
				{
				case "hata":
					HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
					yield break;

				case "desifre hatasi":
					HataOlustu("Ödülü toplarken bir hata oluştu, lütfen oyunu yeniden başlatıp deneyin!");
					yield break;

				case "başarılı":
					break;

				// Unlisted replies stop here without crediting or showing anything.
				default:
					yield break;
					
				}

				ScriptsObjesi.GetComponent<CipTasHandler> ().TasGuncelle (500);
				gameObject.SetActive (false);
			}  
		}

		void HataOlustu(string mesaj)
		{
			// Writes into HataEkrani's child at index 4, which needs a Text component.
			HataEkrani.transform.GetChild (4).GetComponent<Text> ().text = mesaj;
			HataEkrani.SetActive (true);
			BasarilarEkrani.SetActive (false);
		}
	}
}
