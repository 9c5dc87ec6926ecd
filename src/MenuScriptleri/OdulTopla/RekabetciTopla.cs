/*
 * Runs a three-step reward ladder worth 20, 50 and 100, one step per click, picking the first step
 * whose Player flag (B_CK_IlkOdul, B_CK_IkinciOdul, B_CK_UcuncuOdul) is still false. For a
 * signed-in player the claim is encrypted and posted, and WaitForRequest credits the amount
 * through CipTasHandler.TasGuncelle and hides this button only when the decrypted reply is
 * "başarılı". A guest gets a PlayerPrefs flag and an immediate credit without the server.
 */
using LoadingScreenScriptleri;
using KullaniciTanimliScriptler;
using MenuScriptleri.Cip_Tas;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.OdulTopla
{
	public class RekabetciTopla : MonoBehaviour {

		const string UrlOe= "https://www.odul-sunucusu.example/GuncelleBasari.aspx";

		public GameObject BasarilarEkrani;
		public GameObject HataEkrani;
		public GameObject ScriptsObjesi;

		protected Player Ben;
		/// <summary>
		/// Amount credited once the server confirms; OnMouseUpAsButton sets it for the chosen step
		/// and WaitForRequest reads it.
		/// </summary>
		protected int EklenecekTas;

		/// <summary>
		/// Fetches the Player from the KullaniciBilgileri object on every click, so the step flags
		/// are read fresh each time.
		/// </summary>
		void OnMouseUpAsButton()
		{
			Ben = GameObject.Find ("KullaniciBilgileri").GetComponent<KullaniciBilgileri>().Ben;

			if (Ben.B_CK_IlkOdul == false) 
			{
				if (!Ben.isMisafir) 
				{
					//ödülü topla
					string StringToEncrypt = "ckilk"+"*"+Ben.Id+"*"+Ben.Fuid;
					// Payload is step tag, Id and Fuid joined by "*"; Id 42 and Fuid "abc" give
					// "ckilk*42*abc", which is encrypted and posted as field "a".
					string Encrypted = Sifreleme.EncryptRijndael (StringToEncrypt);

					WWWForm form = new WWWForm ();
					form.AddField ("a", Encrypted);  
						WWW www = new WWW (UrlOe, form);  
						StartCoroutine (WaitForRequest (www));
				}
				else 
				{
					PlayerPrefs.SetString ("MBCK_IlkOdul", "true");
					ScriptsObjesi.GetComponent<CipTasHandler> ().TasGuncelle (20);
				}
				// Set after StartCoroutine but still in time, because the coroutine pauses at its
				// first yield until the response arrives.
				EklenecekTas = 20;



			} 
			else 
			{
				if (Ben.B_CK_IlkOdul == true) 
				{
					if (Ben.B_CK_IkinciOdul == false) 
					{
						if (!Ben.isMisafir) 
						{
							//ödülü topla
							string StringToEncrypt = "ckikinci"+"*"+ Ben.Id +"*"+Ben.Fuid;
							string Encrypted = Sifreleme.EncryptRijndael(StringToEncrypt);

							WWWForm form = new WWWForm();
							form.AddField("a",Encrypted);

							WWW www = new WWW(UrlOe, form);
							StartCoroutine(WaitForRequest(www));

						}
						else
						{
							PlayerPrefs.SetString ("MBCK_IkinciOdul", "true");
							ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(50);
						}
						EklenecekTas = 50;
					}
					else
					{
						if (Ben.B_CK_UcuncuOdul == false)
						{
							if (!Ben.isMisafir)
							{
								//ödülü topla
								string StringToEncrypt = "ckucuncu"+"*"+ Ben.Id +"*"+Ben.Fuid;
								string Encrypted = Sifreleme.EncryptRijndael(StringToEncrypt);

								WWWForm form = new WWWForm();
								form.AddField("a",Encrypted);  
								WWW www = new WWW(UrlOe, form);  
								StartCoroutine(WaitForRequest(www));
							}
							else
							{
								PlayerPrefs.SetString ("MBCK_UcuncuOdul", "true");
								ScriptsObjesi.GetComponent<CipTasHandler>().TasGuncelle(100);
							}
							EklenecekTas = 100;
						}
						else
						{
							Debug.Log ("oyuncunun üç ödülüde almış gözüküyor, hata oluştu.");
						}
					}

				} 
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
				string sonuc= Sifreleme.DecryptRijndael(www.text);
				// Both error replies show the restart message; any reply not listed falls to
				// default and ends with no credit and no message.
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

				default:
					yield break;

				}

				ScriptsObjesi.GetComponent<CipTasHandler> ().TasGuncelle (EklenecekTas);
				gameObject.SetActive (false);
			}  
		}
		void HataOlustu(string mesaj)
		{
			// HataEkrani's fifth child (index 4) must carry a Text component.
			HataEkrani.transform.GetChild (4).GetComponent<Text> ().text = mesaj;
			HataEkrani.SetActive (true);
			BasarilarEkrani.SetActive (false);
		}
	}
}
