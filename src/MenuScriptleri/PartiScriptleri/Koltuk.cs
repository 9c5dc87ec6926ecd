/*
 * Holds one seat's data: a Fuid and a ready flag that starts false.
 */
using UnityEngine;

namespace MenuScriptleri.PartiScriptleri
{
	public class Koltuk : MonoBehaviour {

		public string Fuid;
		public bool Hazir=false;

	}
}
