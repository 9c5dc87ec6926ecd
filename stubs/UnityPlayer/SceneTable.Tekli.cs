// Stand-in for the Unity player: the single game's scene (build index 3, "GSingle"). Every
// networked script sits on Scripts with its PhotonView; tap scripts sit on objects named after
// their class. Kart is the hand card's prefab. The hidden children a script reaches by index only
// carry the engine's own names (Parent.i).
namespace UnityPlayer
{
    public static partial class SceneTable
    {
        private const string Tekli = @"
Scripts: OyunEkraniScriptleri.Tekli.Main OyunEkraniScriptleri.Tekli.Rules OyunEkraniScriptleri.Tekli.Rpc OyunEkraniScriptleri.Tekli.IhalePaneli OyunEkraniScriptleri.Tekli.OyunBitti OyunEkraniScriptleri.Tekli.KartPozisyonlari TuruKazananiBelirle OyuncuProfilleri DagitimAnimasyonu ProfilResimleri MasaKontrol IhaleSpritelari KartSpritelari OySmileyBalonlari OyunEkraniScriptleri.Baloncuk.OyuncuYaziliBalonlari ArkadasRpc SesAyarlari InternetOyunEkrani
Kart [inactive]: Card OyunEkraniScriptleri.Tekli.KartTiklama
CanvasOyun
CanvasOyun/BenimKartlarim
IhaleEkrani/IhalePas: OyunEkraniScriptleri.Ihaleler.IhalePas
IhaleEkrani/Ihale5: OyunEkraniScriptleri.Ihaleler.Ihale5
IhaleEkrani/Ihale6: OyunEkraniScriptleri.Ihaleler.Ihale6
IhaleEkrani/Ihale7: OyunEkraniScriptleri.Ihaleler.Ihale7
IhaleEkrani/Ihale8: OyunEkraniScriptleri.Ihaleler.Ihale8
IhaleEkrani/Ihale9: OyunEkraniScriptleri.Ihaleler.Ihale9
IhaleEkrani/Ihale10: OyunEkraniScriptleri.Ihaleler.Ihale10
IhaleEkrani/Ihale11: OyunEkraniScriptleri.Ihaleler.Ihale11
IhaleEkrani/Ihale12: OyunEkraniScriptleri.Ihaleler.Ihale12
IhaleEkrani/Ihale13: OyunEkraniScriptleri.Ihaleler.Ihale13
KozEkrani/MacaSec: OyunEkraniScriptleri.Kozlar.MacaSec
KozEkrani/KupaSec: OyunEkraniScriptleri.Kozlar.KupaSec
KozEkrani/KaroSec: OyunEkraniScriptleri.Kozlar.KaroSec
KozEkrani/SinekSec: OyunEkraniScriptleri.Kozlar.SinekSec
" + OyunMasasi;

        /// <summary>What the single and the partner game's scenes both hold.</summary>
        private const string OyunMasasi = @"
MenuyeGuncelleme: BilgiGuncelleme
Masa
MasaRenkleri
MasaRenkleri/YesilYap: YesilYap
MasaRenkleri/KirmiziYap: KirmiziYap
MasaRenkleri/MaviYap: MaviYap
MasaRenkleri/GriYap: GriYap
MasaRenkleri/MorYap: MorYap
Orta
Wooden
OyuncuSag: SagOyuncuProfil
OyuncuUst: UstOyuncuProfil
OyuncuSol: SolOyuncuProfil
BenIhaleText
SagIhaleText
UstIhaleText
SolIhaleText
DagitimBenimKartlarKapali [inactive]
TıklaverAç [inactive]: KartlariGoster
ui TıklaverAç: KartlariGoster.BenimKartlariAc
bind DagitimAnimasyonu.TiklaverAc: TıklaverAç
CanvasOyun/SagAtilan [inactive]: SagKartAtma
CanvasOyun/UstAtilan [inactive]
CanvasOyun/SolAtilan [inactive]: SolKartAtma
bind Main.CanvasOyunBenimKartlarim: CanvasOyun/BenimKartlarim
IhaleEkrani [inactive]
bind IhalePaneli.IhaleCiz: IhaleEkrani/Ihale13
KozEkrani [inactive]
IhaleBen [inactive]
IhaleSag [inactive]
IhaleUst [inactive]
IhaleSol [inactive]
KozBalonBen [inactive]: DeaktifEt
KozBalonSag [inactive]: DeaktifEt
KozBalonUst [inactive]: DeaktifEt
KozBalonSol [inactive]: DeaktifEt
on KozBalonBen: DeaktifEt.BeniDeaktifEt 2
on KozBalonSag: DeaktifEt.BeniDeaktifEt 2
on KozBalonUst: DeaktifEt.BeniDeaktifEt 2
on KozBalonSol: DeaktifEt.BeniDeaktifEt 2
SaatBen [inactive]
SaatSag [inactive]
SaatUst [inactive]
SaatSol [inactive]
BilgiMesaji
BilgiMesaji/BilgiMesajiKapat [inactive]: BilgiMesajiKapat
on BilgiMesajiKapat: BilgiMesajiKapat.Resetle 2
GirisBedeliSlider [inactive]
BaglantiHatasiText [inactive]
HataEkrani [inactive]
HataEkrani/HataEkrani.0
HataEkrani/HataEkrani.1
HataEkrani/HataEkrani.2
HataEkrani/HataEkrani.3
HataEkrani/HataEkrani.4
HataEkrani/MenuyeDon [inactive]: MenuyeDon
MenuAc: MenuAc
MenuEkrani [inactive]
MenuEkrani/MenuKapat: MenuKapat
MenuEkrani/MenuEkrani.1
MenuEkrani/MenuEkrani.2
MenuEkrani/MenuEkrani.3
MenuEkrani/MenuEkrani.4
MenuEkrani/MenuEkrani.5
MenuEkrani/MenuEkraniCipText
bind OyunBitti.MenuButton: MenuAc
CikisEkraniAc: OyunEkraniScriptleri.Tekli.CikisEkraniAc
CikisEkrani [inactive]
CikisEkrani/MasadanAyril: MasadanAyril
CikisEkrani/CikisEkrani.1
CikisEkrani/CikisEkraniKapat: OyunEkraniScriptleri.Tekli.CikisEkraniKapat
bind OyunBitti.CikisButton: CikisEkraniAc
Boosterlar [inactive]: GeriSayim
Boosterlar/IkiKatiAl: IkiKatiAl
Boosterlar/KalkanAl: KalkanAl
BoosterOnayEkrani [inactive]: IhaleKozColliderlari
BoosterOnayEkrani/Onayla: Onayla
BoosterOnayEkrani/BoosterOnayEkrani.1
BoosterOnayEkrani/BoosterOnayEkrani.2
BoosterOnayEkrani/BoosterOnayEkrani.3
BoosterOnayEkrani/Kapat: OyunEkraniScriptleri.Boosterlar.Kapat
IkiKatiSol [inactive]
IkiKatiSag [inactive]
KalkanSol [inactive]
KalkanSag [inactive]
bind Main.BoosterOnayEvetButton: BoosterOnayEkrani/Onayla
bind IkiKatiAl.EvetButton: BoosterOnayEkrani/Onayla
bind KalkanAl.EvetButton: BoosterOnayEkrani/Onayla
bind Onayla.IkiKatiButton: Boosterlar/IkiKatiAl
bind Onayla.KalkanButton: Boosterlar/KalkanAl
bind Onayla.BoosterButonEkrani: Boosterlar
bind IhaleKozColliderlari.IhalePaneli: IhaleEkrani
bind IhaleKozColliderlari.KozPaneli: KozEkrani
Baloncuk [no tap]: BaloncukPencereAcKapat
bind KartlariGoster.Baloncuk: Baloncuk
BaloncukPenceresi [inactive]
BaloncukPenceresi/GonderGulen: GonderGulen Tiklama
BaloncukPenceresi/GonderKizan: GonderKizan Tiklama
BaloncukPenceresi/GonderAglayan: GonderAglayan Tiklama
BaloncukPenceresi/GonderOnaylayan: GonderOnaylayan Tiklama
BaloncukPenceresi/GonderTesekkurler: GonderTesekkurler Tiklama
BaloncukPenceresi/GonderIyiOynadin: GonderIyiOynadin Tiklama
BaloncukPenceresi/GonderBolSans: GonderBolSans Tiklama
BaloncukPenceresi/GonderHaydaa: GonderHaydaa Tiklama
Gulen [inactive]: DeaktifEt
Kizan [inactive]: DeaktifEt
Aglayan [inactive]: DeaktifEt
Onaylayan [inactive]: DeaktifEt
YaziliBaloncukBen [inactive]: DeaktifEt
on Gulen: DeaktifEt.BeniDeaktifEt 2
on Kizan: DeaktifEt.BeniDeaktifEt 2
on Aglayan: DeaktifEt.BeniDeaktifEt 2
on Onaylayan: DeaktifEt.BeniDeaktifEt 2
on YaziliBaloncukBen: DeaktifEt.BeniDeaktifEt 2
bind GonderGulen.YaziliBen: YaziliBaloncukBen
# The others' bubbles, at their seats.
SagGulen [inactive]: DeaktifEt
SagKizan [inactive]: DeaktifEt
SagAglayan [inactive]: DeaktifEt
SagOnaylayan [inactive]: DeaktifEt
UstGulen [inactive]: DeaktifEt
UstKizan [inactive]: DeaktifEt
UstAglayan [inactive]: DeaktifEt
UstOnaylayan [inactive]: DeaktifEt
SolGulen [inactive]: DeaktifEt
SolKizan [inactive]: DeaktifEt
SolAglayan [inactive]: DeaktifEt
SolOnaylayan [inactive]: DeaktifEt
SagBalon [inactive]: DeaktifEt
UstBalon [inactive]: DeaktifEt
SolBalon [inactive]: DeaktifEt
on SagGulen: DeaktifEt.BeniDeaktifEt 2
on SagKizan: DeaktifEt.BeniDeaktifEt 2
on SagAglayan: DeaktifEt.BeniDeaktifEt 2
on SagOnaylayan: DeaktifEt.BeniDeaktifEt 2
on UstGulen: DeaktifEt.BeniDeaktifEt 2
on UstKizan: DeaktifEt.BeniDeaktifEt 2
on UstAglayan: DeaktifEt.BeniDeaktifEt 2
on UstOnaylayan: DeaktifEt.BeniDeaktifEt 2
on SolGulen: DeaktifEt.BeniDeaktifEt 2
on SolKizan: DeaktifEt.BeniDeaktifEt 2
on SolAglayan: DeaktifEt.BeniDeaktifEt 2
on SolOnaylayan: DeaktifEt.BeniDeaktifEt 2
on SagBalon: DeaktifEt.BeniDeaktifEt 2
on UstBalon: DeaktifEt.BeniDeaktifEt 2
on SolBalon: DeaktifEt.BeniDeaktifEt 2
bind GonderKizan.YaziliBen: YaziliBaloncukBen
bind GonderAglayan.YaziliBen: YaziliBaloncukBen
bind GonderOnaylayan.YaziliBen: YaziliBaloncukBen
SonucEkrani [inactive]: KazanciCiplerimeEkle
SonucEkrani/CipEl
SonucEkrani/ToplamOdul
SonucEkrani/MenuyeDon [inactive]: MenuyeDon
SonucEkrani/Kazanc
SonucEkrani/GeriSayimText [inactive]
SonucEkrani/IkiKatiResmi [inactive]
SonucEkrani/Sonuc
SonucEkrani/Oyuncu1
SonucEkrani/Oyuncu2
SonucEkrani/Oyuncu3
SonucEkrani/Oyuncu4
bind OyunBitti.MenuyeDonButton: SonucEkrani/MenuyeDon
ProfilEkrani [inactive]: OyuncuFuid
ProfilEkrani/ArkadasEkle: ArkadasEkle
bind SagOyuncuProfil.ProfilPrefab: ProfilEkrani
bind UstOyuncuProfil.ProfilPrefab: ProfilEkrani
bind SolOyuncuProfil.ProfilPrefab: ProfilEkrani
CanvasArkadaslik
ArkadaslikTalebi [inactive]
ArkadaslikTalebi/ArkadaslikTalebi.0
ArkadaslikTalebi/ArkadaslikTalebi.1
ArkadaslikTalebi/KabulEt: KabulEt
ArkadaslikTalebi/Reddet: Reddet
";
    }
}
