// Stand-in for Unity's Debug (Unity can't run here): log lines are printed and kept in Host.Log.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Write("", message);
        }

        public static void LogError(object message)
        {
            Write("Error: ", message);
        }

        static void Write(string kind, object message)
        {
            string line = kind + (message == null ? "Null" : message.ToString());
            Host.Log.Add(line);
            Console.WriteLine(line);
        }
    }
}
