// Stand-in for Unity's Application (Unity can't run here): scene loads through the host's scene builders,
// and URLs recorded instead of opened.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = "";

        // The scene is loaded at the end of the frame.
        public static void LoadLevel(string name)
        {
            Host.pendingLoad = name;
        }

        public static void OpenURL(string url)
        {
            Host.Urls.Add(url);
            Console.WriteLine("OpenURL: " + url);
        }
    }
}
