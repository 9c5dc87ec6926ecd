/*
 * Asks the Purchaser on the Scripts object to buy product 1 when clicked.
 */
using UnityEngine;

namespace MenuScriptleri.Magazalar
{
	public class Paket1Al : MonoBehaviour
	{
		public GameObject Scripts;

		private void OnMouseUpAsButton()
		{
			Scripts.GetComponent<Purchaser>().BuyProduct(1);
		}
	}
}
