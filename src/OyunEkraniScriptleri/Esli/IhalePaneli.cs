/*
 * Drives the bidding and trump-choice stage of a four-player partnership card game over Photon. It
 * shows or hides the local bid panel, the per-seat timer objects and the bid bubbles, and sends
 * the local player's bid and trump suit to every client by RPC. The first bidder enters through
 * IhaleBaslat, and later turns go through IhaleSirasiBende or IhaleSirasiBaskasinda. A 16-second
 * Invoke of ZamanDoldu submits a pass if the local player does not act, and IhaleyeGir cancels it.
 * On the master client, AI seats get a bid or trump worked out by counting their cards, sent after
 * a short random delay. Partner-pair counters and the "count/target" seat texts live here; Resetle
 * clears them and rotates the starting bidder.
 */
using UnityEngine.UI;
using KullaniciTanimliScriptler;

using UnityEngine;

namespace OyunEkraniScriptleri.Esli
{
    /// <summary>
    /// Expects Main, Rpc, OyuncuProfilleri and IhaleSpritelari on the same GameObject. Each of them
    /// is fetched with GetComponent at call time, which returns null when the component is absent.
    /// </summary>
    public class IhalePaneli : Photon.PunBehaviour
    {
        /// <summary>
        /// These suit keys are compared against Card2.Type in the AI routines and sent as the trump
        /// value in the KozuGonder RPC, so they must match the card strings exactly. The switch
        /// statements below need them to be constants.
        /// </summary>
        protected const string Maca = "maca";
        protected const string Karo = "karo";
        protected const string Kupa = "kupa";
        protected const string Sinek = "sinek";

		[Header("Bunlar otomatik doldurulacak")]
		public GameObject IhaleEkrani;
		public GameObject KozEkrani;
		public GameObject IhaleBen;
		public GameObject IhaleSag;
		public GameObject IhaleSol;
		public GameObject IhaleUst;
		public GameObject SaatBen;
		public GameObject SaatSag;
		public GameObject SaatSol;
		public GameObject SaatUst;
		public GameObject SaatSesiObjesi;
		public GameObject IhalePas;
		public GameObject Ihale8;
		public GameObject Ihale9;
		public GameObject Ihale10;
		public GameObject Ihale11;
		public GameObject Ihale12;
		public GameObject IhaleCiz;
		public GameObject Wooden;
		public Sprite WoodenBos;
		public Sprite WoodenKupa;
		public Sprite WoodenMaca;
		public Sprite WoodenKaro;
		public Sprite WoodenSinek;
		public GameObject KozBalonBen;
		public GameObject KozBalonSag;
		public GameObject KozBalonUst;
		public GameObject KozBalonSol;
		public Text SagIhaleText;
		public Text UstIhaleText;
		public Text SolIhaleText;
		public Text BenIhaleText;
		/// <summary>
		/// Per-player counters that IhaleGuncelle raises in partner pairs: players 1 and 3
		/// together, and 2 and 4 together. Each pair therefore always holds the same value, and
		/// Resetle sets all four back to zero.
		/// </summary>
		internal byte O1AlinanIhale;
		internal byte O2AlinanIhale;
		internal byte O3AlinanIhale;
		internal byte O4AlinanIhale;

		/// <summary>
		/// Player number (1 to 4) who bids first in the current hand. It starts at 2, and Resetle
		/// advances it by one each hand, wrapping from 4 back to 1.
		/// </summary>
		internal byte IhaleyeBaslayacakOyuncu = 2;

		/// <summary>
		/// Opens the bidding. On the starting player's own client it shows the panel and starts a
		/// 16-second timeout; every other client shows a timer on that player's seat instead.
		/// </summary>
		internal void IhaleBaslat()
		{
			if (GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum == IhaleyeBaslayacakOyuncu)
			{
				IhaleEkrani.SetActive(true);
				SaatBen.SetActive(true);
				// The string must match the ZamanDoldu method name. IhaleyeGir and
				// ZamanlayiciAnimasyonlariniKapat cancel it by the same name; if left running, it
				// would send a pass after a real bid.
				Invoke("ZamanDoldu", 16);
			}
			else
			{
				GetComponent<Rpc>().BaglantiHatasiKapat();
				GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
				
				// ben MasterClient'im, oyunda yz var ve oyun- ihale baslayacak olan oyuncu YZ ise otomatik ihale secimi baslar
				if (GetComponent<Main>().OyundaYapayZekaVar && GetComponent<Main>().YzOyuncular.Contains(IhaleyeBaslayacakOyuncu) && PhotonNetwork.isMasterClient)
				{
					YzYerineIhaleSec(IhaleyeBaslayacakOyuncu);
				}
				
				// Yerler.Neremde turns the bidder's player number into a seat relative to the
				// local player. If it returns none of Sag, Ust or Sol, no seat timer is turned on.
				byte yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, IhaleyeBaslayacakOyuncu);
				if (yer == Yerler.Sag)
				{
					SaatSag.SetActive(true);
				}
				else if (yer == Yerler.Ust)
				{
					SaatUst.SetActive(true);
				}
				else if (yer == Yerler.Sol)
				{
					SaatSol.SetActive(true);
				}
			}
		}

		/// <summary>
		/// Sends the local bid. It cancels the pending timeout first, then hides the panel, the
		/// timer and the sound. It shows the local bubble at once and broadcasts the bid with the
		/// local player number to every client, including this one.
		/// </summary>
		public void IhaleyeGir(byte ihale)
		{
			CancelInvoke("ZamanDoldu");
			IhaleEkrani.SetActive(false);
			SaatBen.SetActive(false);
			SaatSesiObjesi.GetComponent<AudioSource>().Stop();
			BenIhale(ihale);
			photonView.RPC("IhaleGonder", PhotonTargets.All, ihale, GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
		}

		/// <summary>
		/// Runs when the 16-second Invoke expires and submits 0, the value that BenIhale and the
		/// other bubble methods draw as a pass.
		/// </summary>
		void ZamanDoldu()
		{
			BenIhale(0);
			IhaleyeGir(0);
		}

		/// <summary>
		/// The turn has passed to the local player. Any timer on the other three seats is hidden,
		/// and a fresh 16-second timeout is scheduled before the panel opens.
		/// </summary>
		internal void IhaleSirasiBende()
		{
			Invoke("ZamanDoldu", 16);
			SaatSag.SetActive(false);
			SaatUst.SetActive(false);
			SaatSol.SetActive(false);
			SaatSesiObjesi.GetComponent<AudioSource>().Stop();
			IhaleEkrani.SetActive(true);
			SaatBen.SetActive(true);
		}

		/// <summary>
		/// Shows the timer only on the seat of player no and clears the other two. If no maps to
		/// none of those three seats, the timers keep their previous state.
		/// </summary>
		internal void IhaleSirasiBaskasinda(byte no)
		{
			GetComponent<Rpc>().BaglantiHatasiKapat();
			GetComponent<Rpc>().BaglantiHatasiInvokeBaslat();
			
			SaatSesiObjesi.GetComponent<AudioSource>().Stop();
			byte yer = Yerler.Neremde(GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum, no);
			switch (yer)
			{
				case Yerler.Sag:
					SaatSag.SetActive(true);
					SaatSol.SetActive(false);
					SaatUst.SetActive(false);
					break;
				case Yerler.Ust:
					SaatUst.SetActive(true);
					SaatSag.SetActive(false);
					SaatSol.SetActive(false);
					break;
				case Yerler.Sol:
					SaatSol.SetActive(true);
					SaatSag.SetActive(false);
					SaatUst.SetActive(false);
					break;
			}

			// baskasinin siranin geldigi durumda MasterClient YZ oyuncu ise otomatikman ihale goruntusu olusturalim
			if(GetComponent<Main>().OyundaYapayZekaVar 
				&& PhotonNetwork.isMasterClient 
				&& GetComponent<Main>().YzOyuncular.Contains(no))
			{
				// Only the master client runs this, so an AI seat produces one bid for the room
				// rather than one per client.
				YzYerineIhaleSec(no);
			}
		}

		/// <summary>
		/// Greys out (RGB 176) and disables clicks on every bid button from 8 up to and including
		/// no. For example, no = 10 locks 8, 9 and 10, while 11 and 12 stay usable. Values outside
		/// 8 to 12 change nothing, and Resetle restores all five buttons.
		/// </summary>
		internal void GirilenIhaleyiYasakla(byte no)
		{
			switch (no)
			{
				case 8:
					Ihale8.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale8.GetComponent<BoxCollider2D>().enabled = false;
					break;
				case 9:
					Ihale8.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale8.GetComponent<BoxCollider2D>().enabled = false;
					Ihale9.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale9.GetComponent<BoxCollider2D>().enabled = false;
					break;
				case 10:
					Ihale8.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale8.GetComponent<BoxCollider2D>().enabled = false;
					Ihale9.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale9.GetComponent<BoxCollider2D>().enabled = false;
					Ihale10.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale10.GetComponent<BoxCollider2D>().enabled = false;
					break;
				case 11:
					Ihale8.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale8.GetComponent<BoxCollider2D>().enabled = false;
					Ihale9.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale9.GetComponent<BoxCollider2D>().enabled = false;
					Ihale10.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale10.GetComponent<BoxCollider2D>().enabled = false;
					Ihale11.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale11.GetComponent<BoxCollider2D>().enabled = false;
					break;
				case 12:
					Ihale8.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale8.GetComponent<BoxCollider2D>().enabled = false;
					Ihale9.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale9.GetComponent<BoxCollider2D>().enabled = false;
					Ihale10.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale10.GetComponent<BoxCollider2D>().enabled = false;
					Ihale11.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale11.GetComponent<BoxCollider2D>().enabled = false;
					Ihale12.GetComponent<Image>().color = new Color32( 176, 176, 176 , 255);
					Ihale12.GetComponent<BoxCollider2D>().enabled = false;
					break;
			}
		}

		/// <summary>
		/// Writes the starting "0/target" texts. Ben and Ust form one pair and Sag and Sol the
		/// other. The pair containing kazanan gets the bid as its target and the other pair gets 2.
		/// Example: an opponent wins with 9, so Sag and Sol read "0/9" and Ben and Ust read "0/2".
		/// </summary>
		internal void IhaleleriEkranaYazdir(byte kazanan, byte ihale)
		{
			if(Esler.BizMiyiz(kazanan, GetComponent<Main>().Biz))
			{
				BenIhaleText.text = "0/" + ihale;
				SagIhaleText.text = "0/2";
				SolIhaleText.text = "0/2";
				UstIhaleText.text = "0/" + ihale;
			}
			else
			{
				BenIhaleText.text = "0/2";
				SagIhaleText.text = "0/" + ihale;
				SolIhaleText.text = "0/" + ihale;
				UstIhaleText.text = "0/2";
			}
		}

		/// <summary>
		/// Adds one for the pair of kazananOyuncu, both in the counters and in the texts. The texts
		/// are read back, so they must be in "number/number" form, as IhaleleriEkranaYazdir and
		/// Resetle leave them; otherwise Convert.ToByte throws.
		/// </summary>
		internal void IhaleGuncelle(byte kazananOyuncu)
		{
			switch (kazananOyuncu)
			{
				case 1:
					O1AlinanIhale++;
					O3AlinanIhale++;
					break;
				case 2:
					O2AlinanIhale++;
					O4AlinanIhale++;
					break;
				case 3:
					O1AlinanIhale++;
					O3AlinanIhale++;
					break;
				case 4:
					O2AlinanIhale++;
					O4AlinanIhale++;
					break;
			}
			if (Esler.BizMiyiz(kazananOyuncu, GetComponent<Main>().Biz))
			{
				// Ust and Ben always show the same value, so parsing one of them is enough. For
				// example, "3/9" becomes "4/9" on both.
				string[] parcalar = UstIhaleText.text.Split('/');
				byte alinan = System.Convert.ToByte(parcalar[0]);
				byte gereken = System.Convert.ToByte(parcalar[1]);
				alinan++;
				UstIhaleText.text = alinan.ToString() + "/" + gereken.ToString();
				BenIhaleText.text = alinan.ToString() + "/" + gereken.ToString();
			}
			else
			{
				// The same step for the other pair: it reads Sag and writes both Sag and Sol.
				string[] parcalar = SagIhaleText.text.Split('/');
				byte alinan = System.Convert.ToByte(parcalar[0]);
				byte gereken = System.Convert.ToByte(parcalar[1]);
				alinan++;
				SagIhaleText.text = alinan.ToString() + "/" + gereken.ToString();
				SolIhaleText.text = alinan.ToString() + "/" + gereken.ToString();
			}
		}

		/// <summary>
		/// Entry point for the local trump choice. It hides the trump panel and broadcasts the suit
		/// string with the local player number to all clients.
		/// </summary>
		public void KozuSec(string koz)
		{
			KozEkrani.SetActive(false);
			photonView.RPC("KozuGonder", PhotonTargets.All, koz, GetComponent<OyuncuProfilleri>().BenKacinciOyuncuyum);
		}

		/// <summary>
		/// Strings other than the four suit constants leave the current sprite unchanged.
		/// </summary>
		internal void WoodeniKozIleGuncelle(string koz)
		{
			switch (koz)
			{
				case Maca:
					Wooden.GetComponent<Image>().sprite = WoodenMaca;
					break;
				case Karo:
					Wooden.GetComponent<Image>().sprite = WoodenKaro;
					break;
				case Sinek:
					Wooden.GetComponent<Image>().sprite = WoodenSinek;
					break;
				case Kupa:
					Wooden.GetComponent<Image>().sprite = WoodenKupa;
					break;
			}
		}

		/// <summary>
		/// Here kim is a seat index, not a player number: 0 is Ben, 1 Sag, 2 Ust and 3 Sol. Each
		/// bubble's first child must hold the Text. An unknown suit or seat shows nothing.
		/// </summary>
		internal void KozBaloncuguOynat(string koz, byte kim)
		{
			switch (koz)
			{
				case Maca:
					switch (kim)
					{
						case 0:
							KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
							KozBalonBen.SetActive(true);
							break;
						case 1:
							KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
							KozBalonSag.SetActive(true);
							break;
						case 2:
							KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
							KozBalonUst.SetActive(true);
							break;
						case 3:
							KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Maça!";
							KozBalonSol.SetActive(true);
							break;
					}
					break;
				case Karo:
					switch (kim)
					{
						case 0:
							KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
							KozBalonBen.SetActive(true);
							break;
						case 1:
							KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
							KozBalonSag.SetActive(true);
							break;
						case 2:
							KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
							KozBalonUst.SetActive(true);
							break;
						case 3:
							KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Karo!";
							KozBalonSol.SetActive(true);
							break;
					}
					break;
				case Sinek:
					switch (kim)
					{
						case 0:
							KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
							KozBalonBen.SetActive(true);
							break;
						case 1:
							KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
							KozBalonSag.SetActive(true);
							break;
						case 2:
							KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
							KozBalonUst.SetActive(true);
							break;
						case 3:
							KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Sinek!";
							KozBalonSol.SetActive(true);
							break;
					}
					break;
				case Kupa:
					switch (kim)
					{
						case 0:
							KozBalonBen.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
							KozBalonBen.SetActive(true);
							break;
						case 1:
							KozBalonSag.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
							KozBalonSag.SetActive(true);
							break;
						case 2:
							KozBalonUst.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
							KozBalonUst.SetActive(true);
							break;
						case 3:
							KozBalonSol.transform.GetChild(0).GetComponent<Text>().text = "Koz Kupa!";
							KozBalonSol.SetActive(true);
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Turns off every turn timer and the sound, and cancels the pending local timeout. After
		/// this call the timeout can no longer send a pass.
		/// </summary>
		internal void ZamanlayiciAnimasyonlariniKapat()
		{
			SaatSag.SetActive(false);
			SaatSol.SetActive(false);
			SaatUst.SetActive(false);
			SaatBen.SetActive(false);
			SaatSesiObjesi.GetComponent<AudioSource>().Stop();
			CancelInvoke("ZamanDoldu");
		}

		/// <summary>
		/// Hides the four bid bubbles after 3 seconds. Invoke looks up IhaleBaloncuklariniKapat2 by
		/// its name string.
		/// </summary>
		internal void IhaleBaloncuklariniKapat()
		{
			Invoke("IhaleBaloncuklariniKapat2", 3);
		}

		internal void IhaleBaloncuklariniKapat2()
		{
			IhaleBen.SetActive(false);
			IhaleSag.SetActive(false);
			IhaleSol.SetActive(false);
			IhaleUst.SetActive(false);
		}

		/// <summary>
		/// Maps a bid value to a right-seat sprite from IhaleSpritelari: 0 is the pass sprite, 5 to
		/// 12 the numbered ones, and 13 the Ciz sprite. Any other value changes nothing. UstIhale,
		/// SolIhale and BenIhale use the same mapping for their seats.
		/// </summary>
		internal void SagIhale(byte no)
		{
			IhaleSpritelari sprites = GetComponent<IhaleSpritelari>();
			switch (no)
			{
				case 0:
					IhaleSag.GetComponent<Image>().sprite = sprites.SagPas;
					IhaleSag.SetActive(true);
					break;
				case 5:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag5;
					IhaleSag.SetActive(true);
					break;
				case 6:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag6;
					IhaleSag.SetActive(true);
					break;
				case 7:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag7;
					IhaleSag.SetActive(true);
					break;
				case 8:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag8;
					IhaleSag.SetActive(true);
					break;
				case 9:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag9;
					IhaleSag.SetActive(true);
					break;
				case 10:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag10;
					IhaleSag.SetActive(true);
					break;
				case 11:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag11;
					IhaleSag.SetActive(true);
					break;
				case 12:
					IhaleSag.GetComponent<Image>().sprite = sprites.Sag12;
					IhaleSag.SetActive(true);
					break;
				case 13:
					IhaleSag.GetComponent<Image>().sprite = sprites.SagCiz;
					IhaleSag.SetActive(true);
					break;
			}
		}

		internal void UstIhale(byte no)
		{
			IhaleSpritelari sprites = GetComponent<IhaleSpritelari>();
			switch (no)
			{
				case 0:
					IhaleUst.GetComponent<Image>().sprite = sprites.UstPas;
					IhaleUst.SetActive(true);
					break;
				case 5:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust5;
					IhaleUst.SetActive(true);
					break;
				case 6:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust6;
					IhaleUst.SetActive(true);
					break;
				case 7:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust7;
					IhaleUst.SetActive(true);
					break;
				case 8:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust8;
					IhaleUst.SetActive(true);
					break;
				case 9:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust9;
					IhaleUst.SetActive(true);
					break;
				case 10:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust10;
					IhaleUst.SetActive(true);
					break;
				case 11:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust11;
					IhaleUst.SetActive(true);
					break;
				case 12:
					IhaleUst.GetComponent<Image>().sprite = sprites.Ust12;
					IhaleUst.SetActive(true);
					break;
				case 13:
					IhaleUst.GetComponent<Image>().sprite = sprites.UstCiz;
					IhaleUst.SetActive(true);
					break;
			}
		}

		internal void SolIhale(byte no)
		{
			IhaleSpritelari sprites = GetComponent<IhaleSpritelari>();
			switch (no)
			{
				case 0:
					IhaleSol.GetComponent<Image>().sprite = sprites.SolPas;
					IhaleSol.SetActive(true);
					break;
				case 5:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol5;
					IhaleSol.SetActive(true);
					break;
				case 6:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol6;
					IhaleSol.SetActive(true);
					break;
				case 7:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol7;
					IhaleSol.SetActive(true);
					break;
				case 8:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol8;
					IhaleSol.SetActive(true);
					break;
				case 9:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol9;
					IhaleSol.SetActive(true);
					break;
				case 10:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol10;
					IhaleSol.SetActive(true);
					break;
				case 11:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol11;
					IhaleSol.SetActive(true);
					break;
				case 12:
					IhaleSol.GetComponent<Image>().sprite = sprites.Sol12;
					IhaleSol.SetActive(true);
					break;
				case 13:
					IhaleSol.GetComponent<Image>().sprite = sprites.SolCiz;
					IhaleSol.SetActive(true);
					break;
			}
		}

		/// <summary>
		/// Called by IhaleyeGir and ZamanDoldu, so the local bubble appears before the RPC comes
		/// back.
		/// </summary>
		void BenIhale(byte no)
		{
			IhaleSpritelari sprites = GetComponent<IhaleSpritelari>();
			switch (no)
			{
				case 0:
					IhaleBen.GetComponent<Image>().sprite = sprites.BenPas;
					IhaleBen.SetActive(true);
					break;
				case 5:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben5;
					IhaleBen.SetActive(true);
					break;
				case 6:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben6;
					IhaleBen.SetActive(true);
					break;
				case 7:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben7;
					IhaleBen.SetActive(true);
					break;
				case 8:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben8;
					IhaleBen.SetActive(true);
					break;
				case 9:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben9;
					IhaleBen.SetActive(true);
					break;
				case 10:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben10;
					IhaleBen.SetActive(true);
					break;
				case 11:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben11;
					IhaleBen.SetActive(true);
					break;
				case 12:
					IhaleBen.GetComponent<Image>().sprite = sprites.Ben12;
					IhaleBen.SetActive(true);
					break;
				case 13:
					IhaleBen.GetComponent<Image>().sprite = sprites.BenCiz;
					IhaleBen.SetActive(true);
					break;

			}
		}

		/// <summary>
		/// Builds an AI bid for hand kim (1 to 4), taken from Main. Any other kim leaves an empty
		/// list, which ends in a pass. Cards with No above 11 count as big cards, and every card
		/// also adds to its suit count.
		/// </summary>
		internal void YzYerineIhaleSec(byte kim)
		{
			var kartlarim = new System.Collections.Generic.List<Card2>();
			switch(kim)
			{
				case 1 : kartlarim = GetComponent<Main>().Yz1Kartlari; break;
				case 2 : kartlarim = GetComponent<Main>().Yz2Kartlari; break;
				case 3 : kartlarim = GetComponent<Main>().Yz3Kartlari; break;
				case 4 : kartlarim = GetComponent<Main>().Yz4Kartlari; break;
			}
			
			byte kacBuyukKart = 0;
			byte MacaSayisi = 0;
			byte KupaSayisi = 0;
			byte KaroSayisi = 0;
			byte SinekSayisi = 0;

			for (int i = 0; i < kartlarim.Count; i++)
			{
				Card2 item = kartlarim[i];
				if(item.No > 11)
				{
					kacBuyukKart++;
				}
				switch (item.Type)
				{
					case Maca:
						MacaSayisi++;
						break;
					case Sinek:
						SinekSayisi++;
						break;
					case Karo:
						KaroSayisi++;
						break;
					case Kupa:
						KupaSayisi++;
						break;
				}
			}
			// onlu sayisi 3 ten fazlaysa
			if (kacBuyukKart > 3)
			{
				// Gives the longest suit length; Mathf.Max takes the byte counts as ints.
				int EnCokHangiRenk = Mathf.Max(Mathf.Max(Mathf.Max(KupaSayisi, MacaSayisi), KaroSayisi), SinekSayisi);
				// en cok hangi renkten varsa onun:
				if (EnCokHangiRenk > 4)
				{
					// When suits tie for longest, the first match in the order Maca, Karo, Sinek,
					// Kupa decides whose big cards are counted.
					byte uzunRenkteBuyukKart = 0;
					if (EnCokHangiRenk == MacaSayisi)
					{
						for (int i = 0; i < kartlarim.Count; i++)
						{
							Card2 item = kartlarim[i];
							if (item.Type == Maca && item.No > 11)
							{
								uzunRenkteBuyukKart++;
							}
						}
					}
					else if (EnCokHangiRenk == KaroSayisi)
					{
						for (int i = 0; i < kartlarim.Count; i++)
						{
							Card2 item = kartlarim[i];
							if (item.Type == Karo && item.No > 11)
							{
								uzunRenkteBuyukKart++;
							}
						}
					}
					else if (EnCokHangiRenk == SinekSayisi)
					{
						for (int i = 0; i < kartlarim.Count; i++)
						{
							Card2 item = kartlarim[i];
							if (item.Type == Sinek && item.No > 11)
							{
								uzunRenkteBuyukKart++;
							}
						}
					}
					else if (EnCokHangiRenk == KupaSayisi)
					{
						for (int i = 0; i < kartlarim.Count; i++)
						{
							Card2 item = kartlarim[i];
							if (item.Type == Kupa && item.No > 11)
							{
								uzunRenkteBuyukKart++;
							}
						}
					}
					// With more than 3 big cards and a suit longer than 4: two or more big cards
					// in that suit bid length + 3; otherwise a suit of 6 or more bids length + 2;
					// otherwise pass. Examples: 5 maca with 2 above 11 bid 8; 6 maca with one bid
					// 8; 5 maca with one pass.
					if(uzunRenkteBuyukKart > 1)
					{
						EnCokHangiRenk += 3;
						StartCoroutine(YzYerineIhaleGonder(EnCokHangiRenk, kim));
					}
					else if(EnCokHangiRenk > 5)
					{
						EnCokHangiRenk += 2;
						StartCoroutine(YzYerineIhaleGonder(EnCokHangiRenk, kim));
					}
					else
					{
						StartCoroutine(YzYerineIhaleGonder(0, kim));
					}
				}
				else
				{
					StartCoroutine(YzYerineIhaleGonder(0, kim));
				}
			}
			else
			{
				// With 3 or fewer big cards, only a suit of 7 or more bids, at length + 1; 7 cards
				// bid 8. Anything shorter passes.
				int EnCokHangiRenk = Mathf.Max(Mathf.Max(Mathf.Max(KupaSayisi, MacaSayisi), KaroSayisi), SinekSayisi);

				if (EnCokHangiRenk > 6)
				{
					EnCokHangiRenk++;

					StartCoroutine(YzYerineIhaleGonder(EnCokHangiRenk, kim));
				}
				else
				{
					StartCoroutine(YzYerineIhaleGonder(0, kim));
				}
			}
		}

		/// <summary>
		/// Picks the AI trump as the longest suit in hand kim. Ties go to the first match in the
		/// order Maca, Kupa, Sinek, with Karo only as the fallback. An empty hand picks Maca, since
		/// all counts are 0.
		/// </summary>
		internal void YzYerineKozSec(byte kim)
		{
			// secilmesi gereken koz
			string kozuSec;
			
			var kartlarim = new System.Collections.Generic.List<Card2>();
			switch(kim)
			{
				case 1 : kartlarim = GetComponent<Main>().Yz1Kartlari; break;
				case 2 : kartlarim = GetComponent<Main>().Yz2Kartlari; break;
				case 3 : kartlarim = GetComponent<Main>().Yz3Kartlari; break;
				case 4 : kartlarim = GetComponent<Main>().Yz4Kartlari; break;
			}

			byte MacaSayisi = 0;
			byte KupaSayisi = 0;
			byte KaroSayisi = 0;
			byte SinekSayisi = 0;

			for (int i = 0; i < kartlarim.Count; i++)
			{
				Card2 item = kartlarim[i];
				switch (item.Type)
				{
					case Maca:
						MacaSayisi++;
						break;
					case Sinek:
						SinekSayisi++;
						break;
					case Karo:
						KaroSayisi++;
						break;
					case Kupa:
						KupaSayisi++;
						break;
				}
			}
			int EnCokHangiRenk = Mathf.Max(Mathf.Max(Mathf.Max(KupaSayisi, MacaSayisi), KaroSayisi), SinekSayisi);
			// hangi renkten fazla varsa onun kozunu sec:
			if (EnCokHangiRenk == MacaSayisi)
			{
				kozuSec = Maca;
			}
			else if (EnCokHangiRenk == KupaSayisi)
			{
				kozuSec = Kupa;
			}
			else if (EnCokHangiRenk == SinekSayisi)
			{
				kozuSec = Sinek;
			}
			else
			{
				kozuSec = Karo;
			}
			StartCoroutine(YzYerineKozGonder(kim, kozuSec));
		}

		/// <summary>
		/// Sends one AI bid per turn. If Rpc.SonOynayanOyuncu already holds kim, the coroutine ends
		/// at once, which stops a second bid for the same seat. Otherwise it records kim, waits,
		/// then broadcasts the bid in that player's name.
		/// </summary>
		System.Collections.IEnumerator YzYerineIhaleGonder(int ihale, byte kim)
		{
			if (kim == GetComponent<Rpc>().SonOynayanOyuncu) { yield break; }
			GetComponent<Rpc>().SonOynayanOyuncu = kim;

			// Random.Range with int arguments excludes the upper bound, so the delay is 1 or 2
			// whole seconds.
			int saniye = Random.Range(1, 3);
			yield return new WaitForSeconds(saniye);

			// The bid is cast to byte so the IhaleGonder RPC gets the same parameter types that
			// IhaleyeGir sends.
			photonView.RPC("IhaleGonder", PhotonTargets.All, (byte)ihale, kim);
		}

		/// <summary>
		/// Uses the same once-per-turn guard and 1 or 2 second delay as the bid coroutine, then
		/// broadcasts the trump suit for player kim.
		/// </summary>
		System.Collections.IEnumerator YzYerineKozGonder(byte kim, string koz)
		{
			if (GetComponent<Rpc>().SonOynayanOyuncu == kim) { yield break; }
			GetComponent<Rpc>().SonOynayanOyuncu = kim;

			int saniye = Random.Range(1, 3);
			yield return new WaitForSeconds(saniye);
			
			photonView.RPC("KozuGonder", PhotonTargets.All, koz, kim);
		}

		/// <summary>
		/// Prepares the next hand. The counters and all four texts go to zero and are made visible,
		/// and the starting bidder rotates (4 becomes 1, 2 becomes 3). Every bid button that
		/// GirilenIhaleyiYasakla locked is made white and clickable again.
		/// </summary>
		internal void Resetle()
		{
			O1AlinanIhale = 0;
			O2AlinanIhale = 0;
			O3AlinanIhale = 0;
			O4AlinanIhale = 0;
			SagIhaleText.text = "0/0";
			UstIhaleText.text = "0/0";
			SolIhaleText.text = "0/0";
			BenIhaleText.text = "0/0";
			SagIhaleText.enabled = true;
			SolIhaleText.enabled = true;
			UstIhaleText.enabled = true;
			BenIhaleText.enabled = true;
			SagIhaleText.gameObject.SetActive(true);
			UstIhaleText.gameObject.SetActive(true);
			SolIhaleText.gameObject.SetActive(true);
			BenIhaleText.gameObject.SetActive(true);
			if (IhaleyeBaslayacakOyuncu == 4)
			{
				IhaleyeBaslayacakOyuncu = 1;
			}
			else
			{
				IhaleyeBaslayacakOyuncu++;
			}
			Ihale8.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Ihale8.GetComponent<BoxCollider2D>().enabled = true;
			Ihale9.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Ihale9.GetComponent<BoxCollider2D>().enabled = true;
			Ihale10.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Ihale10.GetComponent<BoxCollider2D>().enabled = true;
			Ihale11.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Ihale11.GetComponent<BoxCollider2D>().enabled = true;
			Ihale12.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
			Ihale12.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
}
