/*
 * Two seconds after Start, shows OylamaEkrani unless OySorma is 1, and only when ToplamOyun is
 * above 9 and a multiple of 5.
 */
using KullaniciTanimliScriptler;
using MenuScriptleri.Scripts;
using UnityEngine;

namespace MenuScriptleri.Oylama
{
	public class OylamaKontrol : MonoBehaviour {

		public GameObject OylamaEkrani;

		void Start()
		{
			Invoke ("OylamayiKontrolEt", 2f);
		}

		void OylamayiKontrolEt()
		{
			if (PlayerPrefs.HasKey ("OySorma"))
			if(PlayerPrefs.GetInt("OySorma") == 1)
					return;


			Player ben = GetComponent<KullaniciBasarilari> ().Ben;
			int toplamOyun = ben.ToplamOyun;

			// Totals of 10, 15 and 20 open it; 5 and 12 do not.
			if (toplamOyun > 9 && toplamOyun % 5 == 0) 
			{
				OylamaEkrani.SetActive (true);
			}
		}
	}
}
