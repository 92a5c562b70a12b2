/*
 * Stand-in for the host application's logging service: the interface that the library calls,
 * and a logger that writes each message to the console.
 */
using System;

namespace Maps.Common.Services.LoggingService
{
    public enum Originator
    {
        Application
    }

    public interface ILoggingService
    {
        void LogInfo(string message, Originator originator);

        void LogWarning(string message, Originator originator, Exception exception);

        void LogError(string message, Originator originator, Exception exception);
    }

    internal class ConsoleLogger : ILoggingService
    {
        public void LogInfo(string message, Originator originator)
        {
            Write("INFO", message, originator, null);
        }

        public void LogWarning(string message, Originator originator, Exception exception)
        {
            Write("WARNING", message, originator, exception);
        }

        public void LogError(string message, Originator originator, Exception exception)
        {
            Write("ERROR", message, originator, exception);
        }

        private static void Write(string level, string message, Originator originator, Exception exception)
        {
            Console.WriteLine("{0} [{1}] {2}{3}", level, originator, message,
                exception == null ? string.Empty : " " + exception.Message);
        }
    }
}
