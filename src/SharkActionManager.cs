/*
 * A MonoBehaviour with no behaviour, holding only an empty nested Action class.
 */
using UnityEngine;

public class SharkActionManager : MonoBehaviour
{
	public class Action
	{
	}
}
