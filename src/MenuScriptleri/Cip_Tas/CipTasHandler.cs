/*
 * Changes the player's chip and stone totals, animates the on-screen counters and stores the new
 * totals. Start caches the player, settings and achievements from the KullaniciBilgileri object,
 * so every update method needs Start to have run first. Each update starts a counter tween from
 * the old value and adds the delta to the shared Player object. It then either posts an encrypted
 * record of the new totals, with WaitForRequest handling the reply, or, for a guest, writes them
 * to PlayerPrefs and refreshes user info. A floating text then shows the signed delta.
 */
using UnityEngine;
using System.Collections;
using KullaniciTanimliScriptler;
using System.Globalization;
using LoadingScreenScriptleri;
using UnityEngine.UI;
namespace MenuScriptleri.Cip_Tas
{
	public class CipTasHandler : MonoBehaviour
	{
		internal GameObject KullaniciBilgileri;
		internal Player Ben;
		internal AyarlarJson Ayarlar;
		internal BasarilarJson Basarilar;
		/// <summary>
		/// Server endpoints for each kind of update; the literal tag at the start of each payload
		/// (cip, tas, cvt, krt) matches the endpoint it is sent to.
		/// </summary>
		private const string UrlCip = "https://www.game-server.example/GuncelleCip.aspx";
		private const string UrlTas = "https://www.game-server.example/GuncelleTas.aspx";
		private const string UrlCipTas = "https://www.game-server.example/GuncelleCipTas.aspx";
		private const string UrlKart = "https://www.game-server.example/GuncelleKart.aspx";
		private const string Kontrol1 = "cip";
		private const string Kontrol2 = "tas";
		private const string Kontrol3 = "cvt";
		private const string Kontrol4 = "krt";
		public GameObject HataEkrani;
		public Text HataText;
		public GameObject AnimasyonTas, AnimasyonCip,TextCip,TextTas;

		void Start()
		{
			KullaniciBilgileri = GameObject.Find("KullaniciBilgileri");
			Ben = KullaniciBilgileri.GetComponent<KullaniciBilgileri>().Ben;
			Ayarlar = KullaniciBilgileri.GetComponent<KullaniciBilgileri>().Ayarlar;
			Basarilar = KullaniciBilgileri.GetComponent<KullaniciBilgileri>().Basarilar;
		}

		public void CipGuncelle(int cipsayisi)
		{
			// The tween is started before the addition so it receives the old total;
			// StartCoroutine runs it up to its first yield at once, writing that old value to the
			// counter.
			StartCoroutine(Cip(Ben.Cip, cipsayisi));
			Ben.Cip = Ben.Cip + cipsayisi;
			if (!Ben.isMisafir)
			{
				// Fields are joined with asterisks and the value sent is the new total, not the
				// delta: a player with 1000 chips gaining 250 sends cip*Id*Fuid*1250.
				string veriCip = "cip*" + Ben.Id + "*" + Ben.Fuid + "*" + Ben.Cip;
				string gidenveriCip = Sifreleme.EncryptRijndael(veriCip);
				WWWForm formCip = new WWWForm();
				formCip.AddField("a", gidenveriCip);

				WWW istekCip = new WWW(UrlCip, formCip);
				StartCoroutine(WaitForRequest(istekCip));
			}
			else
			{
				// Guests keep their totals only on the device, under MCip and MTas.
				PlayerPrefs.SetInt("MCip", Ben.Cip);
				KullaniciBilgileri.GetComponent<KullaniciBilgileri>().KullaniciBilgileriniTazele();
			}
			// A zero change still shows the floating text, reading 0; only positive values get a
			// plus sign, since negatives already carry their minus.
			if (cipsayisi > 0)
			{
				// N0 with the is-IS culture groups thousands with periods, so 12500 becomes
				// +12.500.
				AnimasyonCip.GetComponent<TextMesh>().text = "+" + cipsayisi.ToString("N0", new CultureInfo("is-IS"));
			}
			else
			{
				AnimasyonCip.GetComponent<TextMesh>().text = cipsayisi.ToString("N0", new CultureInfo("is-IS"));
			}
			AnimasyonCip.SetActive(true);

		}

		public void TasGuncelle(int tassayisi)
		{
			StartCoroutine(Tas(Ben.Tas, tassayisi));
			Ben.Tas = Ben.Tas + tassayisi;
			if (!Ben.isMisafir)
			{
				string veriTas = "tas*" + Ben.Id + "*" + Ben.Fuid + "*" + Ben.Tas;
				string gidenveriTas = Sifreleme.EncryptRijndael(veriTas);
				WWWForm formTas = new WWWForm();
				formTas.AddField("a", gidenveriTas);

				WWW istekTas = new WWW(UrlTas, formTas);
				StartCoroutine(WaitForRequest(istekTas));
			}
			else
			{
				PlayerPrefs.SetInt("MTas", Ben.Tas);
				KullaniciBilgileri.GetComponent<KullaniciBilgileri>().KullaniciBilgileriniTazele();
			}
			if (tassayisi > 0)
			{
				AnimasyonTas.GetComponent<TextMesh>().text = "+" + tassayisi.ToString("N0", new CultureInfo("is-IS"));
			}
			else
			{
				AnimasyonTas.GetComponent<TextMesh>().text = tassayisi.ToString("N0", new CultureInfo("is-IS"));
			}
			AnimasyonTas.SetActive(true);
		}

		public void CipVeTasGuncelle(int cipsayisi, int tassayisi)
		{
			StartCoroutine(Tas(Ben.Tas, tassayisi));
			StartCoroutine(Cip(Ben.Cip, cipsayisi));
			Ben.Cip = Ben.Cip + cipsayisi;
			Ben.Tas = Ben.Tas + tassayisi;
			if (!Ben.isMisafir)
			{
				string gidenVeri = "cvt*" + Ben.Id + "*" + Ben.Fuid + "*" + Ben.Tas + "*" + Ben.Cip;
				string sifreliVeri = Sifreleme.EncryptRijndael(gidenVeri);
				WWWForm form = new WWWForm();
				form.AddField("a", sifreliVeri);

				WWW istek = new WWW(UrlCipTas, form);
				StartCoroutine(WaitForRequest(istek));

			}
			else
			{
				PlayerPrefs.SetInt("MCip", Ben.Cip);
				PlayerPrefs.SetInt("MTas", Ben.Tas);
				KullaniciBilgileri.GetComponent<KullaniciBilgileri>().KullaniciBilgileriniTazele();
			}
			// Unlike the single-value methods, a zero delta here leaves that floating text
			// untouched.
			if (cipsayisi != 0)
			{
				if (cipsayisi > 0)
				{
					AnimasyonCip.GetComponent<TextMesh>().text = "+" + cipsayisi.ToString("N0", new CultureInfo("is-IS"));
				}
				else
				{
					AnimasyonCip.GetComponent<TextMesh>().text = cipsayisi.ToString("N0", new CultureInfo("is-IS"));
				}
				AnimasyonCip.SetActive(true);
			}

			if (tassayisi != 0)
			{
				if (tassayisi > 0)
				{
					AnimasyonTas.GetComponent<TextMesh>().text = "+" + tassayisi.ToString("N0", new CultureInfo("is-IS"));
				}
				else
				{
					AnimasyonTas.GetComponent<TextMesh>().text = tassayisi.ToString("N0", new CultureInfo("is-IS"));
				}
				AnimasyonTas.SetActive(true);
			}
		}

		/// <summary>
		/// Applies a stone change tied to a card design. For registered players the design name
		/// travels as the last payload field. Guests get a PlayerPrefs flag only for kraliyet or
		/// suratlar; any other name stores just the stones.
		/// </summary>
		public void KartGorseliGuncelle(string kartGorseli, int tassayisi)
		{
			StartCoroutine(Tas(Ben.Tas, tassayisi));
			Ben.Tas = Ben.Tas + tassayisi;
			if (!Ben.isMisafir)
			{
				string gidenVeri = "krt*" + Ben.Id + "*" + Ben.Fuid + "*" + Ben.Tas + "*" + kartGorseli;
				string sifreliVeri = Sifreleme.EncryptRijndael(gidenVeri);
				WWWForm form = new WWWForm();
				form.AddField("a", sifreliVeri);

				WWW istek = new WWW(UrlKart, form);
				StartCoroutine(WaitForRequest(istek));
			}
			else
			{
				PlayerPrefs.SetInt("MTas", Ben.Tas);
				switch (kartGorseli)
				{
					case "kraliyet":PlayerPrefs.SetString("MSkinKraliyet", "true");
						break;
					case "suratlar": PlayerPrefs.SetString("MSkinSuratlar", "true");
						break;

				}
				KullaniciBilgileri.GetComponent<KullaniciBilgileri>().KullaniciBilgileriniTazele();
			}
			if (tassayisi > 0)
			{
				AnimasyonTas.GetComponent<TextMesh>().text = "+" + tassayisi.ToString("N0", new CultureInfo("is-IS"));
			}
			else
			{
				AnimasyonTas.GetComponent<TextMesh>().text = tassayisi.ToString("N0", new CultureInfo("is-IS"));
			}
			AnimasyonTas.SetActive(true);
		}

		IEnumerator WaitForRequest(WWW www)
		{
			// Yielding the WWW suspends until the request finishes. A transport error, and every
			// reply other than başarılı, shows the error screen, each with its own code, and the
			// local totals already changed are kept.
			yield return www;

			if (www.error != null)
			{
				HataOlustu("İşlem sırasında bilinmeyen bir hata oluştu. İnternet bağlantınızı kontrol ediniz.\nHata kodu: 228");
			}
			else
			{
				// The reply is decrypted with Sifreleme before it is compared with the known
				// replies.
				string sonuc = Sifreleme.DecryptRijndael(www.text);
				switch (sonuc)
				{
					case "başarılı":
						KullaniciBilgileri.GetComponent<KullaniciBilgileri>().KullaniciBilgileriniTazele();
						break;
					case "hata":
						HataOlustu("İşlem sırasında bilinmeyen bir hata oluştu. İnternet bağlantınızı kontrol ediniz.\nHata kodu: 695");
						break;
					case "desifre hatasi":
						HataOlustu("İşlem sırasında bilinmeyen bir hata oluştu. İnternet bağlantınızı kontrol ediniz.\nHata kodu: 698");
						break;
					default:
						HataOlustu("İşlem sırasında bilinmeyen bir hata oluştu. İnternet bağlantınızı kontrol ediniz.\nHata kodu: 691");
						break;
				}
			}
			www.Dispose();
		}

		IEnumerator Tas(int orjinalTas, int eklenenTas)
		{
			// A zero delta ends the tween at once, leaving the counter text as it was.
			if (eklenenTas == 0)
			{
				yield break;
			}
			float gecenzaman = 0;
			const float artisMiktari = 0.01f;
			float zaman = 1f;

			int orjinal = orjinalTas;
			int hedef = orjinal + eklenenTas;

			// Progress grows by 0.01 per frame, not per second, so the count takes about a hundred
			// frames. The extra step past 1 lets the last pass reach the target, since Lerp clamps
			// t at 1. From 1000 adding 500, t of 0.5 shows 1.250.
			while (gecenzaman <= zaman + artisMiktari)
			{
				int rakam = (int)Mathf.Lerp(orjinal, hedef, gecenzaman / zaman);						
				TextTas.GetComponent<Text>().text = rakam.ToString("N0", new CultureInfo("is-IS"));
				gecenzaman += artisMiktari;
				yield return null;
			}
		}
		IEnumerator Cip(int orjinalCip, int eklenenCip)
		{
			if (eklenenCip == 0)
			{
				yield break;
			}
			float gecenzaman = 0;
			const float artisMiktari = 0.01f;
			float zaman = 1f;

			int orjinal = orjinalCip;
			int hedef = orjinal + eklenenCip;

			while (gecenzaman <= zaman + artisMiktari)
			{
				int rakam = (int)Mathf.Lerp(orjinal, hedef, gecenzaman / zaman);
				TextCip.GetComponent<Text>().text = rakam.ToString("N0", new CultureInfo("is-IS"));
				gecenzaman += artisMiktari;
				yield return null;
			}
		}

		private void HataOlustu(string mesaj)
		{
			HataText.text = mesaj;
			HataEkrani.SetActive(true);
		}
	}
}
