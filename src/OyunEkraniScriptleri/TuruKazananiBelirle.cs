/*
 * Decides who takes the trick on the table once the fourth card is down, before the table slots
 * are cleared: the highest trump (Koz) if any trump was played, otherwise the highest card of the
 * suit that was led (YerdekiKart1). Returns that card's seat, 1 to 4. The single and the partner
 * game keep their table in their own Rules.
 */
using KullaniciTanimliScriptler;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace OyunEkraniScriptleri
{
    public class TuruKazananiBelirle : MonoBehaviour
    {
        internal byte KazananiBelirle()
        {
            if (SceneManager.GetActiveScene().name == "GSingle")
            {
                Tekli.Rules tekli = GetComponent<Tekli.Rules>();
                return Kazanan(tekli.Koz, tekli.YerdekiKart1, tekli.YerdekiKart2, tekli.YerdekiKart3, tekli.YerdekiKart4);
            }
            Esli.Rules esli = GetComponent<Esli.Rules>();
            return Kazanan(esli.Koz, esli.YerdekiKart1, esli.YerdekiKart2, esli.YerdekiKart3, esli.YerdekiKart4);
        }

        private static byte Kazanan(string koz, params Card2[] yerdekiKartlar)
        {
            Card2 enBuyuk = yerdekiKartlar[0];
            foreach (Card2 kart in yerdekiKartlar)
            {
                // Aynı tipten büyükse o alır; koz, koz olmayanı geçer.
                if (kart.Type == enBuyuk.Type ? kart.No > enBuyuk.No : kart.Type == koz)
                {
                    enBuyuk = kart;
                }
            }
            return enBuyuk.PlayerNo;
        }
    }
}
