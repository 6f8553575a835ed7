// Stand-in for the host program's plugin API, which no registry serves; its log writes to the console.
using System;

namespace Resto.Front.Api
{
    public interface ILog
    {
        void Error(string message, Exception exception);
        void Error(string message);
        void Info(string message);
        void Warn(string message);
    }

    public static class PluginContext
    {
        public static ILog Log { get; } = new ConsoleLog();

        private class ConsoleLog : ILog
        {
            public void Error(string message, Exception exception) => Write("ERROR", message + Environment.NewLine + exception);
            public void Error(string message) => Write("ERROR", message);
            public void Info(string message) => Write("INFO ", message);
            public void Warn(string message) => Write("WARN ", message);

            private static void Write(string level, string message) => Console.WriteLine(level + " " + message);
        }
    }
}
