// Stand-in for the RAIN AI package's working memory (not available here): written from its callers
// here, it keeps named values for the AI to read.
using System.Collections.Generic;

namespace RAIN.Core
{
	public class WorkingMemory
	{
		Dictionary<string, object> items = new Dictionary<string, object> ();

		public void SetItem<T> (string name, T value)
		{
			items [name] = value;
		}

		// The value kept under the name, or the type's default if none
		public T GetItem<T> (string name)
		{
			object value;
			return items.TryGetValue (name, out value) ? (T)value : default(T);
		}
	}
}
