// Stand-in for Unity UI's Image (Unity can't run here): not drawn; it keeps its sprite and fill.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }
}
