// Stand-in for the RAIN AI package's rig (not available here): written from its callers here, it
// carries the AI whose working memory the game's scripts fill.
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI ();
	}
}
