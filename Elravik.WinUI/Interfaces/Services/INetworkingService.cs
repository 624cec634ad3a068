/*
 * Reports internet availability. IsInternetAvailable gives the state synchronously, and
 * IsInternetAvailableAsync checks it asynchronously with optional cancellation. Between
 * StartMonitoring and StopMonitoring, InternetAvailabilityChanged reports each change, with the
 * new state as its bool argument. Implementations are IDisposable, so the owner should dispose
 * them when done.
 */
namespace Elravik.WinUI.Interfaces.Services;

public interface INetworkingService : IDisposable
{
    /// <summary>
    /// Gets a value indicating whether internet is currently available.
    /// </summary>
    bool IsInternetAvailable { get; }

    /// <summary>
    /// Occurs when internet availability changes.
    /// </summary>
    event EventHandler<bool>? InternetAvailabilityChanged;

    /// <summary>
    /// Checks asynchronously if the internet is available.
    /// </summary>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>True if internet is available, false otherwise.</returns>
    Task<bool> IsInternetAvailableAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Starts monitoring network availability changes.
    /// </summary>
    void StartMonitoring();

    /// <summary>
    /// Stops monitoring network availability changes.
    /// </summary>
    void StopMonitoring();
}
