/*
 * Runs the Photon Chat side of the menu: the connection keyed by the player's Fuid, friend online
 * status, party invites and the party text channel. ArkadasSiralama fills Arkadaslar and then
 * calls ChatBaglantisiniBaslat. OnConnected registers ArkadasSiralama.ArkadasFuidleri as chat
 * friends, so OnStatusUpdate can move and mark rows and update the online badge. Invites travel as
 * private messages of the form "mode*room". A bare "reddet" message is a refusal. Update must call
 * Service every frame, or no callbacks arrive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExitGames.Client.Photon.Chat;
using KullaniciTanimliScriptler;
using MenuScriptleri.PartiScriptleri;
using UnityEngine;
using UnityEngine.UI;

namespace MenuScriptleri.Scripts
{
    public class ChatManager : MonoBehaviour, IChatClientListener
    {
        private const string ChatAppId = "YOUR_PHOTON_CHAT_APP_ID";
        private const string ChatVersion = "1.12";
		/// <summary>
		/// These tokens are both message prefixes and the mode names that PunManager compares
		/// against.
		/// </summary>
		protected const string Tekli = "tekli", Esli = "esli", Reddet = "reddet";
        protected Player Ben;

        public ChatClient Cclient;
        public GameObject DavetEkrani,BilgiMesaji,ArkadaslarEkrani, ArkadaslarButton;
        public Text MesajGirisi, ChatAlani;
        public string PartiChatKanali;
        public InputField MesajInput;
        public GameObject ArkadaslarBildirim;
        public int OnlineArkadasSayisi;
        internal List<GameObject> Arkadaslar = new List<GameObject>();
        /// <summary>
        /// Does nothing for a null player. It also reconnects after a disconnect, and each call
        /// replaces Cclient with a new client.
        /// </summary>
        public void ChatBaglantisiniBaslat(Player ben)
        {
            if (ben != null)
            {
                this.Ben = ben;
                Cclient = new ChatClient(this) { ChatRegion = "EU" };
                Cclient.Connect(ChatAppId, ChatVersion, new AuthenticationValues(ben.Fuid));
				
            }
           
        }

        /// <summary>
        /// The invite is only sent if PunManager's chip check passes. For example, a new party
        /// sends "esli*" plus the first 18 characters of a Guid, which are the first three
        /// hyphen-separated groups.
        /// </summary>
        public void ArkadasiDavetEt(string davetEdilecekArkadasinFuid, string oyunModu)
        {
            ArkadaslarEkrani.SetActive(false);
            var cipTamam = GetComponent<PunManager>().CipKontrolu();
            if (cipTamam == false)
                return;
            // When already in a room, that room's name is shared, so the friend joins the existing
            // party.
            if (PhotonNetwork.connected && PhotonNetwork.inRoom)//Zaten bir odadaysan
            {
                //SAHİP OLDUĞUN PARTİ ODASINI PAYLAŞ
                var partiOdasi = PhotonNetwork.room.Name;
                Cclient.SendPrivateMessage(davetEdilecekArkadasinFuid, oyunModu + "*" + partiOdasi);
                BilgiMesajiYayinla("Davet gönderildi.");
            }
            else//Başka odada değilsen
            {
                //Parti Odası Kur
                var partiOdasiAdi = Guid.NewGuid().ToString().Substring(0, 18);
                GetComponent<PunManager>().PartiOdasiKur(oyunModu,partiOdasiAdi);
                //Ve bu davet edilen kişiyle o parti odasının adını paylaş
                Cclient.SendPrivateMessage(davetEdilecekArkadasinFuid, oyunModu + "*" + partiOdasiAdi);
                BilgiMesajiYayinla("Davet gönderildi.");
            }
        }


        /// <summary>
        /// The friends button's collider stays disabled until the invite is accepted, rejected or
        /// times out. Only one invite bubble is kept.
        /// </summary>
        private void OyunaDavetGeldi(string davetEdenArkadasFuid,string oyunModu, string partiOdasi)
        {
            //Eğer oyuna girmeden önceki ekrandaysak davet geldiğinde arkadaşlar ekranını kapat.
            ArkadaslarEkrani.SetActive(false);
            //ponce geri butonu iptal edelim ta ki davete yanıt veriyor
            ArkadaslarButton.GetComponent<BoxCollider2D>().enabled = false;
			//Daha önceden duran bir Davet baloncuğu varsa sil.
			if (GameObject.Find("DavetBaloncuguPrefab(Clone)") != null)
			{
				Destroy(GameObject.Find("DavetBaloncuguPrefab(Clone)"));
			}
			Cevrimdisiyim(); //Daveti kabulden önce yoğun olarak gitmememiz lazım
            // Returns an empty string if the sender is not among the friend rows, so the text then
            // starts with " seni".
            var davetEdenArkadas = ArkadasinFuidiAdSoyadaCevir(davetEdenArkadasFuid);
            DavetEkrani.transform.GetChild(1).GetComponent<Text>().text = davetEdenArkadas + " seni oyuna davet ediyor!";
            Debug.Log(davetEdenArkadas + " bir davet gönderdi ve parti odası : " + partiOdasi);
			switch(oyunModu)
			{
				case Tekli:
				DavetEkrani.transform.GetChild(3).GetComponent<Text>().text = "Tekli";
				break;
				case Esli:
				DavetEkrani.transform.GetChild(3).GetComponent<Text>().text = "Eşli";
				break;
			}
            DavetEkrani.transform.GetChild(4).GetComponent<DavetiKabulEt>().GirilecekPartiOdasininAdi = partiOdasi;
            DavetEkrani.transform.GetChild(5).GetComponent<DavetiReddet>().BanaDavetGonderenFuid = davetEdenArkadasFuid;
            DavetEkrani.SetActive(true);
            // Cancelling first makes a newer invite restart the 20-second timeout instead of
            // adding a second one.
            CancelInvoke("DaveteYanitVermedim");
            Invoke("DaveteYanitVermedim",20);

        }

        /// <summary>
        /// Joins only when connected and not already in a room. PartiHazirlikStage is set before
        /// the join so PunManager treats the room as a party. The button is re-enabled in both
        /// cases.
        /// </summary>
        public void DavetiKabulEt(string partiOdasi)
        {
            CancelInvoke("DaveteYanitVermedim");
            if (PhotonNetwork.connected && !PhotonNetwork.inRoom)
            {
                GetComponent<PunManager>().PartiHazirlikStage = true;
                PhotonNetwork.JoinRoom(partiOdasi);
                Debug.Log("parti odasına girmiş olmam gerek");
            }
            else
            {
                BilgiMesajiYayinla("Bağlantı kurulamadı, oyunu yeniden başlat!");
            }
			ArkadaslarButton.GetComponent<BoxCollider2D>().enabled = true;
		}

        public void DavetiReddet(string davetGonderenArkadasFuid)
        {
            CancelInvoke("DaveteYanitVermedim"); 
            Cevrimiciyim(); //Daveti reddettiyse artık diğer arkadaşlar bizim daveti kabul etmediğimizi bilmeli.
            // The reply is the bare reject token with no '*', which the inviter's OnPrivateMessage
            // treats as a refusal.
            Cclient.SendPrivateMessage(davetGonderenArkadasFuid,Reddet);
			ArkadaslarButton.GetComponent<BoxCollider2D>().enabled = true;
		}

        /// <summary>
        /// Timeout target of the Invoke in OyunaDavetGeldi: it closes the invite screen as if the
        /// invite had been ignored.
        /// </summary>
        private void DaveteYanitVermedim()
        {
            Cevrimiciyim(); //Davete yanıt vermediysek artık diğer arkadaşlar bizim daveti kabul etmediğimizi bilmeli.
			ArkadaslarButton.GetComponent<BoxCollider2D>().enabled = true; //ponce geri butonu aktif ediyoruz
			DavetEkrani.SetActive(false);
        }

        private void DavetReddedildi(string davetimiReddedenArkadasFuid)
        {
            var reddedenArkadas = ArkadasinFuidiAdSoyadaCevir(davetimiReddedenArkadasFuid);
            BilgiMesajiYayinla(reddedenArkadas +" davetini reddetti.");

        }

        /// <summary>
        /// The party channel is named after the current Photon room. PartiChatKanali is set only
        /// when OnSubscribed reports success.
        /// </summary>
        internal void ChatOdasinaGir()
        {
            if (PhotonNetwork.connected && PhotonNetwork.inRoom)
            {
                Cclient.Subscribe(new string[] { PhotonNetwork.room.Name });
            }
        }

        internal void PartiChatOdasindanAyril()
        {
            Cclient.Unsubscribe(new string[] {PartiChatKanali});
        
            // Clearing the channel name makes MesajGonder and OnGetMessages ignore the party
            // channel from here on.
            PartiChatKanali = null;
            ChatAlani.text = string.Empty;
        }

        /// <summary>
        /// Nothing is written to ChatAlani here: a sent message appears only when it comes back
        /// through OnGetMessages as the player's own message.
        /// </summary>
        public void MesajGonder()
        {

            if (String.IsNullOrEmpty(MesajGirisi.text) || String.IsNullOrEmpty(PartiChatKanali))
            {
                return;
            }
            var yollanacakMesaj = MesajGirisi.text;
            MesajInput.text = string.Empty;
            Cclient.PublishMessage(PartiChatKanali,yollanacakMesaj);
        }

		#region PhotonChatListener
		/// <summary>
		/// Messages the player sent are only logged.
		/// </summary>
		public void OnPrivateMessage(string sender, object message, string channelName)
		{
			//Önce mesajı bana gönderen kişi ben değilsem if bloğuna girip mesajı değerlendir.
			if (sender != Ben.Fuid)
			{
				try
				{
					string gelenMesaj = message.ToString();
					var gelenMesajiBol = gelenMesaj.Split('*');
					// A bare reject message has no '*', so index 1 throws and the exception is
					// caught and logged. Unknown prefixes and empty room names are also thrown
					// into the same catch.
					if (!String.IsNullOrEmpty(gelenMesajiBol[1]))
					{
						if (gelenMesajiBol[0] == Tekli || gelenMesajiBol[0] == Esli)
						{
							OyunaDavetGeldi(sender, gelenMesajiBol[0],gelenMesajiBol[1]);
						}
						else
						{
							throw new Exception();
						}
					}
					else
					{
						throw new Exception();
					}


				}
				catch (Exception e)
				{
					Debug.Log(e.Message);
				}


				// This check runs after the try block, so refusals are handled even though their
				// parse above failed.
				if (message.ToString() == Reddet)
				{
					DavetReddedildi(sender);
				}
			}
			else
			{
				Debug.Log("Chatte gönderdiğim mesaj kendime geldi ve mesaj şu : " + message);
			}
		}

		/// <summary>
		/// Messages from any channel other than the current party channel are dropped. The player's
		/// own lines are shown in orange under Ben.AdSoyad, and others in green.
		/// </summary>
		public void OnGetMessages(string channelName, string[] senders, object[] messages)
		{
			if (channelName != PartiChatKanali)
			{
				return;
			}
			for (int i = 0; i < senders.Length; i++)
			{
				var gelenMesajiYollayan = senders[i];
				var gelenMesaj = messages[i].ToString();
				if (gelenMesajiYollayan == Ben.Fuid)
				{
					GelenMesajiYazdir(Ben.AdSoyad, gelenMesaj, true);
				}
				else
				{
					var mesajiYollayaninAdSoyadi = FuidiIsmeCevir(gelenMesajiYollayan);
					GelenMesajiYazdir(mesajiYollayaninAdSoyadi, gelenMesaj, false); 
				}
			}
		}

		/// <summary>
		/// Matches the sender against the "fuid" custom property of the other room players and
		/// returns their "ad". It returns null if none matches, and the name then prints as empty.
		/// </summary>
		private string FuidiIsmeCevir(string fuid)
		{
		
			var photonPlayerlar = PhotonNetwork.otherPlayers.ToList();
			for (int i = 0; i < photonPlayerlar.Count; i++)
			{
				var oyuncu = photonPlayerlar[i];
				var oyuncununFuidi = oyuncu.CustomProperties["fuid"].ToString();
				if (oyuncununFuidi == fuid)
				{
					return oyuncu.CustomProperties["ad"].ToString();
				}
			}
			return null;
		}

		private void GelenMesajiYazdir(string gonderenAdSoyad, string mesaj, bool benMi)
		{
			if (benMi)
			{
				ChatAlani.text += "\n<color=#FF6E00FF><b>" + gonderenAdSoyad + "</b></color>\n" +mesaj;
			}
			else
			{
				ChatAlani.text += "\n<color=#00B017FF><b>" + gonderenAdSoyad + "</b></color>\n" + mesaj;
			}
		}

		internal void BilgiMesajiYazdir(string adSoyad, bool isJoined)
		{
			if (isJoined)
			{
				ChatAlani.text += "\n<i><color=#9D9D9DFF>// "+ adSoyad + " partiye katıldı.</color></i>";
			}
			else
			{
				ChatAlani.text += "\n<i><color=#9D9D9DFF>// "+ adSoyad + " partiyi terketti.</color></i>";
			}
		}

		/// <summary>
		/// Only the Online and Offline statuses change a row, and other status values are ignored.
		/// Child 5 being active is the online marker that the badge count relies on.
		/// </summary>
		public void OnStatusUpdate(string fuid, int status, bool gotMessage, object message)
		{
			for (int i = 0; i < Arkadaslar.Count; i++)
			{
				var arkadas = Arkadaslar[i];
				if (arkadas.GetComponent<Arkadas>().Fuid == fuid)
				{
					switch (status)
					{
						case ChatUserStatus.Online:
							GetComponent<ArkadasSiralama>().GuncellenenArkadasinPozisyonunuAyarla(true, fuid);
							arkadas.transform.GetChild(5).gameObject.SetActive(true);
							arkadas.transform.GetChild(2).GetComponent<Image>().enabled = false;
							arkadas.transform.GetChild(4).GetComponent<Text>().enabled = false;
							ArkadaslarBildirimSayisiGuncelle();
							break;
						case ChatUserStatus.Offline:
							GetComponent<ArkadasSiralama>().GuncellenenArkadasinPozisyonunuAyarla(false, fuid);
							arkadas.transform.GetChild(5).gameObject.SetActive(false);
							arkadas.transform.GetChild(2).GetComponent<Image>().enabled = true;
							arkadas.transform.GetChild(4).GetComponent<Text>().enabled = true;
							ArkadaslarBildirimSayisiGuncelle();
							break;
					}
				}
			}
		}

		private void ArkadaslarBildirimSayisiGuncelle()
		{
			// The count is recomputed from all rows rather than adjusted step by step. For
			// example, three rows with child 5 active show "3" on the badge.
			OnlineArkadasSayisi = Arkadaslar.Count(a => a.transform.GetChild(5).gameObject.activeSelf);

			if (OnlineArkadasSayisi < 1)
			{
				ArkadaslarBildirim.SetActive(false);
			}
			else if (OnlineArkadasSayisi > 0)
			{
				ArkadaslarBildirim.transform.GetChild(1).GetComponent<Text>().text = OnlineArkadasSayisi.ToString();
				ArkadaslarBildirim.SetActive(true);
			}
		}

		/// <summary>
		/// Sets the player online first, then registers every Fuid collected by ArkadasSiralama, so
		/// status updates start coming in.
		/// </summary>
		public void OnConnected()
		{
			Cevrimiciyim();
			ArkadaslarimiEkle(GetComponent<ArkadasSiralama>().ArkadasFuidleri);
		}

		/// <summary>
		/// The online count and badge are reset because status updates stop. A party in preparation
		/// is left before reconnecting with the stored player.
		/// </summary>
		public void OnDisconnected()
		{
			OnlineArkadasSayisi = 0;
			ArkadaslarBildirim.SetActive(false);
			if (GetComponent<PunManager>().PartiHazirlikStage)//yani bir parti odasıysan
			{
				GetComponent<PunManager>().PartiOdasindanCik();
			}
			

			//Eğer Chatten koptuğumuzu düşünüyorsak tekrardan bağlanmaya deneyelim
			ChatBaglantisiniBaslat(Ben);
		}

		/// <summary>
		/// Scans all rows and keeps the last match. If there is no match, it returns an empty
		/// string.
		/// </summary>
		private string ArkadasinFuidiAdSoyadaCevir(string fuid)
		{
			var arkadasinAdSoyadi = string.Empty;
			for (int i = 0; i < Arkadaslar.Count; i++)
			{
				if (Arkadaslar[i].GetComponent<Arkadas>().Fuid == fuid)
				{
					arkadasinAdSoyadi = Arkadaslar[i].GetComponent<Arkadas>().AdSoyad;
				}
			}
			return arkadasinAdSoyadi;
		}

        private void BilgiMesajiYayinla(string mesaj)
        {
            // Deactivating first makes the object go through activation again, even when a message
            // is already showing.
            BilgiMesaji.SetActive(false);
            BilgiMesaji.transform.GetChild(1).GetComponent<Text>().text = mesaj;
            BilgiMesaji.SetActive(true);
        }

		public void Cevrimiciyim()
		{
			// Status changes are sent only while connected to the front end. Otherwise the call
			// does nothing.
			if (Cclient != null && Cclient.State == ChatState.ConnectedToFrontEnd)
			{
				Cclient.SetOnlineStatus(ChatUserStatus.Online);
			}
		}

		public void Cevrimdisiyim()
		{
			if (Cclient != null && Cclient.State == ChatState.ConnectedToFrontEnd)
			{
				Cclient.SetOnlineStatus(ChatUserStatus.Offline);
			}
		}

		public void ArkadaslarimiEkle(List<string> arkadaslarimListesi)
		{
			Cclient.AddFriends(arkadaslarimListesi.ToArray());
		}

		public void OnChatStateChange(ChatState state)
		{

		}

		public void OnSubscribed(string[] channels, bool[] results)
		{
			// Only the first channel's result is read, since ChatOdasinaGir subscribes to one
			// channel.
			if (results[0])
			{
				PartiChatKanali = channels[0];
				ChatAlani.text += "<i><color=#9D9D9DFF>// Partiye katıldın.</color></i>";
				Debug.Log("Partinin Chat kanalı : " + PartiChatKanali);
				if (GetComponent<PunManager>().OdaninOyunModu() == Esli)
				{
					ChatAlani.text += "\n<i><color=#9D9D9DFF>// Eşli oyunlarda 2 veya 4 kişi olmalısınız.</color></i>";
				}
			}
			else
			{
				Debug.Log("Chat kanalına giriş yapılamadı. HATA");
			}
		}

		public void OnUnsubscribed(string[] channels)
		{
			Debug.Log(channels[0] + " adlı Chat kanalından ayrıldım.");
		}

		public void DebugReturn(ExitGames.Client.Photon.DebugLevel level, string message)
		{

		}
		#endregion
		private void Update()
		{
			if (Cclient != null)
			{
				// Service sends and receives chat traffic and raises every listener callback
				// above, so it must run each frame while a client exists.
				Cclient.Service();
			}
		}

		void OnApplicationQuit()
		{
			if (Cclient != null)
			{
				Cclient.Disconnect();
			}
		}
	}
}
