/*
 * Receives the ArkadasEkle RPC sent by ArkadasEkle and opens the ArkadaslikTalebi prompt. It
 * ignores the call unless eklenenFuid equals the local BenimFuid. It then looks up the sender's
 * Photon ID among the four GamePlayer entries on OyuncuProfilleri. It writes that player's name
 * into child 1 of the prompt and hands their Fuid to the KabulEt on child 2, which uses it for a
 * later accept.
 */
using UnityEngine;
using UnityEngine.UI;

namespace OyunEkraniScriptleri.Arkadaslik
{
    public class ArkadasRpc : Photon.PunBehaviour
    {
        public GameObject ArkadaslikTalebi;
        [PunRPC]
        public void ArkadasEkle(int ekleyenId, string eklenenFuid)
        {
            // This is an exact, case-sensitive string comparison against the local player's own
            // Fuid.
            if (eklenenFuid == GetComponent<OyuncuProfilleri>().BenimFuid)
            {
                KullaniciTanimliScriptler.GamePlayer oyuncu1 = GetComponent<OyuncuProfilleri>().Oyuncu1;

                KullaniciTanimliScriptler.GamePlayer oyuncu2 = GetComponent<OyuncuProfilleri>().Oyuncu2;

                KullaniciTanimliScriptler.GamePlayer oyuncu3 = GetComponent<OyuncuProfilleri>().Oyuncu3;

                KullaniciTanimliScriptler.GamePlayer oyuncu4 = GetComponent<OyuncuProfilleri>().Oyuncu4;

                // Players are checked in seat order and the first matching OyuncuId wins; if none
                // of the four matches, no prompt is shown. Example: ekleyenId 7 where only Oyuncu3
                // has OyuncuId 7 fills the prompt from Oyuncu3.
                if (oyuncu1.OyuncuId == ekleyenId)
                {
                    ArkadaslikTalebi.transform.GetChild(1).GetComponent<Text>().text = oyuncu1.AdSoyad + " seni arkadaş listesine eklemek istiyor. Kabul ediyor musun?";
                    ArkadaslikTalebi.transform.GetChild(2).GetComponent<KabulEt>().EkleyenFuid = oyuncu1.Fuid;
                    ArkadaslikTalebi.SetActive(true);
                }
                else if (oyuncu2.OyuncuId == ekleyenId)
                {
                    ArkadaslikTalebi.transform.GetChild(1).GetComponent<Text>().text = oyuncu2.AdSoyad + " seni arkadaş listesine eklemek istiyor. Kabul ediyor musun?";
                    ArkadaslikTalebi.transform.GetChild(2).GetComponent<KabulEt>().EkleyenFuid = oyuncu2.Fuid;
                    ArkadaslikTalebi.SetActive(true);
                }
                else if (oyuncu3.OyuncuId == ekleyenId)
                {
                    ArkadaslikTalebi.transform.GetChild(1).GetComponent<Text>().text = oyuncu3.AdSoyad + " seni arkadaş listesine eklemek istiyor. Kabul ediyor musun?";
                    ArkadaslikTalebi.transform.GetChild(2).GetComponent<KabulEt>().EkleyenFuid = oyuncu3.Fuid;
                    ArkadaslikTalebi.SetActive(true);
                }
                else if (oyuncu4.OyuncuId == ekleyenId)
                {
                    ArkadaslikTalebi.transform.GetChild(1).GetComponent<Text>().text = oyuncu4.AdSoyad + " seni arkadaş listesine eklemek istiyor. Kabul ediyor musun?";
                    ArkadaslikTalebi.transform.GetChild(2).GetComponent<KabulEt>().EkleyenFuid = oyuncu4.Fuid;
                    ArkadaslikTalebi.SetActive(true);
                }
            }
        }
    }

}
