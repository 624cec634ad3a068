using Elravik.WinUI.Models;

namespace Elravik.WinUI.Interfaces.Services;

/// <summary>
/// Defines an abstraction for retrieving information about displays (monitors) attached to the system.
/// </summary>
public interface IDevicesService
{
    // Gets all displays available to the application.
    List<DisplayDetails> GetAllDisplays();
}
