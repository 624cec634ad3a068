/*
 * Reads configuration values: named connection strings, single values by key, and whole sections
 * as a requested type T.
 */
namespace Elravik.WinUI.Interfaces.Services;

public interface IConfigService
{
    string GetConnectionString(string name);
    T GetSection<T>(string key);
    string GetValue(string key);
}
