// Stand-in for Unity UI's Graphic (Unity can't run here): a UI element that would be drawn, with its colour.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }
}
