/*
 * Stand-in for the Serilog.Sinks.SQLite package, which is not served here; used by every build.
 * WriteTo.SQLite(path, table) writes each log event as a row of the named table in the SQLite
 * file at path, creating the folder, the file and the table when they are missing.
 */
using Microsoft.Data.Sqlite;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Serilog.Sinks.SQLite;

public static class LoggerConfigurationSQLiteExtensions
{
    public static LoggerConfiguration SQLite(this LoggerSinkConfiguration loggerConfiguration, string sqliteDbPath, string tableName = "Logs")
    {
        return loggerConfiguration.Sink(new SQLiteSink(sqliteDbPath, tableName));
    }
}

public sealed class SQLiteSink : ILogEventSink
{
    private readonly object sync = new();
    private readonly string connectionString;
    private readonly string insert;

    public SQLiteSink(string sqliteDbPath, string tableName)
    {
        var folder = Path.GetDirectoryName(Path.GetFullPath(sqliteDbPath));
        if (!string.IsNullOrEmpty(folder))
        {
            Directory.CreateDirectory(folder);
        }

        connectionString = new SqliteConnectionStringBuilder { DataSource = sqliteDbPath }.ToString();
        // The table name is an identifier and cannot be a parameter: it is quoted, the values are parameters.
        var table = "\"" + tableName.Replace("\"", "\"\"") + "\"";
        insert = $"INSERT INTO {table} (Timestamp, Level, Exception, RenderedMessage, Properties) VALUES ($timestamp, $level, $exception, $message, $properties)";
        using var connection = Open();
        using var create = connection.CreateCommand();
        create.CommandText = $"CREATE TABLE IF NOT EXISTS {table} (id INTEGER PRIMARY KEY AUTOINCREMENT, Timestamp TEXT, Level TEXT, Exception TEXT, RenderedMessage TEXT, Properties TEXT)";
        create.ExecuteNonQuery();
    }

    public void Emit(LogEvent logEvent)
    {
        var properties = string.Join(", ", logEvent.Properties.Select(p => $"{p.Key}: {p.Value}"));
        lock (sync)
        {
            using var connection = Open();
            using var command = connection.CreateCommand();
            command.CommandText = insert;
            command.Parameters.AddWithValue("$timestamp", logEvent.Timestamp.ToString("O"));
            command.Parameters.AddWithValue("$level", logEvent.Level.ToString());
            command.Parameters.AddWithValue("$exception", (object?)logEvent.Exception?.ToString() ?? DBNull.Value);
            command.Parameters.AddWithValue("$message", logEvent.RenderMessage());
            command.Parameters.AddWithValue("$properties", properties);
            command.ExecuteNonQuery();
        }
    }

    private SqliteConnection Open()
    {
        var connection = new SqliteConnection(connectionString);
        connection.Open();
        return connection;
    }
}
