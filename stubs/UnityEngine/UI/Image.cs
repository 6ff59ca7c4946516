// Stand-in for Unity UI's Image (Unity can't run here): not drawn; it keeps its sprite and fill.
namespace UnityEngine.UI
{
    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        float fill = 1f;

        // kept within 0..1, as Unity does
        public float fillAmount
        {
            get { return fill; }
            set { fill = Mathf.Clamp01(value); }
        }
    }
}
