using UnityEngine;

// The singleton base for gameplay scripts (TutorialManager, RewardManager)
public class SingletonForScripts<T> : SingeltonBase<T> where T : MonoBehaviour
{
}
