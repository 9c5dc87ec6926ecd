// Stand-in for the Unity player: the scenes of the build. No scene files exist; each scene is the
// short list of objects the scripts reach by name, which scripts sit on each and which start
// hidden (the engine makes blank objects for everything else the code names). One line an object:
// "Parent/Child [inactive]: Script Script" ("[no tap]": its BoxCollider2D starts disabled). "on X: T.M s"
// is an animation event: when object X becomes active, T.M is called s seconds later. "ui X: T.M" is
// a UI event wired in the inspector (X's Button, InputField or Toggle calls T.M): what `call` runs.
using System.Collections.Generic;

namespace UnityPlayer
{
    public static partial class SceneTable
    {
        public sealed class Scene
        {
            public int Index;
            public string Name;
            public string Table;
        }

        public static IEnumerable<Scene> Scenes
        {
            get
            {
                yield return new Scene { Index = 0, Name = "Intro", Table = Intro };
                yield return new Scene { Index = 1, Name = "LoadingScreen", Table = LoadingScreen };
                yield return new Scene { Index = 2, Name = "Menu", Table = Menu };
                yield return new Scene { Index = 3, Name = "GSingle", Table = Tekli };
                yield return new Scene { Index = 4, Name = "GEsli", Table = Esli };
            }
        }

        private const string Intro = @"
Scripts: ObjeleriYokEt
";

        private const string LoadingScreen = @"
Scripts: BakimSurumKontrol LoginManager Internet
KullaniciBilgileri: KullaniciBilgileri
LoginEkrani [inactive]
LoginEkrani/FbBaglan: FbBaglan
LoginEkrani/MisafirBaglan: MisafirBaglan
LoginEkrani/SoruIsaretiGosterKapa: SoruIsaretiGosterKapa
BakimEkrani [inactive]
BakimEkrani/OyundanCik: OyundanCik
GuncellemeEkrani [inactive]
GuncellemeEkrani/MagazayaGit: MagazayaGit
HataEkrani [inactive]
HataEkrani/YenidenDene: YenidenDene
YukleniyorEkrani [inactive]
";
    }
}
