// Stand-in for Unity UI's Text (Unity can't run here): not drawn; it keeps its text.
namespace UnityEngine.UI
{
    public class Text : Graphic
    {
        public string text { get; set; }
    }
}
