// Stand-in for the Unity player: the partner game's scene (build index 4).
namespace UnityPlayer
{
    public static partial class SceneTable
    {
        private const string Esli = @"
";
    }
}
