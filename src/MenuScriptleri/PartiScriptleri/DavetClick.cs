/*
 * Opens an invite bubble beside a friend entry, using Canvas_Pencereler cached in Start. When the
 * player is in a full Photon room, the canvas's child at index 13 shows "Parti dolu." instead.
 * Otherwise a prefab clone is filled from the parent's Arkadas component, and inside a room the
 * invite button that does not match the room's "gm" mode is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using MenuScriptleri.Scripts;

namespace MenuScriptleri.PartiScriptleri
{
	public class DavetClick : MonoBehaviour {

		public GameObject DavetBaloncuguPrefab;
		protected GameObject CanvasPencereler;

		void Start () 
		{
			CanvasPencereler = GameObject.Find ("Canvas_Pencereler");
		}
		
		void OnMouseUpAsButton () 
		{

			if (PhotonNetwork.connected&&PhotonNetwork.inRoom)
			{
				//parti oluşturulmuş(kurucu) yada katılınmış
				if (PhotonNetwork.room.PlayerCount == PhotonNetwork.room.MaxPlayers) 
				{
					GameObject hataEkrani = CanvasPencereler.transform.GetChild (13).gameObject;
					// Switching it off before reopening makes it re-enable even when it is already
					// showing.
					hataEkrani.SetActive(false);
					hataEkrani.transform.GetChild (1).GetComponent<Text> ().text = "Parti dolu.";
					hataEkrani.SetActive(true);
					return;
				}

			}

			float x = this.transform.position.x;
			float y = this.transform.position.y;
			GameObject Clone= Instantiate (DavetBaloncuguPrefab, new Vector2(0,0),Quaternion.identity  );
			Clone.transform.SetParent(CanvasPencereler.transform, false);
			// The offset is in world units from this button; a button at (1.0, -2.0) puts the
			// bubble at (4.2, -1.3).
			Clone.transform.position = new Vector2( x + 3.2f, y + 0.7f);

			string arkadasFuid = transform.parent.gameObject.GetComponent<KullaniciTanimliScriptler.Arkadas>().Fuid;
			string arkadasAdi = transform.parent.gameObject.GetComponent<KullaniciTanimliScriptler.Arkadas>().AdSoyad;

			(Clone.transform.GetChild(1).gameObject).GetComponent<Text>().text = arkadasAdi;
			(Clone.transform.GetChild(2).gameObject).GetComponent<TekliDavet>().ArkadasinFuid=arkadasFuid;
			(Clone.transform.GetChild(3).gameObject).GetComponent<EsliDavet>().ArkadasinFuid=arkadasFuid;

			if (PhotonNetwork.connected && PhotonNetwork.inRoom) 
			{
				// Child 2 holds TekliDavet and child 3 holds EsliDavet. "tekli" greys out child 3,
				// "esli" greys out child 2, and any other mode leaves both usable.
				switch (PhotonNetwork.room.CustomProperties ["gm"].ToString ()) 
				{
				case "tekli":
					(Clone.transform.GetChild(3).gameObject).GetComponent<BoxCollider2D>().enabled=false;
					(Clone.transform.GetChild(3).gameObject).GetComponent<Image>().color = new Color (0.5f, 0.5f, 0.5f, 1f);

					break;
				case "esli":
					(Clone.transform.GetChild(2).gameObject).GetComponent<BoxCollider2D>().enabled=false;
					(Clone.transform.GetChild(2).gameObject).GetComponent<Image>().color = new Color (0.5f, 0.5f, 0.5f, 1f);


					break;

				}
			}
		}
	}
}
