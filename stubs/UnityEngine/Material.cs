// Stand-in for Unity's Material (Unity can't run here): no shader; it keeps its texture offset.
namespace UnityEngine
{
    public class Material : Object
    {
        public Vector2 mainTextureOffset { get; set; }
    }
}
