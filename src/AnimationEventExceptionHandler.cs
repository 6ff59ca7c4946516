using UnityEngine;

/// <summary>  
/// When the fishController runs out of animation, this script handles the AnimationEvents that are left behind  
/// unity specifically throws an exception when these happen so ensure that there are scripts to handle them to prevent 
/// the exceptions from throwing
/// </summary>  
public class AnimationEventExceptionHandler : MonoBehaviour
{
    /// <summary>
    /// Left empty on purpose: these names must match the animation events so Unity finds a
    /// receiver.
    /// </summary>
    public void endSwimStroke()
    {
        /*do nothing*/
    }
    public void startSwimStroke()
    {
        /*do nothing*/
    }
}
