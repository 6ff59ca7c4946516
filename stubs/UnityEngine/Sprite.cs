// Stand-in for Unity's Sprite (Unity can't run here): an image asset known only by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
