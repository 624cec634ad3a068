/*
 * Tracks whether the internet can be reached by sending a HEAD request to a fixed probe address
 * and treating any success status as reachable. StartMonitoring subscribes to the system's network
 * address and availability events and runs one probe at once. Each of those events starts another
 * probe, and StopMonitoring unsubscribes and cancels pending ones. A shared semaphore lets only
 * one probe run at a time, and the IsInternetAvailable setter raises InternetAvailabilityChanged
 * only when the value actually changes.
 */
using Elravik.WinUI.Interfaces.Services;
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

namespace Elravik.WinUI.Services;

public class NetworkingService : INetworkingService, IDisposable
{
    private const string ProbeUrl = "https://clients3.google.com/generate_204";
    private CancellationTokenSource _cts;
    private bool _monitoring;
    private bool _isInternetAvailable;
    public bool IsInternetAvailable
    {
        get => _isInternetAvailable;
        // The value starts false, so a failing first probe raises no event while a successful one
        // raises true. The event may be raised on a background thread, because probes continue
        // with ConfigureAwait(false) and the network events arrive off the UI thread.
        private set
        {
            if (_isInternetAvailable == value)
            {
                return;
            }

            _isInternetAvailable = value;
            InternetAvailabilityChanged?.Invoke(this, value);
        }
    }
    public event EventHandler<bool> InternetAvailabilityChanged;

    /// <summary>
    /// One static client is shared by every instance. The five-second timeout surfaces as an
    /// exception, which the probes turn into false.
    /// </summary>
    private static readonly HttpClient _httpClient = new()
    {
        Timeout = TimeSpan.FromSeconds(5)
    };
    private readonly SemaphoreSlim _probeLock = new(1, 1);

    public NetworkingService()
    {
        _isInternetAvailable = false;
    }
    
    public void StartMonitoring()
    {
        if (_monitoring)
        {
            return;
        }

        _monitoring = true;
        _cts = new CancellationTokenSource();
        NetworkChange.NetworkAddressChanged += this.OnNetworkChanged;
        NetworkChange.NetworkAvailabilityChanged += this.OnNetworkAvailabilityChanged;
        // The task is discarded, so results reach callers only through the property and its event.
        _ = this.ProbeAndRaiseAsync(_cts.Token);
    }

    public void StopMonitoring()
    {
        if (!_monitoring)
        {
            return;
        }

        _monitoring = false;
        NetworkChange.NetworkAddressChanged -= this.OnNetworkChanged;
        NetworkChange.NetworkAvailabilityChanged -= this.OnNetworkAvailabilityChanged;
        _cts?.Cancel();
        _cts?.Dispose();
        _cts = null;
    }
    
    private void OnNetworkAvailabilityChanged(object? sender, NetworkAvailabilityEventArgs e)
    {
        // Events can still arrive after StopMonitoring. In that case _cts is null and the probe
        // runs with no token, or the source was disposed meanwhile and no probe runs.
        CancellationToken token;
        try
        {
            token = _cts?.Token ?? CancellationToken.None;
        }
        catch (ObjectDisposedException)
        {
            return;
        }
        _ = this.ProbeAndRaiseAsync(token);
    }

    private void OnNetworkChanged(object? sender, EventArgs e)
    {
        CancellationToken token;
        try
        {
            token = _cts?.Token ?? CancellationToken.None;
        }
        catch (ObjectDisposedException)
        {
            return;
        }
        _ = this.ProbeAndRaiseAsync(token);
    }

    /// <summary>
    /// Probes on demand and returns the result without updating IsInternetAvailable or raising the
    /// event. It waits on the same lock, so it never overlaps a monitoring probe.
    /// </summary>
    public async Task<bool> IsInternetAvailableAsync(CancellationToken cancellationToken = default)
    {
        await _probeLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Head, ProbeUrl))
            {
                using (HttpResponseMessage response = await _httpClient
                    .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken)
                    .ConfigureAwait(false))
                {
                    return response.IsSuccessStatusCode;
                }
            }
        }
        catch
        {
            return false;
        }
        finally
        {
            _probeLock.Release();
        }
    }

    private async Task ProbeAndRaiseAsync(CancellationToken cancellationToken)
    {
        if (cancellationToken.IsCancellationRequested)
        {
            return;
        }

        await _probeLock.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            bool available;

            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Head, ProbeUrl))
                {
                    using (HttpResponseMessage response = await _httpClient
                        .SendAsync(request, HttpCompletionOption.ResponseHeadersRead, cancellationToken)
                        .ConfigureAwait(false))
                    {
                        available = response.IsSuccessStatusCode;
                    }
                }
            }
            catch
            {
                available = false;
            }

            this.IsInternetAvailable = available;
        }
        catch (OperationCanceledException)
        {
            // Swallow cancellation - the monitor was stopped.
        }
        finally
        {
            _probeLock.Release();
        }
    }

    public void Dispose()
    {
        this.StopMonitoring();
        _probeLock.Dispose();
    }
}
