// Stand-in for the Unity player: the partner game's scene (build index 4, "GEsli"). The single
// game's scene with the partner game's scripts: Esli's Main, Rules, Rpc, IhalePaneli, OyunBitti and
// KartPozisyonlari on Scripts, with both written-bubble receivers (the shared senders read their
// sprites from the root one); the bid buttons 8 to 13 and pass; the hand card carries Esli's
// KartTiklama. CanvasOyun holds three children before the thrown cards, as Esli.Rules counts them.
namespace UnityPlayer
{
    public static partial class SceneTable
    {
        private const string Esli = @"
Scripts: OyunEkraniScriptleri.Esli.Main OyunEkraniScriptleri.Esli.Rules OyunEkraniScriptleri.Esli.Rpc OyunEkraniScriptleri.Esli.IhalePaneli OyunEkraniScriptleri.Esli.OyunBitti OyunEkraniScriptleri.Esli.KartPozisyonlari TuruKazananiBelirle OyuncuProfilleri DagitimAnimasyonu ProfilResimleri MasaKontrol IhaleSpritelari KartSpritelari OySmileyBalonlari OyunEkraniScriptleri.Baloncuk.OyuncuYaziliBalonlari OyunEkraniScriptleri.Esli.Baloncuk.OyuncuYaziliBalonlari ArkadasRpc SesAyarlari InternetOyunEkrani
Kart [inactive]: Card OyunEkraniScriptleri.Esli.KartTiklama
CanvasOyun
CanvasOyun/BenimKartlarim
CanvasOyun/CanvasOyun.1
CanvasOyun/CanvasOyun.2
IhaleEkrani/IhalePas: OyunEkraniScriptleri.Esli.Ihaleler.IhalePas
IhaleEkrani/Ihale8: OyunEkraniScriptleri.Esli.Ihaleler.Ihale8
IhaleEkrani/Ihale9: OyunEkraniScriptleri.Esli.Ihaleler.Ihale9
IhaleEkrani/Ihale10: OyunEkraniScriptleri.Esli.Ihaleler.Ihale10
IhaleEkrani/Ihale11: OyunEkraniScriptleri.Esli.Ihaleler.Ihale11
IhaleEkrani/Ihale12: OyunEkraniScriptleri.Esli.Ihaleler.Ihale12
IhaleEkrani/Ihale13: OyunEkraniScriptleri.Esli.Ihaleler.Ihale13
KozEkrani/MacaSec: OyunEkraniScriptleri.Esli.Kozlar.MacaSec
KozEkrani/KupaSec: OyunEkraniScriptleri.Esli.Kozlar.KupaSec
KozEkrani/KaroSec: OyunEkraniScriptleri.Esli.Kozlar.KaroSec
KozEkrani/SinekSec: OyunEkraniScriptleri.Esli.Kozlar.SinekSec
" + OyunMasasi;
    }
}
