/*
 * Asks the Purchaser on the Scripts object to buy product 3 when clicked.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar
{
	public class Paket3Al : MonoBehaviour
	{
		public GameObject Scripts;

		private void OnMouseUpAsButton()
		{
			Scripts.GetComponent<Purchaser>().BuyProduct(3);
		}
	}
}
