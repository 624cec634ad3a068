using Elravik.WinUI.Interfaces.Services;
using Serilog;
using Serilog.Core;
using Serilog.Sinks.File;
using System;
using System.IO;

namespace Elravik.WinUI.Services;
/// <summary>
/// Class for logging, uses Serilog.  You can use the 
/// internalLogger from Serilog to do more advance functions
/// which Serilog supports.
/// </summary>
public class LoggingService : ILoggingService
{

    /// <summary>
    /// The internal logger
    /// </summary>
    private ILogger internalLogger;

    private string logFilename = @"My Name\myapp\logs\log.txt";

    public LoggingService()
    {

    }


    /// <summary>
    /// Must run before any Log* call, since internalLogger is null until then. The name is relative
    /// and placed under CommonApplicationData.
    /// </summary>
    public void Initialise(string logFilename)
    {
        string path = Path.Combine(
                   Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                   logFilename);

        // A logger made by an earlier call is flushed and its file closed before it is replaced.
        (internalLogger as IDisposable)?.Dispose();
        internalLogger = new LoggerConfiguration()
             .MinimumLevel.Verbose()
            .WriteTo.File(
                    path: path, // log file name on today date
                    rollingInterval: RollingInterval.Day,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}"
            )
            .CreateLogger();
    }
    #region IService Implementation

    public void LogError(Exception ex, string message)
    {
        internalLogger.Error(ex, message);
    }

    public void LogWarning(Exception ex, string message)
    {
        internalLogger.Warning(ex, message);
    }

    public void LogInformation(Exception ex, string message)
    {
        internalLogger.Information(ex, message);
    }

    public void LogVerbose(Exception ex, string message)
    {
        internalLogger.Verbose(ex, message);
    }

    ~LoggingService()
    {
        Log.CloseAndFlush();
    }
    #endregion

}
