// Stand-in for Unity's Renderer (Unity can't run here): nothing is drawn; it holds its material.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material instance;

        // This renderer's own material, made on first use.
        public Material material
        {
            get
            {
                if (instance == null)
                    instance = new Material();
                return instance;
            }
            set { instance = value; }
        }
    }
}
