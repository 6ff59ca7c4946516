// Stand-in for Unity's TextMesh (Unity can't run here): 3D text not drawn here; it keeps its text and colour.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text { get; set; }
        public Color color { get; set; } = Color.white;
    }
}
