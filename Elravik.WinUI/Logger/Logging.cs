/*
 * Replaces the global Serilog logger with one that writes Information and above into a "Logs"
 * table of a SQLite file, found by combining dbPath with the common application data folder.
 */
using Serilog;
using Serilog.Sinks.SQLite;

namespace Elravik.WinUI.Logger;
public static class Logging
{
    public static void Initialize(string dbPath)
    {
        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Information()
            .WriteTo.SQLite(
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), dbPath),
                "Logs"
            )
            .CreateLogger();
    }
}
