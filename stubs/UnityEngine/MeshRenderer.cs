// Stand-in for Unity's MeshRenderer (Unity can't run here): a Renderer for a mesh.
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
    }
}
