/*
 * turns button holds and key presses into ONVIF continuous moves on the active profile, and stops
 * them on release. OnApplyTemplate finds the named template buttons, records the pan/tilt/zoom
 * direction each one drives and hooks its pointer events. The pointer and key handlers scale that
 * direction by PanTiltSpeed or ZoomSpeed in StartDirection and pass it to MoveAsync. _isMoving is
 * shared by MoveAsync, StopAsync and OnConnectionCleared, so a stop is only sent and reported
 * after a move was launched. ApplyState enables the buttons from the connection and Capabilities,
 * and requests go through RunOnvifAsync, with failures raised as MoveFailed on the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.System;
using Elravik.Onvif.Ptz;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;

namespace Elravik.Onvif.Controls;

/// <summary>fired when a move is launched</summary>
public sealed class PtzMoveEventArgs : EventArgs
{
    /// <summary>
    /// values are stored as given; from the pad and keyboard they are already multiplied by the
    /// clamped speed, so Left at the default 0.5 arrives as (-0.5, 0, 0).
    /// </summary>
    public PtzMoveEventArgs(double pan, double tilt, double zoom)
    {
        Pan = pan;
        Tilt = tilt;
        Zoom = zoom;
    }

    /// <summary>
    /// -1..1 pan speed
    /// </summary>
    public double Pan { get; }

    /// <summary>
    /// -1..1 tilt speed
    /// </summary>
    public double Tilt { get; }

    /// <summary>
    /// -1..1 zoom speed
    /// </summary>
    public double Zoom { get; }
}

/// <summary>
/// directional pan/tilt/zoom overlay. press and hold a direction to move and
/// release to stop. arrow keys and the +/- keys drive the active connection too.
/// gated by <see cref="OnvifPtzControlBase.Capabilities" />.
/// </summary>
[TemplatePart(Name = PartUp, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartDown, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartLeft, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartRight, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartZoomIn, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartZoomOut, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartZoomPanel, Type = typeof(UIElement))]
public sealed class PtzControl : OnvifPtzControlBase
{
    /// <summary>
    /// the 0.5 default is clamped to 0..1 only in StartDirection, and a direct MoveAsync call
    /// ignores these speeds.
    /// </summary>
    public static readonly DependencyProperty PanTiltSpeedProperty =
        DependencyProperty.Register(nameof(PanTiltSpeed), typeof(double), typeof(PtzControl), new PropertyMetadata(0.5));
    public static readonly DependencyProperty ZoomSpeedProperty =
        DependencyProperty.Register(nameof(ZoomSpeed), typeof(double), typeof(PtzControl), new PropertyMetadata(0.5));
    /// <summary>
    /// changing ShowZoom re-runs ApplyState; before a template is applied the button lists are
    /// empty and _zoomPanel is null, so that call does nothing.
    /// </summary>
    public static readonly DependencyProperty ShowZoomProperty =
        DependencyProperty.Register(nameof(ShowZoom), typeof(bool), typeof(PtzControl), new PropertyMetadata(true, OnShowZoomChanged));

    /// <summary>pan/tilt move speed 0..1 for the on-screen pad</summary>
    public double PanTiltSpeed
    {
        get => (double) GetValue(PanTiltSpeedProperty);
        set => SetValue(PanTiltSpeedProperty, value);
    }

    /// <summary>zoom speed 0..1 for the on-screen pad</summary>
    public double ZoomSpeed
    {
        get => (double) GetValue(ZoomSpeedProperty);
        set => SetValue(ZoomSpeedProperty, value);
    }

    /// <summary>hide the zoom buttons when the camera can't zoom</summary>
    public bool ShowZoom
    {
        get => (bool) GetValue(ShowZoomProperty);
        set => SetValue(ShowZoomProperty, value);
    }

    /// <summary>raised when a move is launched (a hold starting or a keyboard key pressed)</summary>
    public event EventHandler<PtzMoveEventArgs> MoveStarted;

    /// <summary>raised when a move stops</summary>
    public event EventHandler MoveStopped;

    /// <summary>raised when a move or stop fails. WinUI won't catch exceptions thrown from the
    /// fire and forget button path, so handle this if you want to show failures</summary>
    public event EventHandler<Exception> MoveFailed;

    private static void OnShowZoomChanged(DependencyObject d , DependencyPropertyChangedEventArgs e)
    {
        ((PtzControl) d).ApplyState();
    }

    private const string PartUp = "PART_Up" , PartDown = "PART_Down" , PartLeft = "PART_Left" ,
        PartRight = "PART_Right" , PartZoomIn = "PART_ZoomIn" , PartZoomOut = "PART_ZoomOut" ,
        PartZoomPanel = "PART_ZoomPanel";

    // VirtualKey.Add/Subtract are the numpad keys, so the keyboard zoom also accepts
    // the OEM keys for +/-
    private const int VirtualKeyOemPlus = 187;
    private const int VirtualKeyOemMinus = 189;

    /// <summary>
    /// stays null when the template has no PART_ZoomPanel, and ApplyState then leaves visibility
    /// alone.
    /// </summary>
    private UIElement _zoomPanel;
    /// <summary>
    /// set by MoveAsync and cleared by StopAsync and OnConnectionCleared; it is what turns repeated
    /// stop signals for one hold into a single stop.
    /// </summary>
    private bool _isMoving;

    // the wired buttons and the pan/tilt/zoom vector each one drives, with the
    // handlers kept around so the template can be re-applied without leaking
    // PointerPressed subscriptions
    private readonly Dictionary<ButtonBase , (double Pan , double Tilt , double Zoom)> _vectors =
        new Dictionary<ButtonBase , (double , double , double)>();
    /// <summary>
    /// pan/tilt and zoom buttons are kept apart so ApplyState can enable each group from its own
    /// capability.
    /// </summary>
    private readonly List<ButtonBase> _panTiltButtons = new List<ButtonBase>();
    private readonly List<ButtonBase> _zoomButtons = new List<ButtonBase>();
    private readonly List<ButtonBase> _wired = new List<ButtonBase>();

    /// <summary>
    /// RemoveHandler only removes a handler that matches the delegate it was added with, so these
    /// three delegates are created once in the constructor and reused for every AddHandler and
    /// RemoveHandler.
    /// </summary>
    private readonly PointerEventHandler _pressedHandler;
    private readonly PointerEventHandler _releasedHandler;
    private readonly PointerEventHandler _stopMoveHandler;
    /// <summary>
    /// holds only keys that TryGetKeyVector accepted, so auto-repeat key downs are ignored and the
    /// move stops only when the last held key goes up.
    /// </summary>
    private readonly HashSet<VirtualKey> _pressedKeys = new HashSet<VirtualKey>();

    public PtzControl()
    {
        DefaultStyleKey = typeof(PtzControl);
        // the control must be able to take keyboard focus to receive OnKeyDown and OnKeyUp.
        IsTabStop = true;
        _pressedHandler = OnDirectionPointerPressed;
        _releasedHandler = OnDirectionPointerReleased;
        _stopMoveHandler = OnDirectionPointerStop;
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // unwiring first drops the previous template's buttons; without it a re-applied template
        // would leave stale buttons in the lists with handlers still attached.
        UnwireParts();
        // up is positive tilt, right is positive pan and zoom in is positive zoom.
        WireDirection(PartUp, 0 , 1 , 0 , isZoom: false);
        WireDirection(PartDown, 0 , -1 , 0 , isZoom: false);
        WireDirection(PartLeft, -1 , 0 , 0 , isZoom: false);
        WireDirection(PartRight, 1 , 0 , 0 , isZoom: false);
        WireDirection(PartZoomIn, 0 , 0 , 1 , isZoom: true);
        WireDirection(PartZoomOut, 0 , 0 , -1 , isZoom: true);
        _zoomPanel = GetTemplateChild(PartZoomPanel) as UIElement;
        // runs last so the freshly wired buttons and panel get the current enabled and visible
        // state.
        ApplyState();
    }

    /// <summary>
    /// start a continuous move on the active profile. each axis runs -1..1.
    /// the move runs until something calls StopAsync
    /// </summary>
    public Task MoveAsync(double panSpeed , double tiltSpeed , double zoomSpeed)
    {
        OnvifPtzClient ptz = PtzClient;
        string token = ActiveProfileToken;
        // with no client or no profile token nothing is sent, _isMoving stays false and
        // MoveStarted is not raised.
        if (ptz == null || string.IsNullOrEmpty(token)) return Task.CompletedTask;

        // _isMoving is set before the request is sent, so a release that arrives while the move is
        // still in flight still sends a stop.
        _isMoving = true;
        MoveStarted?.Invoke(this , new PtzMoveEventArgs(panSpeed , tiltSpeed , zoomSpeed));
        // the token and clock are copied into locals, so the request uses the values from the
        // moment of the call even if they change before RunOnvifAsync runs it.
        var clock = ClockOffset;
        // the speeds are narrowed to float for ContinuousMoveAsync.
        float pan = (float) panSpeed, tilt = (float) tiltSpeed, zoom = (float) zoomSpeed;
        return RunPtzAsync(c => c.ContinuousMoveAsync(token , pan , tilt , zoom , clock));
    }

    /// <summary>
    /// stop any move in progress on the active profile
    /// </summary>
    public Task StopAsync()
    {
        // MoveStopped reflects "a move was stopped" rather than "an SDK Stop was sent", the stop is
        // fire and forget
        if (!_isMoving) return Task.CompletedTask;

        // the flag is cleared and MoveStopped raised before the connection check, so when
        // PtzClient or the token is gone the move is still reported as stopped but no request is
        // sent.
        _isMoving = false;
        MoveStopped?.Invoke(this , EventArgs.Empty);

        OnvifPtzClient ptz = PtzClient;
        string token = ActiveProfileToken;
        if (ptz == null || string.IsNullOrEmpty(token)) return Task.CompletedTask;

        var clock = ClockOffset;
        return RunPtzAsync(c => c.StopAsync(token , true , true , clock));
    }

    private void WireDirection(string part , double pan , double tilt , double zoom , bool isZoom)
    {
        // a missing or non-ButtonBase part is skipped, so a template can leave out any direction,
        // which is then neither wired nor gated.
        if (GetTemplateChild(part) is not ButtonBase button) return;
        _vectors[button] = (pan , tilt , zoom);

        // handledEventsToo: true, so the control gets the press even when the
        // button has already marked it handled
        button.AddHandler(PointerPressedEvent , _pressedHandler , true);
        button.AddHandler(PointerReleasedEvent , _releasedHandler , true);
        // cancel and capture loss also stop the move, covering a held pointer that is cancelled or
        // has its capture taken away.
        button.AddHandler(PointerCanceledEvent , _stopMoveHandler , true);
        button.AddHandler(PointerCaptureLostEvent , _stopMoveHandler , true);
        _wired.Add(button);

        if (isZoom)
            _zoomButtons.Add(button);
        else
            _panTiltButtons.Add(button);
    }

    private void UnwireParts()
    {
        foreach (ButtonBase button in _wired)
        {
            button.RemoveHandler(PointerPressedEvent , _pressedHandler);
            button.RemoveHandler(PointerReleasedEvent , _releasedHandler);
            button.RemoveHandler(PointerCanceledEvent , _stopMoveHandler);
            button.RemoveHandler(PointerCaptureLostEvent , _stopMoveHandler);
        }

        _wired.Clear();
        _vectors.Clear();
        _panTiltButtons.Clear();
        _zoomButtons.Clear();
    }

    protected override void ApplyState()
    {
        var caps = Capabilities;
        bool connected = HasConnection;
        // a null Capabilities counts as able to do both kinds of move while connected; with no
        // connection every button is disabled and the zoom panel is collapsed.
        bool canPanTilt = connected && (caps == null || caps.SupportsContinuousPanTilt),
            canZoom = connected && (caps == null || caps.SupportsContinuousZoom);

        foreach (ButtonBase button in _panTiltButtons) button.IsEnabled = canPanTilt;
        foreach (ButtonBase button in _zoomButtons) button.IsEnabled = canZoom;

        if (_zoomPanel != null) _zoomPanel.Visibility = ShowZoom && canZoom ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// forgetting the move here keeps a later release from raising MoveStopped or sending a stop
    /// for a connection that is gone.
    /// </summary>
    protected override void OnConnectionCleared() => _isMoving = false;

    private void OnDirectionPointerPressed(object sender , PointerRoutedEventArgs e)
    {
        // the vector lookup skips any sender not wired by the current template.
        if (sender is not ButtonBase button || !_vectors.TryGetValue(button , out (double Pan , double Tilt , double Zoom) vector)) return;
        // keep the stop signal flowing even when the pointer drifts off the button
        button.CapturePointer(e.Pointer);
        StartDirection(vector);
    }

    private void OnDirectionPointerReleased(object sender , PointerRoutedEventArgs e)
    {
        // a release can be followed by capture-lost or cancel for the same press; once the first
        // StopAsync clears _isMoving, the later calls return at once.
        if (sender is ButtonBase button) button.ReleasePointerCaptures();
        StopAsync();
    }

    private void OnDirectionPointerStop(object sender , PointerRoutedEventArgs e) => StopAsync();

    protected override void OnKeyDown(KeyRoutedEventArgs e)
    {
        // a second direction key pressed while the first is held starts a new move with only its
        // own vector; vectors are not combined.
        if (TryGetKeyVector(e.Key , out (double Pan , double Tilt , double Zoom) vector))
        {
            // only the first key down per key starts a move so key auto-repeat doesn't spam ONVIF
            if (_pressedKeys.Add(e.Key)) StartDirection(vector);

            e.Handled = true;
            return;
        }

        base.OnKeyDown(e);
    }

    protected override void OnKeyUp(KeyRoutedEventArgs e)
    {
        // releasing one of two held keys sends nothing, so the move started by the last pressed
        // key keeps running until the other key also goes up.
        if (_pressedKeys.Remove(e.Key))
        {
            if (_pressedKeys.Count == 0) StopAsync();

            e.Handled = true;
            return;
        }

        base.OnKeyUp(e);
    }

    /// <summary>
    /// the key-up of a key held while focus leaves the control never arrives, so the held keys are
    /// dropped and their move stopped here.
    /// </summary>
    protected override void OnLostFocus(RoutedEventArgs e)
    {
        if (_pressedKeys.Count > 0)
        {
            _pressedKeys.Clear();
            StopAsync();
        }

        base.OnLostFocus(e);
    }

    private bool TryGetKeyVector(VirtualKey key , out (double Pan , double Tilt , double Zoom) vector)
    {
        // repeats ApplyState's capability test, so keys for a disabled kind of move fall through
        // to base.OnKeyDown instead of being handled.
        var caps = Capabilities;
        bool connected = HasConnection;
        bool canPanTilt = connected && (caps == null || caps.SupportsContinuousPanTilt),
            canZoom = connected && (caps == null || caps.SupportsContinuousZoom);

        switch (key)
        {
            case VirtualKey.Left when canPanTilt:
                vector = (-1 , 0 , 0);
                return true;
            case VirtualKey.Right when canPanTilt:
                vector = (1 , 0 , 0);
                return true;
            case VirtualKey.Up when canPanTilt:
                vector = (0 , 1 , 0);
                return true;
            case VirtualKey.Down when canPanTilt:
                vector = (0 , -1 , 0);
                return true;
            case VirtualKey.Add when canZoom:
            case (VirtualKey) VirtualKeyOemPlus when canZoom:
                vector = (0 , 0 , 1);
                return true;
            case VirtualKey.Subtract when canZoom:
            case (VirtualKey) VirtualKeyOemMinus when canZoom:
                vector = (0 , 0 , -1);
                return true;
            default:
                vector = default;
                return false;
        }
    }

    private void StartDirection((double Pan , double Tilt , double Zoom) vector)
    {
        // with PanTiltSpeed 0.5, Up gives MoveAsync(0, 0.5, 0); a PanTiltSpeed of 1.7 clamps to 1
        // and -0.3 clamps to 0, which sends a move with all speeds 0.
        double panTiltSpeed = Math.Clamp(PanTiltSpeed , 0.0 , 1.0), zoomSpeed = Math.Clamp(ZoomSpeed , 0.0 , 1.0);
        MoveAsync(vector.Pan * panTiltSpeed , vector.Tilt * panTiltSpeed , vector.Zoom * zoomSpeed);
    }

    private Task RunPtzAsync(Func<OnvifPtzClient, Task> action) => RunOnvifAsync(action , RaiseFailed);
    private void RaiseFailed(Exception ex)
    {
        // with no subscribers nothing is posted to the dispatcher; the handler is read again
        // inside because subscribers can leave before the posted call runs.
        if (MoveFailed == null) return;
        RaiseOnDispatcher(() => MoveFailed?.Invoke(this , ex));
    }
}
