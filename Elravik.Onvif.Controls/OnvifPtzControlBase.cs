/*
 * Connects a WinUI control to a network camera from its address, login and profile properties, and
 * hands the camera's pan/tilt/zoom client to subclasses. Changing any connection property, or
 * loading the control, queues one reconnect on the UI dispatcher; unloading disconnects. Each
 * connect attempt takes a new generation number, and an attempt whose number is no longer current
 * throws away its camera instead of publishing it. Subclasses read the shared connection state
 * through protected members, redraw in ApplyState, and send commands through RunOnvifAsync, which
 * uses one gate so only one command runs at a time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Elravik.Onvif.Media;
using Elravik.Onvif.Ptz;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.Onvif.Controls;

public abstract class OnvifPtzControlBase : Control
{
  /// <summary>
  /// Changing any of these four properties triggers a reconnect through ScheduleConnect.
  /// </summary>
  public static readonly DependencyProperty AddressProperty = DependencyProperty.Register(nameof(Address), typeof(string), typeof(OnvifPtzControlBase), new PropertyMetadata(null, OnConnectionChanged));
  public static readonly DependencyProperty UsernameProperty = DependencyProperty.Register(nameof(Username), typeof(string), typeof(OnvifPtzControlBase), new PropertyMetadata(null, OnConnectionChanged));
  public static readonly DependencyProperty PasswordProperty = DependencyProperty.Register(nameof(Password), typeof(string), typeof(OnvifPtzControlBase), new PropertyMetadata(null, OnConnectionChanged));
  public static readonly DependencyProperty ProfileTokenProperty = DependencyProperty.Register(nameof(ProfileToken), typeof(string), typeof(OnvifPtzControlBase), new PropertyMetadata(null, OnConnectionChanged));
  /// <summary>
  /// These two are set only by this class and report the progress of the latest attempt.
  /// </summary>
  public static readonly DependencyProperty IsConnectingProperty = DependencyProperty.Register(nameof(IsConnecting), typeof(bool), typeof(OnvifPtzControlBase), new PropertyMetadata(false));
  public static readonly DependencyProperty IsConnectedProperty = DependencyProperty.Register(nameof(IsConnected), typeof(bool), typeof(OnvifPtzControlBase), new PropertyMetadata(false));

  private readonly DispatcherQueue _dispatcher;
  private readonly SemaphoreSlim _gate = new(1, 1);

  private OnvifCamera? _camera;
  private OnvifPtzClient? _ptz;
  private string? _activeProfileToken;
  private PtzCapabilities? _capabilities;
  private TimeSpan _clockOffset;
  private CancellationTokenSource? _connectCts;
  /// <summary>
  /// Goes up with every ConnectAsync and Disconnect call, so an older attempt can tell it has been
  /// replaced.
  /// </summary>
  private int _connectGeneration;
  /// <summary>
  /// Stays true until the queued RunConnect runs, so setting address, username and password in a
  /// row queues only one connect.
  /// </summary>
  private bool _connectQueued;

  protected OnvifPtzControlBase()
  {
    // Taken from the thread that builds the control, which RaiseOnDispatcher and ScheduleConnect
    // use later.
    _dispatcher = DispatcherQueue.GetForCurrentThread();
    Loaded += OnLoaded;
    Unloaded += OnUnloaded;
  }

  private static void OnConnectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
        ((OnvifPtzControlBase)d).ScheduleConnect();
  public string? Address
  {
    get => (string?)GetValue(AddressProperty);
    set => SetValue(AddressProperty, value);
  }
  public string? Username
  {
    get => (string?)GetValue(UsernameProperty);
    set => SetValue(UsernameProperty, value);
  }
  public string? Password
  {
    get => (string?)GetValue(PasswordProperty);
    set => SetValue(PasswordProperty, value);
  }
  public string? ProfileToken
  {
    get => (string?)GetValue(ProfileTokenProperty);
    set => SetValue(ProfileTokenProperty, value);
  }
  public bool IsConnecting
  {
    get => (bool)GetValue(IsConnectingProperty);
    private set => SetValue(IsConnectingProperty, value);
  }
  public bool IsConnected
  {
    get => (bool)GetValue(IsConnectedProperty);
    private set => SetValue(IsConnectedProperty, value);
  }
  public event EventHandler? Connected;
  public event EventHandler<Exception>? ConnectionFailed;

  protected OnvifPtzClient? PtzClient => _ptz;
  protected string? ActiveProfileToken => _activeProfileToken;
  protected PtzCapabilities? Capabilities => _capabilities;
  protected TimeSpan ClockOffset => _clockOffset;
  protected int ConnectGeneration => _connectGeneration;
  protected SemaphoreSlim Gate => _gate;
  /// <summary>
  /// Needs both the PTZ client and a profile token; a camera with no profiles connects but reports
  /// IsConnected as false.
  /// </summary>
  protected bool HasConnection => _ptz is not null && !string.IsNullOrEmpty(_activeProfileToken);

  public async Task ConnectAsync()
  {
    var address = Address;
    var username = Username;
    var password = Password;
    var requestedProfile = ProfileToken;
    // For example, if a settings change starts attempt 2 while attempt 1 is still waiting, attempt
    // 1 later sees 1 != 2 and disposes its camera.
    var generation = ++_connectGeneration;

    // Cancels the previous attempt's network calls before this attempt clears the current camera.
    _connectCts?.Cancel();
    _connectCts = new CancellationTokenSource();
    var ct = _connectCts.Token;

    DisconnectCameraOnly();
    IsConnected = false;
    ApplyState();

    // An empty or blank address leaves the control disconnected and idle, with no error raised.
    if (string.IsNullOrWhiteSpace(address))
    {
      IsConnecting = false;
      return;
    }

    IsConnecting = true;
    OnvifCamera? candidate = null;

    try
    {
      candidate = CreateCamera(address, username, password);
      await candidate.ConnectAsync(ct).ConfigureAwait(true);

      var profileToken = requestedProfile;
      // An explicit ProfileToken is used as given; otherwise the first profile the camera reports
      // is used.
      if (string.IsNullOrEmpty(profileToken) && candidate.Media is not null)
      {
        var profiles = await candidate.Media.GetProfilesAsync(candidate.ClockOffset, ct).ConfigureAwait(true);
        if (profiles.Count > 0)
          profileToken = profiles[0].Token;
      }

      // A newer attempt or a Disconnect ran while this one was waiting, so its result is dropped.
      if (generation != _connectGeneration)
      {
        candidate.Dispose();
        return;
      }

      _camera = candidate;
      _ptz = candidate.Ptz;
      _activeProfileToken = profileToken;
      _capabilities = candidate.PtzCapabilities;
      _clockOffset = candidate.ClockOffset;
      IsConnecting = false;
      IsConnected = HasConnection;
      ApplyState();
      Connected?.Invoke(this, EventArgs.Empty);
      // Subclass setup runs only after the state is published and Connected has been raised.
      await OnConnectionReadyAsync().ConfigureAwait(true);
    }
    catch (OperationCanceledException)
    {
      // Cancellation means a newer attempt or a Disconnect has taken over, so no state changes and
      // no event is raised.
      candidate?.Dispose();
    }
    catch (Exception ex)
    {
      // A camera already published, when the subclass setup fails, is cleared with the rest of the
      // shared state; an unpublished one is only disposed.
      if (candidate is not null && ReferenceEquals(candidate, _camera))
        DisconnectCameraOnly();
      else
        candidate?.Dispose();
      // A failure from a replaced attempt is silent; only the current attempt reports
      // ConnectionFailed.
      if (generation == _connectGeneration)
      {
        IsConnecting = false;
        IsConnected = false;
        ApplyState();
        ConnectionFailed?.Invoke(this, ex);
      }
    }
  }

  public void Disconnect()
  {
    // Bumping the generation makes any attempt still in progress discard its result.
    _connectGeneration++;
    _connectCts?.Cancel();
    DisconnectCameraOnly();
    IsConnecting = false;
    IsConnected = false;
    ApplyState();
  }

  protected virtual Task OnConnectionReadyAsync() => Task.CompletedTask;
  protected virtual void OnConnectionCleared() { }
  protected abstract void ApplyState();

  protected async Task RunOnvifAsync(Func<OnvifPtzClient, Task> action, Action<Exception>? onError)
  {
    // Reads the client once, so a disconnect during the command does not swap the client it uses.
    var client = _ptz;
    if (client is null)
      return;

    // Waits for any earlier command to finish; the gate is released in finally even when the
    // action throws.
    await _gate.WaitAsync().ConfigureAwait(false);
    try
    {
      await action(client).ConfigureAwait(false);
    }
    catch (Exception ex)
    {
      onError?.Invoke(ex);
    }
    finally
    {
      _gate.Release();
    }
  }

  protected void RaiseOnDispatcher(Action action)
  {
    // Runs the action now when already on the UI thread, otherwise queues it there without waiting
    // for it.
    if (_dispatcher is not null && !_dispatcher.HasThreadAccess)
    {
      _dispatcher.TryEnqueue(() => action());
      return;
    }

    action();
  }

  private void OnLoaded(object sender, RoutedEventArgs e)
  {
    // Does not reconnect when a connection or an attempt is already active, for example after the
    // control is loaded again.
    if (!IsConnected && !IsConnecting && !string.IsNullOrWhiteSpace(Address))
      ScheduleConnect();
  }

  private void OnUnloaded(object sender, RoutedEventArgs e) => Disconnect();

  private void ScheduleConnect()
  {
    if (_connectQueued)
      return;

    _connectQueued = true;
    if (_dispatcher is not null)
      _dispatcher.TryEnqueue(RunConnect);
    else
      RunConnect();
  }

  private void RunConnect()
  {
    _connectQueued = false;
    _ = ConnectAsync();
  }

  private void DisconnectCameraOnly()
  {
    _ptz = null;
    _activeProfileToken = null;
    _capabilities = null;
    _clockOffset = TimeSpan.Zero;
    // Subclasses are told before the old camera is disposed.
    OnConnectionCleared();

    if (_camera is not null)
    {
      _camera.Dispose();
      _camera = null;
    }
  }

  private static OnvifCamera CreateCamera(string address, string? username, string? password)
  {
    address = address.Trim();
    if (Uri.TryCreate(address, UriKind.Absolute, out var uri)
        && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
    {
      return new OnvifCamera(uri, username, password);
    }

    // Anything else, such as a bare host name like "camera1", is passed as a host with port 80.
    return new OnvifCamera(address, 80, username, password);
  }
}
