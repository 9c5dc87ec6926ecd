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
# Panels, bubbles and their buttons. X.i: a child the code reaches by index alone.
Canvas_Pencereler
UstBar/ProfilAcilis: ProfilAcilis
UstBar/CipBaloncuk: CipBaloncuk
UstBar/TasBaloncuk: TasBaloncuk
UstBar/SeviyeBaloncuk: SeviyeBaloncuk
UstBar/CipSatinAlClick: CipSatinAlClick
UstBar/TasSatinAlClick: TasSatinAlClick
BalonCip [inactive]
BalonTas [inactive]
BalonTecrube [inactive]: MenuScriptleri.PencereAcilislari.BaloncukKapat
ProfilEkrani/ProfilKapat: ProfilKapat
BasarilarAcilis: BasarilarAcilis
BasarilarAcilis/UyariIsareti [inactive]
BasarilarEkrani [inactive]
BasarilarEkrani/BasarilarKapat: BasarilarKapat
# Achievement rows: children 0-8 as KullaniciBasarilari indexes them, 9 the collect button.
BasarilarEkrani/Batakci
BasarilarEkrani/Batakci/Batakci.0
BasarilarEkrani/Batakci/Batakci.1
BasarilarEkrani/Batakci/Batakci.2
BasarilarEkrani/Batakci/Batakci.3
BasarilarEkrani/Batakci/Batakci.4
BasarilarEkrani/Batakci/Batakci.5
BasarilarEkrani/Batakci/Batakci.6
BasarilarEkrani/Batakci/Batakci.7
BasarilarEkrani/Batakci/Batakci.8
BasarilarEkrani/Batakci/BatakciTopla [inactive]: BatakciTopla
BasarilarEkrani/Rekabetci
BasarilarEkrani/Rekabetci/Rekabetci.0
BasarilarEkrani/Rekabetci/Rekabetci.1
BasarilarEkrani/Rekabetci/Rekabetci.2
BasarilarEkrani/Rekabetci/Rekabetci.3
BasarilarEkrani/Rekabetci/Rekabetci.4
BasarilarEkrani/Rekabetci/Rekabetci.5
BasarilarEkrani/Rekabetci/Rekabetci.6
BasarilarEkrani/Rekabetci/Rekabetci.7
BasarilarEkrani/Rekabetci/Rekabetci.8
BasarilarEkrani/Rekabetci/RekabetciTopla [inactive]: RekabetciTopla
BasarilarEkrani/Paylasimci
BasarilarEkrani/Paylasimci/Paylasimci.0
BasarilarEkrani/Paylasimci/Paylasimci.1
BasarilarEkrani/Paylasimci/Paylasimci.2
BasarilarEkrani/Paylasimci/Paylasimci.3
BasarilarEkrani/Paylasimci/Paylasimci.4
BasarilarEkrani/Paylasimci/Paylasimci.5
BasarilarEkrani/Paylasimci/Paylasimci.6
BasarilarEkrani/Paylasimci/Paylasimci.7
BasarilarEkrani/Paylasimci/Paylasimci.8
BasarilarEkrani/Paylasimci/PaylasimciTopla [inactive]: PaylasimciTopla
BasarilarEkrani/Siftah
BasarilarEkrani/Siftah/Siftah.0
BasarilarEkrani/Siftah/Siftah.1
BasarilarEkrani/Siftah/Siftah.2
BasarilarEkrani/Siftah/Siftah.3
BasarilarEkrani/Siftah/Siftah.4
BasarilarEkrani/Siftah/Siftah.5
BasarilarEkrani/Siftah/Siftah.6
BasarilarEkrani/Siftah/Siftah.7
BasarilarEkrani/Siftah/Siftah.8
BasarilarEkrani/Siftah/SiftahTopla [inactive]: SiftahTopla
BasarilarEkrani/TekliOyna
BasarilarEkrani/TekliOyna/TekliOyna.0
BasarilarEkrani/TekliOyna/TekliOyna.1
BasarilarEkrani/TekliOyna/TekliOyna.2
BasarilarEkrani/TekliOyna/TekliOyna.3
BasarilarEkrani/TekliOyna/TekliOyna.4
BasarilarEkrani/TekliOyna/TekliOyna.5
BasarilarEkrani/TekliOyna/TekliOyna.6
BasarilarEkrani/TekliOyna/TekliOyna.7
BasarilarEkrani/TekliOyna/TekliOyna.8
BasarilarEkrani/TekliOyna/TekOyunTopla [inactive]: TekOyunTopla
BasarilarEkrani/TekliCizme
BasarilarEkrani/TekliCizme/TekliCizme.0
BasarilarEkrani/TekliCizme/TekliCizme.1
BasarilarEkrani/TekliCizme/TekliCizme.2
BasarilarEkrani/TekliCizme/TekliCizme.3
BasarilarEkrani/TekliCizme/TekliCizme.4
BasarilarEkrani/TekliCizme/TekliCizme.5
BasarilarEkrani/TekliCizme/TekliCizme.6
BasarilarEkrani/TekliCizme/TekliCizme.7
BasarilarEkrani/TekliCizme/TekliCizme.8
BasarilarEkrani/TekliCizme/TekCizTopla [inactive]: TekCizTopla
BasarilarEkrani/EsliOyna
BasarilarEkrani/EsliOyna/EsliOyna.0
BasarilarEkrani/EsliOyna/EsliOyna.1
BasarilarEkrani/EsliOyna/EsliOyna.2
BasarilarEkrani/EsliOyna/EsliOyna.3
BasarilarEkrani/EsliOyna/EsliOyna.4
BasarilarEkrani/EsliOyna/EsliOyna.5
BasarilarEkrani/EsliOyna/EsliOyna.6
BasarilarEkrani/EsliOyna/EsliOyna.7
BasarilarEkrani/EsliOyna/EsliOyna.8
BasarilarEkrani/EsliOyna/EsliOyunTopla [inactive]: EsliOyunTopla
BasarilarEkrani/EsliCizme
BasarilarEkrani/EsliCizme/EsliCizme.0
BasarilarEkrani/EsliCizme/EsliCizme.1
BasarilarEkrani/EsliCizme/EsliCizme.2
BasarilarEkrani/EsliCizme/EsliCizme.3
BasarilarEkrani/EsliCizme/EsliCizme.4
BasarilarEkrani/EsliCizme/EsliCizme.5
BasarilarEkrani/EsliCizme/EsliCizme.6
BasarilarEkrani/EsliCizme/EsliCizme.7
BasarilarEkrani/EsliCizme/EsliCizme.8
BasarilarEkrani/EsliCizme/EsliCizTopla [inactive]: EsliCizTopla
# Market: tab buttons 1-3 and tabs 5-7 as CipSatinAlClick/TasSatinAlClick index them; the confirm screen's button 4.
MarketAcilis: MarketAcilis
MarketAcilis/MarketButtonX2Resmi [inactive]
MarketEkrani [inactive]
MarketEkrani/MarketEkrani.0
MarketEkrani/ButtonTaslar: TaslarAc
MarketEkrani/ButtonTaslar/TaslarSekmesiX2Resmi [inactive]
MarketEkrani/ButtonCipler: CiplerAc
MarketEkrani/ButtonKartlar: MenuScriptleri.MarketSekmeScriptleri.KartlarAc
MarketEkrani/KapatButton: MarketKapat
MarketEkrani/TaslarSekmesi [inactive]
MarketEkrani/TaslarSekmesi/TasPaketi1: Paket1Al
MarketEkrani/TaslarSekmesi/TasPaketi2: Paket2Al
MarketEkrani/TaslarSekmesi/TasPaketi3: Paket3Al
MarketEkrani/TaslarSekmesi/TasPaketi4: Paket4Al
MarketEkrani/TaslarSekmesi/TasPaketi5: Paket5Al
MarketEkrani/TaslarSekmesi/TasPaketi6: Paket6Al
MarketEkrani/TaslarSekmesi/X2BilgilendirmeEkrani [inactive]: IlkAlisverisColliderKontrol
MarketEkrani/TaslarSekmesi/X2BilgilendirmeEkrani/ParentiKapat: ParentiKapat
MarketEkrani/CiplerSekmesi
MarketEkrani/CiplerSekmesi/CipPaket1Al: CipPaket1Al
MarketEkrani/CiplerSekmesi/CipPaket2Al: CipPaket2Al
MarketEkrani/CiplerSekmesi/CipPaket3Al: CipPaket3Al
MarketEkrani/CiplerSekmesi/CipPaket4Al: CipPaket4Al
MarketEkrani/CiplerSekmesi/CipPaket5Al: CipPaket5Al
MarketEkrani/CiplerSekmesi/CipPaket6Al: CipPaket6Al
MarketEkrani/MarketKartlarSekmesi [inactive]: SkinKontrolu
MarketEkrani/MarketKartlarSekmesi/Kraliyet
MarketEkrani/MarketKartlarSekmesi/Kraliyet/KraliyetKarartma [inactive]
MarketEkrani/MarketKartlarSekmesi/Kraliyet/KraliyetIncele: KraliyetIncele
MarketEkrani/MarketKartlarSekmesi/Kraliyet/KraliyetSatinAlButton: KraliyetAl
MarketEkrani/MarketKartlarSekmesi/Suratlar
MarketEkrani/MarketKartlarSekmesi/Suratlar/SuratlarKarartma [inactive]
MarketEkrani/MarketKartlarSekmesi/Suratlar/SuratlarIncele: SuratlarIncele
MarketEkrani/MarketKartlarSekmesi/Suratlar/SuratlarSatinAlButton: SuratlarAl
MarketEkrani/OnayEkrani [inactive]: ColliderKontrol
MarketEkrani/OnayEkrani/BilgiText
MarketEkrani/OnayEkrani/TamamButton [inactive]: MenuScriptleri.Magazalar.CiplerVeKartlar.OnayEkraniKapat
MarketEkrani/OnayEkrani/HayirButton: IslemiIptalEt
MarketEkrani/OnayEkrani/OnayEkrani.3
MarketEkrani/OnayEkrani/EvetButton: IslemiOnayla
SiralamaAcilis: SiralamaAcilis
SiralamaEkrani [inactive]
SiralamaEkrani/SiralamaKapat: SiralamaKapat
SiralamaEkrani/ButtonGenel: GenelAc
SiralamaEkrani/ButtonArkadaslar: MenuScriptleri.SiralamaSekmeleri.ArkadaslarAc
SiralamaEkrani/GenelSekmesi
SiralamaEkrani/GenelSekmesi/ContentPanel
SiralamaEkrani/ArkadaslarSekmesi [inactive]
SiralamaEkrani/ArkadaslarSekmesi/SiralamaContent
AyarlarAcilis: AyarlarAcilis
AyarlarEkrani [inactive]
AyarlarEkrani/AyarlarKapat: AyarlarKapat
AyarlarEkrani/MuzikAcKapa: MuzikAcKapa
AyarlarEkrani/SesEfektleriAcKapa: SesEfektleriAcKapa
AyarlarEkrani/ToggleKlasikSkin: KlasikSec
AyarlarEkrani/ToggleKraliyetSkin: KraliyetSec
AyarlarEkrani/ToggleSuratlarSkin: SuratlarSec
ui ToggleKlasikSkin: KlasikSec.KlasikSkinSec
ui ToggleKraliyetSkin: KraliyetSec.KraliyetSkinSec
ui ToggleSuratlarSkin: SuratlarSec.SuratlarSkinSec
AyarlarEkrani/KurallarAcilis: KurallarAcilis
KurallarEkrani [inactive]
KurallarEkrani/KurallarKapat: KurallarKapat
KurallarEkrani/HazirlayanAc: HazirlayanAc
KurallarEkrani/DrarilorBatakButton: DrarilorBatakAc
KurallarEkrani/KartlarButton: MenuScriptleri.AyarlarScripts.Kurallar.KartlarAc
KurallarEkrani/IhaleElButton: IhaleAc
KurallarEkrani/BatmakButton: BatmakAc
KurallarEkrani/KozButton: KozAc
KurallarEkrani/OynanisButton: OynanisAc
KurallarEkrani/CipHesaplamaButton: CipHesaplamaAc
KurallarEkrani/OyunTurleriButton: OyunTurleriAc
KurallarEkrani/DrarilorBatakSekmesi
KurallarEkrani/KartlarSekmesi [inactive]
KurallarEkrani/IhaleElSekmesi [inactive]
KurallarEkrani/BatmakSekmesi [inactive]
KurallarEkrani/KozSekmesi [inactive]
KurallarEkrani/OynanisSekmesi [inactive]
KurallarEkrani/CipHesaplamaSekmesi [inactive]
KurallarEkrani/OyunTurleriSekmesi [inactive]
FaceButton: FaceAcilis
FaceEkrani [inactive]
FaceEkrani/FacePaylasButton: FacePaylasClick
FaceEkrani/FaceDavetButton: FaceDavetClick
FaceEkrani/FaceCikisYapButton: FaceCikisYapClick
FaceEkrani/FaceBaglanButton [inactive]
ArkadaslarButton: MenuScriptleri.PencereAcilislari.ArkadaslarAc
ArkadaslarEkrani [inactive]
ArkadaslarEkrani/AramaInput: IsimArama InputField
ui AramaInput: IsimArama.DegerDegisimi
ArkadaslarEkrani/ScrollPanel
ArkadaslarEkrani/ScrollPanel/ArkadasContent [inactive]
ArkadaslarEkrani/ArkadaslarFaceileBaglan [inactive]
ArkadaslarEkrani/TextFaceBaglantisiYok [inactive]
ArkadaslarEkrani/ArkadaslarEkrani.4 [inactive]
ArkadaslarEkrani/ArkadaslarEkrani.5 [inactive]
ArkadaslarEkrani/ArkadaslarEkrani.6 [inactive]
ArkadaslarEkrani/ArkadaslarEkrani.7 [inactive]
# Prefab assets the code instantiates where their children matter (a friend's profile).
Prefablar [inactive]
Prefablar/ProfilEkrani
Prefablar/ProfilEkrani/ProfilPreKapat: ProfilPreKapat
# A friend's row (child 5, the invite button, shows while the friend is online) and the invite
# bubble; B_* are the names BaloncukKapat lets a tap through by.
Prefablar/ArkadasPrefab: Arkadas
Prefablar/ArkadasPrefab/ArkadasPrefab.0
Prefablar/ArkadasPrefab/ArkadasPrefab.1
Prefablar/ArkadasPrefab/ArkadasPrefab.2
Prefablar/ArkadasPrefab/ArkadasPrefab.3
Prefablar/ArkadasPrefab/ArkadasPrefab.4
Prefablar/ArkadasPrefab/B_Davet [inactive]: DavetClick
Prefablar/DavetBaloncuguPrefab
Prefablar/DavetBaloncuguPrefab/DavetBaloncugu: MenuScriptleri.ArkadasTabScriptleri.BaloncukKapat
Prefablar/DavetBaloncuguPrefab/DavetEdilen
Prefablar/DavetBaloncuguPrefab/B_TekliDavet: TekliDavet
Prefablar/DavetBaloncuguPrefab/B_EsliDavet: EsliDavet
bind ArkadasSiralama.ArkadasPrefab: Prefablar/ArkadasPrefab
bind DavetClick.DavetBaloncuguPrefab: Prefablar/DavetBaloncuguPrefab
ArkadaslarButton/ArkadaslarBildirim [inactive]
ArkadaslarButton/ArkadaslarBildirim/ArkadaslarBildirim.0
ArkadaslarButton/ArkadaslarBildirim/OnlineArkadasSayisi
# An invitation (children 1 and 3 are its texts) and the party: mode text, seats, ready, chat, leave.
DavetEkrani [inactive]
DavetEkrani/DavetEkrani.0
DavetEkrani/DavetMetni
DavetEkrani/DavetEkrani.2
DavetEkrani/DavetModu
DavetEkrani/DavetiKabulEt: DavetiKabulEt
DavetEkrani/DavetiReddet: DavetiReddet
PartiEkrani [inactive]
PartiEkrani/PartiEkrani.0
PartiEkrani/PartiModu
PartiEkrani/Oyuncu1: Koltuk
PartiEkrani/Oyuncu2: Koltuk
PartiEkrani/Oyuncu3: Koltuk
PartiEkrani/Oyuncu4: Koltuk
PartiEkrani/HazirGonder [inactive]: HazirGonder
PartiEkrani/ChatAlani
PartiEkrani/MesajInput: InputField
PartiEkrani/MesajInput/MesajGirisi
PartiEkrani/MesajGonder: MesajGonder
PartiEkrani/CikisOnayAc: CikisOnayAc
PartiEkrani/CikisOnayEkrani [inactive]
PartiEkrani/CikisOnayEkrani/PartidenCik: PartidenCik
PartiEkrani/CikisOnayEkrani/OnayEkraniKapat: MenuScriptleri.PartiScriptleri.OnayEkraniKapat
bind PunManager.PartiHazirButton: PartiEkrani/HazirGonder
RewVideoAc: RewVideoAc
RewVideoAc/Beyazlik [inactive]
IzleKazanEkrani [inactive]
IzleKazanEkrani/Izle: Izle
IzleKazanEkrani/Kapat: MenuScriptleri.IzleKazan.Kapat
OylamaEkrani [inactive]
OylamaEkrani/OyVer: OyVer
OylamaEkrani/BirDahaSorma: BirDahaSorma
OylamaEkrani/OylamaKapat: OylamaKapat
CikisEkrani [inactive]
CikisEkrani/CikisEkraniKapat: MenuScriptleri.PencereAcilislari.CikisEkraniKapat
CikisEkrani/OyundanCik: OyundanCik
BonusEkrani [inactive]
BonusEkrani/BonusEkrani.0
BonusEkrani/Gun1
BonusEkrani/Gun2
BonusEkrani/Gun3
BonusEkrani/Gun4
BonusEkrani/Gun5
BonusEkrani/BonusuAl: BonusuAl
HataEkrani [inactive]
HataEkrani/HataEkrani.0
HataEkrani/HataEkrani.1
HataEkrani/HataEkrani.2
HataEkrani/RestartAt: RestartAt
HataEkrani/HataText
# Fields that name, in several scripts, objects of other names.
bind CipTasHandler.TextCip: UstBar/CipText
bind CipTasHandler.TextTas: UstBar/TasText
bind HemenOyna.CipBaloncuk: BalonCip
bind HemenOyna.TasBaloncuk: BalonTas
bind HemenOyna.SeviyeBaloncuk: BalonTecrube
bind CipSatinAlClick.CipBaloncuk: BalonCip
bind CipSatinAlClick.TasBaloncuk: BalonTas
bind CipSatinAlClick.SeviyeBaloncuk: BalonTecrube
bind TasSatinAlClick.CipBaloncuk: BalonCip
bind TasSatinAlClick.TasBaloncuk: BalonTas
bind TasSatinAlClick.SeviyeBaloncuk: BalonTecrube
bind RewVideoAc.CipBaloncuk: BalonCip
bind RewVideoAc.TasBaloncuk: BalonTas
bind RewVideoAc.SeviyeBaloncuk: BalonTecrube
bind CipBaloncuk.Baloncuk: BalonCip
bind CipBaloncuk.DigerBaloncuk: BalonTas
bind CipBaloncuk.DigerBaloncuk2: BalonTecrube
bind TasBaloncuk.Baloncuk: BalonTas
bind TasBaloncuk.DigerBaloncuk: BalonCip
bind TasBaloncuk.DigerBaloncuk2: BalonTecrube
bind SeviyeBaloncuk.Baloncuk: BalonTecrube
bind SeviyeBaloncuk.DigerBaloncuk: BalonCip
bind SeviyeBaloncuk.DigerBaloncuk2: BalonTas
bind KullaniciBasarilari.TekliOyna: BasarilarEkrani/TekliOyna
bind KullaniciBasarilari.EsliOyna: BasarilarEkrani/EsliOyna
bind ColliderKontrol.CiplerButton: MarketEkrani/ButtonCipler
bind ColliderKontrol.TaslarButton: MarketEkrani/ButtonTaslar
bind ColliderKontrol.KartlarButton: MarketEkrani/ButtonKartlar
bind ColliderKontrol.KartlarSekmesi: MarketEkrani/MarketKartlarSekmesi
bind CiplerAc.KartlarSekmesi: MarketEkrani/MarketKartlarSekmesi
bind TaslarAc.KartlarSekmesi: MarketEkrani/MarketKartlarSekmesi
bind MenuScriptleri.MarketSekmeScriptleri.KartlarAc.KartlarSekmesi: MarketEkrani/MarketKartlarSekmesi
bind ArkadasSiralama.SolArkadaslarEkrani: ArkadaslarEkrani
bind IsimArama.ContentPanel: ArkadaslarEkrani/ScrollPanel/ArkadasContent
bind Arkadas.ProfilPrefab: Prefablar/ProfilEkrani
bind RewVideoAc.RakipAraniyorEkrani: RakipAraniyor
";
    }
}
