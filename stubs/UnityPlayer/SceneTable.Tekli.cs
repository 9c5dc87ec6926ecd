// Stand-in for the Unity player: the single game's scene (build index 3, "GSingle").
namespace UnityPlayer
{
    public static partial class SceneTable
    {
        private const string Tekli = @"
";
    }
}
