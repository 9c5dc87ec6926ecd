// Stand-in for the Unity player: the menu scene (build index 2).
namespace UnityPlayer
{
    public static partial class SceneTable
    {
        private const string Menu = @"
Scripts: PunManager ChatManager ArkadasSiralama FacebookMenu KullaniciBasarilari ProfilBilgileri AnaMenuBilgileri AyarlarMenu CipTasHandler Purchaser OyunSahnesiYukle OylamaKontrol GenelSiralama BonusKontrol InternetMenu OyundanGelen OyunCikisKontrol
UstBar/Fotograf
UstBar/AdSoyadText
UstBar/TecrubeResmi
UstBar/TecrubePuanDurumu
UstBar/CipText
UstBar/TasText
ProfilEkrani [inactive]
ProfilEkrani/Fotograf
ProfilEkrani/TecrubeResmi
ProfilEkrani/AdSoyadText
ProfilEkrani/CipText
ProfilEkrani/ToplamOyunText
ProfilEkrani/KazanilanOyunText
ProfilEkrani/KaybedilenOyunText
ProfilEkrani/GalibiyetYuzdesiText
bind ProfilBilgileri.Fotograf: ProfilEkrani/Fotograf
bind ProfilBilgileri.TecrubeResmi: ProfilEkrani/TecrubeResmi
bind ProfilBilgileri.AdSoyadText: ProfilEkrani/AdSoyadText
bind ProfilBilgileri.CipText: ProfilEkrani/CipText
HemenOyna: HemenOyna
HemenOyna/OynaEkrani [inactive]
HemenOyna/OynaEkrani/TekliOyna: TekliOyna
HemenOyna/OynaEkrani/EsliOyna: EsliOyna
RakipAraniyor [inactive]: RakipAranirkenArkadaslarIptal
RakipAraniyor/RakipAramaIptal: RakipAramaIptal
OyunBasliyorKarartma [inactive]: OyunEkraninaGecis
on OyunBasliyorKarartma: OyunEkraninaGecis.SahneyiYukle 1
bind PunManager.HemenOynaButton: HemenOyna
bind PunManager.RakipAraniyorIptalButton: RakipAraniyor/RakipAramaIptal
bind PunManager.TextAdSoyad: UstBar/AdSoyadText
bind PunManager.Cip: UstBar/CipText
bind PunManager.Tas: UstBar/TasText
";
    }
}
