// Stand-in for Unity's TouchPhase (Unity can't run here): the stage of a touch in a frame.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }
}
