// Stand-in for the RAIN AI package's AI (not available here): written from its callers here, it holds
// the working memory.
namespace RAIN.Core
{
	public class AI
	{
		public WorkingMemory WorkingMemory = new WorkingMemory ();
	}
}
