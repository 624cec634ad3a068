using System;

namespace Elravik.WinUI.Interfaces.Services
{
    /// <summary>
    /// Declares four logging calls, one per severity level, each taking an exception and a message.
    /// </summary>
    public interface ILoggingService
    {
        /// <summary>
        /// Takes the name of the log file to write to.
        /// </summary>
        void Initialise(string logFilename);

        void LogError(Exception ex, string message);

        void LogWarning(Exception ex, string message);

        void LogInformation(Exception ex, string message);

        void LogVerbose(Exception ex, string message);
    }
}
