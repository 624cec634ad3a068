/*
 * Plays a network stream named by the absolute URI in Source through the template's
 * MediaPlayerElement, and records it or saves stills to files. Setting Source or applying the
 * template leads to StartPlayback, which asks the playback service for a media handle, builds a
 * MediaPlayer from the current IsMuted and Volume, and attaches both to the element. The progress
 * ring stays on until the player reports opened or failed. Recording and snapshots pass the same
 * URI to their own services rather than using the player. IsMuted, Volume, the slider and the mute
 * button are kept in step by property callbacks, with a suppression flag and detached handlers to
 * stop feedback loops, while pointer activity and a timer show and hide the control bar.
 */
using System.Threading;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.Media.Playback;

namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// Parts are looked up by name in OnApplyTemplate; a missing part leaves its field null, and every
/// use checks for null, so a template may omit any of them.
/// </summary>
[TemplatePart(Name = "PART_Container", Type = typeof(Grid))]
[TemplatePart(Name = "PART_Border", Type = typeof(Border))]
[TemplatePart(Name = "PART_MediaPlayerElement", Type = typeof(MediaPlayerElement))]
[TemplatePart(Name = "PART_ProgressRing", Type = typeof(ProgressRing))]
[TemplatePart(Name = "PART_RecordButton", Type = typeof(ToggleButton))]
[TemplatePart(Name = "PART_SnapshotButton", Type = typeof(Button))]
[TemplatePart(Name = "PART_MuteButton", Type = typeof(ToggleButton))]
[TemplatePart(Name = "PART_MuteIcon", Type = typeof(FontIcon))]
[TemplatePart(Name = "PART_VolumeSlider", Type = typeof(Slider))]
[TemplatePart(Name = "PART_ControlsBar", Type = typeof(FrameworkElement))]
public sealed class RTSPPlayer : Control
{
    /// <summary>
    /// These strings must match the attributes above and the names given to the parts in the
    /// control template.
    /// </summary>
    private const string ContainerPartName = "PART_Container";
    private const string BorderPartName = "PART_Border";
    private const string MediaPlayerElementPartName = "PART_MediaPlayerElement";
    private const string ProgressRingPartName = "PART_ProgressRing";
    private const string RecordButtonPartName = "PART_RecordButton";
    private const string SnapshotButtonPartName = "PART_SnapshotButton";
    private const string MuteButtonPartName = "PART_MuteButton";
    private const string MuteIconPartName = "PART_MuteIcon";
    private const string VolumeSliderPartName = "PART_VolumeSlider";
    private const string ControlsBarPartName = "PART_ControlsBar";

    /// <summary>
    /// The part fields stay null until OnApplyTemplate runs and stay null if the template lacks
    /// that part.
    /// </summary>
    private Grid? container;
    private Border? border;
    private MediaPlayerElement? mediaPlayerElement;
    private ProgressRing? progressRing;

    private readonly IMediaPlaybackService playbackService = new FFmpegMediaPlaybackService();
    /// <summary>
    /// This handle's PlaybackItem is the element's source; StopPlayback disposes it only after the
    /// player has been detached from the element.
    /// </summary>
    private MediaSourceHandle? currentHandle;
    /// <summary>
    /// ApplyVolumeToPlayer writes to this player. While it is null, volume and mute changes live
    /// only in the dependency properties and are copied into the next player when it is built.
    /// </summary>
    private MediaPlayer? currentPlayer;
    /// <summary>
    /// The reference checks in OnRecorderStopped and StartRecordingAsync clear this field only when
    /// it still points at the same recorder, so a late event from an older recorder cannot drop a
    /// newer one.
    /// </summary>
    private IRtspRecorder? recorder;
    private ToggleButton? recordButton;
    private Button? snapshotButton;
    private ToggleButton? muteButton;
    private FontIcon? muteIcon;
    private Slider? volumeSlider;
    private FrameworkElement? controlsBar;
    /// <summary>
    /// The timer is restarted on every pointer move, so the bar hides 2.5 seconds after the last
    /// activity.
    /// </summary>
    private readonly DispatcherTimer controlsHideTimer;
    private readonly ISnapshotService snapshotService = new FFmpegSnapshotService();
    /// <summary>
    /// This records the last visual state requested, so GoToState runs only when the state actually
    /// changes.
    /// </summary>
    private bool isControlsBarShown;
    /// <summary>
    /// This flag is set while the control writes to the slider itself. It makes
    /// OnVolumeSliderValueChanged ignore the ValueChanged event that write raises, instead of
    /// writing Volume and IsMuted back.
    /// </summary>
    private bool suppressVolumeCallbacks;
    /// <summary>
    /// This is the token source for the open in progress. A new StartPlayback or StopPlayback
    /// cancels it, so an open that finishes late disposes its handle instead of attaching it.
    /// </summary>
    private CancellationTokenSource? lifetimeCts;
    /// <summary>
    /// These must be VisualState names in the template; the result of GoToState is discarded, so a
    /// missing state fails without any error.
    /// </summary>
    private const string ControlBarShownState = "ControlBarShown";
    private const string ControlBarHiddenState = "ControlBarHidden";

    private const string VolumeGlyph = "\uE767";
    private const string MuteGlyph = "\uE74F";


    /// <summary>
    /// Source is stored as a string and parsed as an absolute URI at each use: by playback,
    /// recording and snapshots.
    /// </summary>
    public static readonly DependencyProperty SourceProperty =
    DependencyProperty.Register(
        nameof(Source),
        typeof(string),
        typeof(RTSPPlayer),
        new PropertyMetadata(null, OnSourceChanged));

    public string Source
    {
        get => (string)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public static readonly DependencyProperty IsMutedProperty =
        DependencyProperty.Register(
            nameof(IsMuted),
            typeof(bool),
            typeof(RTSPPlayer),
            new PropertyMetadata(false, OnIsMutedChanged));

    public bool IsMuted
    {
        get => (bool)GetValue(IsMutedProperty);
        set => SetValue(IsMutedProperty, value);
    }
    /// <summary>
    /// The default of 1.0 is passed unchanged to MediaPlayer.Volume and the slider; nothing here
    /// clamps it. A value of 0 or below shows as muted, and when it comes from the slider it also
    /// sets IsMuted.
    /// </summary>
    public static readonly DependencyProperty VolumeProperty =
        DependencyProperty.Register(
            nameof(Volume),
            typeof(double),
            typeof(RTSPPlayer),
            new PropertyMetadata(1.0, OnVolumeChanged));
    public double Volume
    {
        get => (double)GetValue(VolumeProperty);
        set => SetValue(VolumeProperty, value);
    }




    private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not RTSPPlayer player)
        {
            return;
        }
        if (player.mediaPlayerElement is not null)
        {
            // A cleared or invalid URL stops what was playing, since Source no longer names it.
            if (string.IsNullOrWhiteSpace(e.NewValue as string)
                        || !Uri.TryCreate(e.NewValue as string, UriKind.Absolute, out Uri? streamUri))
            {
                player.StopPlayback();
                return;
            }
            player.StartPlayback(streamUri);
        }
    }

    /// <summary>
    /// Mute does not move the slider, so unlike OnVolumeChanged this only updates the player and
    /// the button and icon.
    /// </summary>
    private static void OnIsMutedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not RTSPPlayer player)
        {
            return;
        }
        player.ApplyVolumeToPlayer();
        player.UpdateMuteVisual();
    }
    private static void OnVolumeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not RTSPPlayer player)
        {
            return;
        }

        // The order is player, then slider (under suppression, so the slider does not write back),
        // then the icon, which depends on whether Volume is at or below 0.
        player.ApplyVolumeToPlayer();
        player.SyncVolumeSlider();
        player.UpdateMuteVisual();
    }

    /// <summary>
    /// The setter is private. It turns true only after the recorder's StartAsync succeeds, and
    /// false after a failed start or a Stopped event.
    /// </summary>
    public static readonly DependencyProperty IsRecordingProperty =
        DependencyProperty.Register(
            nameof(IsRecording),
            typeof(bool),
            typeof(RTSPPlayer),
            new PropertyMetadata(false));

    public bool IsRecording
    {
        get => (bool)GetValue(IsRecordingProperty);
        private set => SetValue(IsRecordingProperty, value);
    }
    public static readonly DependencyProperty IsControlsEnabledProperty =
        DependencyProperty.Register(
            nameof(IsControlsEnabled),
            typeof(bool),
            typeof(RTSPPlayer),
            new PropertyMetadata(true, OnIsControlsEnabledChanged));

    public bool IsControlsEnabled
    {
        get => (bool)GetValue(IsControlsEnabledProperty);
        set => SetValue(IsControlsEnabledProperty, value);
    }

    private static void OnIsControlsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not RTSPPlayer player)
        {
            return;
        }
        // Disabling hides the bar at once without animation. Enabling shows nothing until the next
        // pointer activity, because ShowControlsBar checks the flag.
        if ((bool)e.NewValue != true)
        {
            player.controlsHideTimer.Stop();
            player.SetControlsBarShown(false, false);
        }


    }
    public RTSPPlayer()
    {
        DefaultStyleKey = typeof(RTSPPlayer);
        // Leaving the visual tree ends playback and any recording, and coming back, as when
        // switching tabs, starts the playback that the unload stopped (only StopPlayback leaves
        // the open's token cancelled); the parts are wired later, in OnApplyTemplate, because the
        // template does not exist yet.
        Unloaded += (_, _) => StopPlayback();
        Loaded += (_, _) =>
        {
            if (lifetimeCts is { IsCancellationRequested: true } && Uri.TryCreate(Source, UriKind.Absolute, out Uri? streamUri))
            {
                StartPlayback(streamUri);
            }
        };

        controlsHideTimer = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(2.5)
        };
        controlsHideTimer.Tick += OnControlsHideTimerTick;
        PointerEntered += OnPlayerPointerActivity;
        PointerMoved += OnPlayerPointerActivity;
        PointerExited += OnPlayerPointerExited;


    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        container = GetTemplateChild(ContainerPartName) as Grid;
        border = GetTemplateChild(BorderPartName) as Border;
        mediaPlayerElement = GetTemplateChild(MediaPlayerElementPartName) as MediaPlayerElement;
        progressRing = GetTemplateChild(ProgressRingPartName) as ProgressRing;

        recordButton = GetTemplateChild(RecordButtonPartName) as ToggleButton;
        if (recordButton is not null)
        {
            recordButton.Checked += OnRecordButtonChecked;
            recordButton.Unchecked += OnRecordButtonUnchecked;
        }
        snapshotButton = GetTemplateChild(SnapshotButtonPartName) as Button;
        if (snapshotButton is not null)
        {
            snapshotButton.Click += OnSnapshotButtonClick;
        }
        muteButton = GetTemplateChild(MuteButtonPartName) as ToggleButton;
        if (muteButton is not null)
        {
            muteButton.Checked += OnMuteButtonChecked;
            muteButton.Unchecked += OnMuteButtonUnchecked;
        }
        muteIcon = GetTemplateChild(MuteIconPartName) as FontIcon;
        volumeSlider = GetTemplateChild(VolumeSliderPartName) as Slider;
        if (volumeSlider is not null)
        {
            volumeSlider.ValueChanged += OnVolumeSliderValueChanged;
        }
        controlsBar = GetTemplateChild(ControlsBarPartName) as FrameworkElement;

        // Setting muteButton.IsChecked raises Checked, whose handler writes the same IsMuted back,
        // and an unchanged value raises no callback. The flag keeps the slider sync from writing
        // Volume and IsMuted back.
        suppressVolumeCallbacks = true;
        if (muteButton is not null)
        {
            muteButton.IsChecked = IsMuted;
        }
        SyncVolumeSlider();
        suppressVolumeCallbacks = false;
        UpdateMuteVisual();

        // isControlsBarShown starts false, so this call returns before GoToState; it only turns
        // hit-testing off, and the template's own default state decides the first look.
        SetControlsBarShown(false, useTransitions: false);

        // The element may be created after Source was already assigned (e.g. XAML sets both at once).
        if (mediaPlayerElement is not null
            && !string.IsNullOrWhiteSpace(Source)
            && Uri.TryCreate(Source, UriKind.Absolute, out Uri? streamUri))
        {
            StartPlayback(streamUri);
        }
    }

    /// <summary>
    /// This is async void, so nobody awaits it; all failures end in the catch below. Example:
    /// Source is set to A and then to B; if A's open completes after B started, A's token is
    /// already cancelled, so A's handle is disposed and B's open continues.
    /// </summary>
    private async void StartPlayback(Uri streamUri)
    {
        // A new source cancels anything still opening from the previous one.
        lifetimeCts?.Cancel();
        lifetimeCts = new CancellationTokenSource();
        CancellationToken token = lifetimeCts.Token;

        // This guard comes after the new token is created, so even an early return has still
        // cancelled the previous open.
        if (mediaPlayerElement is null || string.IsNullOrWhiteSpace(Source))
        {
            return;
        }

        // Show the progress ring until the media has opened or failed.
        SetProgressActive(true);

        try
        {
            MediaSourceHandle handle = await playbackService.CreatePlaybackAsync(streamUri, token);
            if (token.IsCancellationRequested)
            {
                handle.Dispose();
                // A newer open keeps the ring for itself; only a stop hides it.
                if (token == lifetimeCts?.Token)
                {
                    SetProgressActive(false);
                }
                return;
            }
#pragma warning disable CA1422  
            // The stream already playing, if any, is released once the new one is attached.
            MediaSourceHandle? previousHandle = currentHandle;
            MediaPlayer? previousPlayer = currentPlayer;
            currentHandle = handle;
            // The player takes the current IsMuted and Volume here because ApplyVolumeToPlayer
            // ignores changes while currentPlayer is null. currentPlayer is assigned last, after
            // the element has a source.
            var player = new MediaPlayer
            {
                IsMuted = IsMuted,
                AutoPlay = true,
            };
            player.Volume = Volume;

            // Each handler removes both subscriptions, so whichever of opened or failed fires
            // first turns the ring off just once per player.
            player.MediaOpened += OnMediaOpened;
            player.MediaFailed += OnMediaFailed;
            mediaPlayerElement.SetMediaPlayer(player);
            mediaPlayerElement.Source = handle.PlaybackItem;
            currentPlayer = player;
            previousPlayer?.Dispose();
            previousHandle?.Dispose();
        }
        catch
        {
            // Any failure, including a cancellation thrown by the service, only hides the ring,
            // unless a newer open has taken over; playback simply does not start.
            if (token == lifetimeCts?.Token)
            {
                SetProgressActive(false);
            }

        }

#pragma warning restore CA1422

    }


    private void StopPlayback()
    {
        // Cancelling first means an open that finishes after unload disposes its own handle
        // instead of attaching it.
        lifetimeCts?.Cancel();

        IRtspRecorder? recorderToStop = recorder;
        recorder = null;
        if (recorderToStop is not null)
        {
            // The recorder is unsubscribed before it is stopped and disposed, so its stop does not
            // reach OnRecorderStopped, and the state that handler would clear is cleared here;
            // the disposal is not awaited.
            recorderToStop.Stopped -= OnRecorderStopped;
            _ = recorderToStop.DisposeAsync();
            IsRecording = false;
            SetRecordButtonState(false);
        }

        if (mediaPlayerElement is not null)
        {
            // The player is taken from the element and detached before it is disposed, and the
            // handle is disposed last, once nothing plays its PlaybackItem.
            MediaPlayer? player = mediaPlayerElement.MediaPlayer;
            mediaPlayerElement.Source = null;
            mediaPlayerElement.SetMediaPlayer(null);
            player?.Dispose();
        }
        currentPlayer = null;

        currentHandle?.Dispose();
        currentHandle = null;
    }

    /// <summary>
    /// MediaPlayer events may arrive off the UI thread, which is why SetProgressActive marshals
    /// back to the dispatcher.
    /// </summary>
    private void OnMediaOpened(MediaPlayer sender, object args)
    {
        sender.MediaOpened -= OnMediaOpened;
        sender.MediaFailed -= OnMediaFailed;
        SetProgressActive(false);
    }

    private void OnMediaFailed(MediaPlayer sender, MediaPlayerFailedEventArgs args)
    {
        sender.MediaOpened -= OnMediaOpened;
        sender.MediaFailed -= OnMediaFailed;
        SetProgressActive(false);
    }

    private void SetProgressActive(bool isActive)
    {
        if (progressRing is null)
        {
            return;
        }
        // On the UI thread the ring is set directly; otherwise the change is queued, and the
        // result of TryEnqueue is ignored.
        if (DispatcherQueue.HasThreadAccess)
        {
            progressRing.IsActive = isActive;
        }
        else
        {
            _ = DispatcherQueue.TryEnqueue(() => progressRing.IsActive = isActive);
        }
    }

#pragma warning restore
    public async Task StartRecordingAsync()
    {
        // If the current recorder is still recording, this does nothing. An invalid Source
        // unchecks the button without starting anything.
        if (recorder is not null && recorder.IsRecording)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(Source)
            || !Uri.TryCreate(Source, UriKind.Absolute, out Uri? streamUri))
        {
            SetRecordButtonState(false);
            return;
        }

        var newRecorder = new LibAvRtspRecorder();
        newRecorder.Stopped += OnRecorderStopped;
        // The recorder is stored before StartAsync, so StopRecordingAsync can reach it while it is
        // still starting.
        recorder = newRecorder;

        try
        {
            // Audio is recorded as AAC into a subfolder of Videos, with a file named from the
            // local time down to the second.
            RecordingOptions options = new RecordingOptions
            {
                Source = streamUri,
                OutputPath = BuildOutputPath(),
                AudioMode = RecordingAudioMode.Aac,
            };

            await newRecorder.StartAsync(options);
            IsRecording = true;
            SetRecordButtonState(true);
        }
        catch
        {
            // On failure the handler is removed and the recorder disposed. The field is cleared
            // only if no other start or stop has replaced it in the meantime.
            newRecorder.Stopped -= OnRecorderStopped;
            await newRecorder.DisposeAsync();
            if (ReferenceEquals(recorder, newRecorder))
            {
                recorder = null;
            }
            IsRecording = false;
            SetRecordButtonState(false);
        }
    }

    /// <summary>
    /// This only asks the recorder to stop. Clearing the field, IsRecording and the button is left
    /// to OnRecorderStopped.
    /// </summary>
    public async Task StopRecordingAsync()
    {
        IRtspRecorder? localRecorder = recorder;
        if (localRecorder is null)
        {
            return;
        }

        await localRecorder.StopAsync();
    }

    /// <summary>
    /// SetRecordButtonState detaches these handlers while it changes the button, so changes made in
    /// code do not start or stop recording again.
    /// </summary>
    private async void OnRecordButtonChecked(object sender, RoutedEventArgs e)
    {
        await StartRecordingAsync();
    }

    private async void OnRecordButtonUnchecked(object sender, RoutedEventArgs e)
    {
        await StopRecordingAsync();
    }


    /// <summary>
    /// An invalid Source returns before the button is touched. The button is disabled while a
    /// capture runs, so captures cannot overlap, and the finally block always enables it again.
    /// </summary>
    public async Task CaptureSnapshotAsync()
    {
        if (string.IsNullOrWhiteSpace(Source)
            || !Uri.TryCreate(Source, UriKind.Absolute, out Uri? streamUri))
        {
            return;
        }

        if (snapshotButton is not null)
        {
            snapshotButton.IsEnabled = false;
        }

        try
        {
            await snapshotService.CaptureAsync(streamUri, BuildSnapshotPath());
        }
        catch
        {
            // Snapshot failures are ignored so they cannot crash the UI; the user can retry.
        }
        finally
        {
            if (snapshotButton is not null)
            {
                snapshotButton.IsEnabled = true;
            }
        }
    }

    private async void OnSnapshotButtonClick(object sender, RoutedEventArgs e)
    {
        await CaptureSnapshotAsync();
    }

    private void OnRecorderStopped(object? sender, RecordingStoppedEventArgs e)
    {
        // Apply touches dependency properties and the button, so it must run on the UI thread.
        // Disposal is started and not awaited.
        void Apply()
        {
            if (sender is IRtspRecorder source)
            {
                source.Stopped -= OnRecorderStopped;
                _ = source.DisposeAsync();
            }

            if (ReferenceEquals(sender, recorder))
            {

                recorder = null;
            }
            IsRecording = false;
            SetRecordButtonState(false);
        }

        if (DispatcherQueue.HasThreadAccess)
        {
            Apply();
        }
        else
        {
            _ = DispatcherQueue.TryEnqueue(Apply);
        }
    }

    /// <summary>
    /// The handlers are detached around the change. For example, a failed start unchecks the button
    /// without calling StopRecordingAsync.
    /// </summary>
    private void SetRecordButtonState(bool isChecked)
    {
        if (recordButton is null)
        {
            return;
        }

        recordButton.Checked -= OnRecordButtonChecked;
        recordButton.Unchecked -= OnRecordButtonUnchecked;
        recordButton.IsChecked = isChecked;
        recordButton.Checked += OnRecordButtonChecked;
        recordButton.Unchecked += OnRecordButtonUnchecked;
    }

    private static string BuildOutputPath()
    {
        string directory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyVideos),
            "Elravik IP Camera Viewer");
        // CreateDirectory does nothing when the folder already exists, so it is called on every
        // recording.
        Directory.CreateDirectory(directory);

        string fileName = $"recording_{DateTime.Now:yyyyMMdd_HHmmss}.mp4";
        return Path.Combine(directory, fileName);
    }

    private static string BuildSnapshotPath()
    {
        string directory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyPictures),
            "Elravik IP Camera Viewer");
        Directory.CreateDirectory(directory);

        string fileName = $"snapshot_{DateTime.Now:yyyyMMdd_HHmmss}.jpg";
        return Path.Combine(directory, fileName);
    }

    /// <summary>
    /// The mute buttons only set IsMuted; OnIsMutedChanged applies it to the player and the
    /// visuals.
    /// </summary>
    private void OnMuteButtonChecked(object sender, RoutedEventArgs e)
    {
        IsMuted = true;
    }

    private void OnMuteButtonUnchecked(object sender, RoutedEventArgs e)
    {
        IsMuted = false;
    }
    private void OnVolumeSliderValueChanged(object sender, RangeBaseValueChangedEventArgs e)
    {
        if (suppressVolumeCallbacks)
        {
            return;
        }

        // Setting Volume runs OnVolumeChanged, whose SyncVolumeSlider puts back the flag's true
        // value. Setting IsMuted from the value means dragging to 0 mutes, and dragging to 0.4
        // unmutes even after the mute button was used.
        suppressVolumeCallbacks = true;
        Volume = e.NewValue;
        IsMuted = e.NewValue <= 0;
        suppressVolumeCallbacks = false;

        ApplyVolumeToPlayer();
        UpdateMuteVisual();
    }


    private void ApplyVolumeToPlayer()
    {
        if (currentPlayer is null)
        {
            return;
        }

        currentPlayer.IsMuted = IsMuted;
        currentPlayer.Volume = Volume;
    }

    private void SyncVolumeSlider()
    {
        if (volumeSlider is null)
        {
            return;
        }

        // The previous value is restored rather than cleared, so calls made inside OnApplyTemplate
        // or the slider handler leave the flag set for their callers.
        bool previous = suppressVolumeCallbacks;
        suppressVolumeCallbacks = true;
        volumeSlider.Value = Volume;
        suppressVolumeCallbacks = previous;
    }

    private void UpdateMuteVisual()
    {
        // Volume 0 with IsMuted false still shows the mute glyph and a checked button.
        bool isMutedDisplay = IsMuted || Volume <= 0;

        if (muteButton is not null && muteButton.IsChecked != isMutedDisplay)
        {
            // The handlers are detached so the display alone does not write IsMuted; otherwise
            // Volume 0 would check the button and set IsMuted to true.
            muteButton.Checked -= OnMuteButtonChecked;
            muteButton.Unchecked -= OnMuteButtonUnchecked;
            muteButton.IsChecked = isMutedDisplay;
            muteButton.Checked += OnMuteButtonChecked;
            muteButton.Unchecked += OnMuteButtonUnchecked;
        }

        if (muteIcon is not null)
        {
            muteIcon.Glyph = isMutedDisplay ? MuteGlyph : VolumeGlyph;
        }
    }

    private void OnPlayerPointerActivity(object sender, PointerRoutedEventArgs e)
        => ShowControlsBar();

    private void OnPlayerPointerExited(object sender, PointerRoutedEventArgs e)
    {
        controlsHideTimer.Stop();
        SetControlsBarShown(false, useTransitions: true);
    }

    /// <summary>
    /// Stopping and then starting the timer restarts the full 2.5-second countdown from this
    /// activity.
    /// </summary>
    private void ShowControlsBar()
    {
        if (!IsControlsEnabled)
        {
            return;
        }
        SetControlsBarShown(true, useTransitions: true);
        controlsHideTimer.Stop();
        controlsHideTimer.Start();
    }

    private void OnControlsHideTimerTick(object? sender, object e)
    {
        // Stopping the timer makes each period of activity end in a single hide.
        controlsHideTimer.Stop();
        SetControlsBarShown(false, useTransitions: true);
    }

    private void SetControlsBarShown(bool shown, bool useTransitions)
    {
        // Hit-testing is turned off while hidden so an invisible bar
        // can't swallow clicks meant for the video.
        if (controlsBar is not null)
        {
            // This is set before the early return, so hit-testing always follows the requested
            // state even when the visual state is already current.
            controlsBar.IsHitTestVisible = shown;
        }

        if (isControlsBarShown == shown)
        {
            return;
        }

        isControlsBarShown = shown;
        _ = VisualStateManager.GoToState(this, shown ? ControlBarShownState : ControlBarHiddenState, useTransitions);
    }



}
