/*
 * Shows and manages a PTZ camera's saved presets through optional template parts, and keeps the
 * reserved home preset in place. Once the base class reports a ready connection, the control loads
 * the list from the device and creates the home preset if it is missing. The shared collection
 * then feeds the combo box. Button handlers prompt the user, send one device request through
 * RunPresetAsync and reload the whole list, so the control never edits the list locally. Failures
 * raise PresetFailed on the dispatcher. Reloads check ConnectGeneration, so a reply that arrives
 * after the connection changed is dropped.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Elravik.Onvif.Ptz;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

namespace Elravik.Onvif.Controls;

/// <summary>
/// Preset (saved position) management: list, go to, save, rename, reposition and delete
/// presets, with reserved <see cref="HomePresetName"/> protection (never deletable, always
/// present). The speed value (0–1) drives goto.
/// </summary>
[TemplatePart(Name = PartPresetPanel, Type = typeof(UIElement))]
[TemplatePart(Name = PartPresetCombo, Type = typeof(ComboBox))]
[TemplatePart(Name = PartPresetGo, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartPresetAdd, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartPresetEdit, Type = typeof(ButtonBase))]
[TemplatePart(Name = PartPresetDelete, Type = typeof(ButtonBase))]
public sealed class PtzPresetControl : OnvifPtzControlBase
{
    private const string PartPresetPanel = "PART_PresetPanel";
    private const string PartPresetCombo = "PART_PresetCombo";
    private const string PartPresetGo = "PART_PresetGo";
    private const string PartPresetAdd = "PART_PresetAdd";
    private const string PartPresetEdit = "PART_PresetEdit";
    private const string PartPresetDelete = "PART_PresetDelete";

    /// <summary>
    /// One list instance for the control's whole lifetime, bound as the combo's ItemsSource.
    /// ReplacePresets refills it in place, so the binding follows every reload.
    /// </summary>
    private readonly ObservableCollection<PtzPreset> _presets = new();
    /// <summary>
    /// True once the presets of the current connection have been fetched, so the home check never
    /// runs on a list that a failed or discarded fetch left empty.
    /// </summary>
    private bool _presetsLoaded;

    /// <summary>
    /// Each part field is null when the current template lacks that part, and every use checks for
    /// null first.
    /// </summary>
    private UIElement? _presetPanel;
    private ComboBox? _presetCombo;
    private ButtonBase? _presetGo;
    private ButtonBase? _presetAdd;
    private ButtonBase? _presetEdit;
    private ButtonBase? _presetDelete;

    /// <summary>
    /// Default 0.5. GoToPresetAsync clamps the value and maps 0 to full speed.
    /// </summary>
    public static readonly DependencyProperty SpeedProperty =
        DependencyProperty.Register(nameof(Speed), typeof(double), typeof(PtzPresetControl),
            new PropertyMetadata(0.5));

    /// <summary>
    /// Changing this re-runs ApplyState, which shows or collapses the panel.
    /// </summary>
    public static readonly DependencyProperty ShowPresetsProperty =
        DependencyProperty.Register(nameof(ShowPresets), typeof(bool), typeof(PtzPresetControl),
            new PropertyMetadata(true, OnShowPresetsChanged));

    /// <summary>
    /// Set only by the connection hooks. It is true only while connected to a device that reports
    /// preset support.
    /// </summary>
    public static readonly DependencyProperty HasPresetsProperty =
        DependencyProperty.Register(nameof(HasPresets), typeof(bool), typeof(PtzPresetControl),
            new PropertyMetadata(false));

    /// <summary>
    /// Changing the name can change which selected preset counts as home, so the delete button
    /// state is recomputed.
    /// </summary>
    public static readonly DependencyProperty HomePresetNameProperty =
        DependencyProperty.Register(nameof(HomePresetName), typeof(string), typeof(PtzPresetControl),
            new PropertyMetadata("Home", OnHomePresetNameChanged));

    /// <summary>Text shown in the preset dialog when the chosen name is already taken.</summary>
    public static readonly DependencyProperty DuplicateNameMessageProperty =
        DependencyProperty.Register(nameof(DuplicateNameMessage), typeof(string), typeof(PtzPresetControl),
            new PropertyMetadata("A preset with this name already exists."));

    /// <summary>Text shown in the preset dialog when the preset name is empty or whitespace.</summary>
    public static readonly DependencyProperty NameRequiredMessageProperty =
        DependencyProperty.Register(nameof(NameRequiredMessage), typeof(string), typeof(PtzPresetControl),
            new PropertyMetadata("Enter a preset name."));

    public PtzPresetControl()
    {
        DefaultStyleKey = typeof(PtzPresetControl);
    }

    /// <summary>0 to 1 for the next GotoPreset command; values at or below 0 use full speed.</summary>
    public double Speed
    {
        get => (double)GetValue(SpeedProperty);
        set => SetValue(SpeedProperty, value);
    }

    public bool ShowPresets
    {
        get => (bool)GetValue(ShowPresetsProperty);
        set => SetValue(ShowPresetsProperty, value);
    }

    public bool HasPresets
    {
        get => (bool)GetValue(HasPresetsProperty);
        private set => SetValue(HasPresetsProperty, value);
    }

    /// <summary>
    /// Reserved preset name (default "Home"). A preset with this name may not be saved to another
    /// name, cannot be deleted, and is created automatically if it does not exist.
    /// </summary>
    public string HomePresetName
    {
        get => (string)GetValue(HomePresetNameProperty);
        set => SetValue(HomePresetNameProperty, value);
    }

    /// <summary>Dialog message when the chosen name is already taken by another preset.</summary>
    public string DuplicateNameMessage
    {
        get => (string)GetValue(DuplicateNameMessageProperty);
        set => SetValue(DuplicateNameMessageProperty, value);
    }

    /// <summary>Dialog message when the preset name is empty or whitespace.</summary>
    public string NameRequiredMessage
    {
        get => (string)GetValue(NameRequiredMessageProperty);
        set => SetValue(NameRequiredMessageProperty, value);
    }

    /// <summary>Raised after the preset list is replaced (load, home creation, save/rename/delete).</summary>
    public event EventHandler? PresetsChanged;

    /// <summary>A preset operation failed.</summary>
    public event EventHandler<Exception>? PresetFailed;

    private static void OnShowPresetsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((PtzPresetControl)d).ApplyState();
    }

    private static void OnHomePresetNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((PtzPresetControl)d).UpdatePresetButtonsState();
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // Detaches handlers from the previous template's parts first. Otherwise re-templating
        // would leave old parts still wired to this control.
        UnwirePresetParts();

        _presetPanel = GetTemplateChild(PartPresetPanel) as UIElement;

        _presetCombo = GetTemplateChild(PartPresetCombo) as ComboBox;
        if (_presetCombo is not null)
        {
            // Binds the shared list, so a combo created after presets were loaded shows them at
            // once.
            _presetCombo.ItemsSource = _presets;
            _presetCombo.SelectionChanged += OnPresetSelectionChanged;
        }

        _presetGo = GetTemplateChild(PartPresetGo) as ButtonBase;
        if (_presetGo is not null)
        {
            _presetGo.Click += OnPresetGoClick;
        }

        _presetAdd = GetTemplateChild(PartPresetAdd) as ButtonBase;
        if (_presetAdd is not null)
        {
            _presetAdd.Click += OnPresetAddClick;
        }

        _presetEdit = GetTemplateChild(PartPresetEdit) as ButtonBase;
        if (_presetEdit is not null)
        {
            _presetEdit.Click += OnPresetEditClick;
        }

        _presetDelete = GetTemplateChild(PartPresetDelete) as ButtonBase;
        if (_presetDelete is not null)
        {
            _presetDelete.Click += OnPresetDeleteClick;
        }

        // Sets panel visibility and button states for the new parts from the current connection
        // state.
        ApplyState();
    }

    /// <summary>
    /// Fetches the preset list for <see cref="OnvifPtzControlBase.ActiveProfileToken"/>, or clears
    /// it when the device doesn't support presets.
    /// </summary>
    public async Task LoadPresetsAsync()
    {
        // Client, token, clock offset and generation are captured before any await. The request
        // and the staleness check therefore refer to one connection, even if it changes while
        // waiting.
        var client = PtzClient;
        var token = ActiveProfileToken;
        if (client is null || string.IsNullOrEmpty(token) || !(Capabilities?.SupportsPresets ?? false))
        {
            // Without a client, a profile or preset support, the list is emptied rather than left
            // holding another device's presets.
            ReplacePresets(Array.Empty<PtzPreset>());
            return;
        }

        var clock = ClockOffset;
        var generation = ConnectGeneration;

        // The base class's Gate is held only around the device call and released in finally. It is
        // released before ReplacePresets, which touches no device.
        await Gate.WaitAsync().ConfigureAwait(true);
        IReadOnlyList<PtzPreset> presets;
        try
        {
            presets = await client
                .GetPresetsAsync(token, clock)
                .ConfigureAwait(true);
        }
        catch (Exception ex)
        {
            // A failed fetch leaves the current list untouched and only reports the error.
            RaisePresetFailed(ex);
            return;
        }
        finally
        {
            Gate.Release();
        }

        // Compares against the generation captured before the await. If a reconnect or teardown
        // ran meanwhile, the fetched list belongs to an old connection and is discarded.
        if (generation != ConnectGeneration)
        {
            return; // torn down while the request was in flight
        }

        ReplacePresets(presets);
        _presetsLoaded = true;
    }

    /// <summary>
    /// Moves to the preset whose <see cref="PtzPreset.Token"/> matches. A no-op when disconnected.
    /// Errors surface via <see cref="PresetFailed"/>.
    /// </summary>
    public Task GoToPresetAsync(string presetToken)
    {
        var token = ActiveProfileToken;
        if (PtzClient is null || string.IsNullOrEmpty(token) || string.IsNullOrEmpty(presetToken))
        {
            return Task.CompletedTask;
        }

        var clock = ClockOffset;
        // Examples: Speed 1.7 clamps to 1, Speed 0.25 stays 0.25, and Speed -0.3 clamps to 0,
        // which the next check turns into 1 (full speed).
        var speed = (float)Math.Clamp(Speed, 0d, 1d);
        if (speed <= 0f)
        {
            speed = 1f;
        }
        // Sent through RunPresetAsync, so a device error reaches PresetFailed instead of the
        // caller's awaited task.
        return RunPresetAsync(c => c.GotoPresetAsync(token, presetToken, speed, clock));
    }

    protected override void ApplyState()
    {
        // The panel is visible only when all three hold. Hiding through ShowPresets still leaves
        // the list loaded.
        var visible = ShowPresets && HasConnection && (Capabilities?.SupportsPresets ?? false);

        if (_presetPanel is not null)
        {
            _presetPanel.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        // Runs on every state change, so the buttons follow the connection even when the panel
        // part is absent.
        UpdatePresetButtonsState();
    }

    protected override async Task OnConnectionReadyAsync()
    {
        // Connected without preset support leaves HasPresets false and skips both device calls.
        HasPresets = IsConnected && (Capabilities?.SupportsPresets ?? false);
        if (!HasPresets)
        {
            return;
        }
        // Order matters here: EnsureHomePresetAsync scans _presets, so the list must be loaded
        // before the home check runs.
        await LoadPresetsAsync().ConfigureAwait(true);
        await EnsureHomePresetAsync().ConfigureAwait(true);
    }

    protected override void OnConnectionCleared()
    {
        HasPresets = false;
        _presetsLoaded = false;
        // Also clears the selection and raises PresetsChanged, so listeners see the empty list.
        ReplacePresets(Array.Empty<PtzPreset>());
    }

    private void UnwirePresetParts()
    {
        if (_presetCombo is not null)
        {
            _presetCombo.SelectionChanged -= OnPresetSelectionChanged;
            // Unbinds the shared collection from the old combo before the reference is dropped.
            _presetCombo.ItemsSource = null;
            _presetCombo = null;
        }

        if (_presetGo is not null)
        {
            _presetGo.Click -= OnPresetGoClick;
            _presetGo = null;
        }

        if (_presetAdd is not null)
        {
            _presetAdd.Click -= OnPresetAddClick;
            _presetAdd = null;
        }

        if (_presetEdit is not null)
        {
            _presetEdit.Click -= OnPresetEditClick;
            _presetEdit = null;
        }

        if (_presetDelete is not null)
        {
            _presetDelete.Click -= OnPresetDeleteClick;
            _presetDelete = null;
        }

        _presetPanel = null;
    }

    private bool IsHomePreset(PtzPreset? preset)
    {
        if (preset is null)
        {
            return false;
        }

        // A preset counts as home when its display name matches HomePresetName under
        // current-culture case folding, or matches literal "Home" ordinally. With HomePresetName
        // set to "Origin", a preset named "HOME" is still protected.
        var name = preset.DisplayName;
        return string.Equals(name, HomePresetName, StringComparison.CurrentCultureIgnoreCase) ||
               string.Equals(name, "Home", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The exclude comparison is by reference, so a preset being renamed may keep its own name.
    /// Matching uses the same case rule as IsHomePreset, so "park" collides with an existing
    /// "Park".
    /// </summary>
    private bool NameExists(string candidate, PtzPreset? exclude = null)
    {
        foreach (var preset in _presets)
        {
            if (ReferenceEquals(preset, exclude))
            {
                continue;
            }

            if (string.Equals(preset.DisplayName, candidate, StringComparison.CurrentCultureIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    private void UpdatePresetButtonsState()
    {
        var connected = HasConnection;
        // Reads the live combo selection. Without a combo there is never a selection, so only Add
        // can be enabled.
        var selected = _presetCombo?.SelectedItem as PtzPreset;
        var hasSelection = selected is not null;
        var isHome = IsHomePreset(selected);

        if (_presetGo is not null)
        {
            _presetGo.IsEnabled = connected && hasSelection;
        }

        if (_presetAdd is not null)
        {
            _presetAdd.IsEnabled = connected;
        }

        if (_presetEdit is not null)
        {
            _presetEdit.IsEnabled = connected && hasSelection;
        }

        if (_presetDelete is not null)
        {
            // Delete is also refused in OnPresetDeleteClick, so the home preset stays protected
            // even if a template enables the button some other way.
            _presetDelete.IsEnabled = connected && hasSelection && !isHome;
        }
    }

    private void ReplacePresets(IReadOnlyList<PtzPreset> presets)
    {
        // Cleared and refilled rather than reassigned, so the combo's ItemsSource reference stays
        // valid.
        _presets.Clear();
        foreach (var preset in presets)
        {
            _presets.Add(preset);
        }

        if (_presetCombo is not null)
        {
            // Clears the selection after every reload, so Go, Edit and Delete stay disabled until
            // the user picks again.
            _presetCombo.SelectedItem = null;
        }

        UpdatePresetButtonsState();
        // Raised after the button states are updated, so handlers observe the final state.
        PresetsChanged?.Invoke(this, EventArgs.Empty);
    }

    private async Task EnsureHomePresetAsync()
    {
        var client = PtzClient;
        var token = ActiveProfileToken;
        if (client is null || string.IsNullOrEmpty(token) || !(Capabilities?.SupportsPresets ?? false) || !_presetsLoaded)
        {
            return;
        }

        // Any existing match, including a preset named "Home" when a custom name is configured,
        // counts as present. In that case no second home is created.
        foreach (var preset in _presets)
        {
            if (IsHomePreset(preset))
            {
                return;
            }
        }

        var generation = ConnectGeneration;
        var clock = ClockOffset;
        // A blank HomePresetName falls back to "Home", so the created preset still satisfies
        // IsHomePreset.
        var homeName = string.IsNullOrWhiteSpace(HomePresetName) ? "Home" : HomePresetName;
        // A null preset token asks the device for a new preset at the camera's current position,
        // the same way Add does.
        await RunPresetAsync(c => c.SetPresetAsync(token, homeName, presetToken: null, clock)).ConfigureAwait(true);
        // Skips the reload when the connection changed during the create request.
        if (generation != ConnectGeneration)
        {
            return;
        }

        await LoadPresetsAsync().ConfigureAwait(true);
    }

    private void OnPresetSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        UpdatePresetButtonsState();
    }

    private void OnPresetGoClick(object sender, RoutedEventArgs e)
    {
        var preset = _presetCombo?.SelectedItem as PtzPreset;
        if (preset is not null && !string.IsNullOrEmpty(preset.Token))
        {
            // Fire-and-forget. GoToPresetAsync sends its request through RunPresetAsync, so errors
            // reach PresetFailed instead of going unobserved.
            _ = GoToPresetAsync(preset.Token);
        }
    }

    private async void OnPresetAddClick(object sender, RoutedEventArgs e)
    {
        var token = ActiveProfileToken;
        if (PtzClient is null || string.IsNullOrEmpty(token))
        {
            return;
        }

        // A null result means the dialog was cancelled or could not be shown. An empty name cannot
        // come back, because the unlocked dialog rejects blank names.
        var entered = await PromptPresetNameAsync("Add preset", "Save the camera's current position as a new preset.")
            .ConfigureAwait(true);
        if (entered is null)
        {
            return;
        }

        var clock = ClockOffset;
        // Afterwards the list is reloaded from the device, which picks up the token the camera
        // assigned.
        await RunPresetAsync(c => c.SetPresetAsync(token, entered, null, clock)).ConfigureAwait(true);
        await LoadPresetsAsync().ConfigureAwait(true);
    }

    private async void OnPresetEditClick(object sender, RoutedEventArgs e)
    {
        var token = ActiveProfileToken;
        if (PtzClient is null || string.IsNullOrEmpty(token) ||
            _presetCombo?.SelectedItem is not PtzPreset preset)
        {
            return;
        }

        // For the home preset the name box is read-only and validation is skipped. Edit can then
        // only re-save its position under the same name.
        var isHome = IsHomePreset(preset);

        var entered = await PromptPresetNameAsync(
            "Edit preset",
            "Rename the preset and save the camera's current position to it.",
            defaultName: preset.DisplayName,
            excludeFromDuplicateCheck: preset,
            lockName: isHome).ConfigureAwait(true);
        if (entered is null)
        {
            return;
        }

        var clock = ClockOffset;
        // The entered text can be blank only when the name was locked and its display name was
        // blank. In that case the preset's Name is sent instead.
        var presetName = string.IsNullOrWhiteSpace(entered) ? preset.Name : entered;
        // Passing the existing token overwrites that preset's position and name instead of
        // creating a new one.
        await RunPresetAsync(c => c.SetPresetAsync(token, presetName, preset.Token, clock)).ConfigureAwait(true);
        await LoadPresetsAsync().ConfigureAwait(true);
    }

    private async void OnPresetDeleteClick(object sender, RoutedEventArgs e)
    {
        var token = ActiveProfileToken;
        if (PtzClient is null || string.IsNullOrEmpty(token) ||
            _presetCombo?.SelectedItem is not PtzPreset preset)
        {
            return;
        }

        // The home preset is refused even if this handler is invoked while the button is enabled.
        if (IsHomePreset(preset))
        {
            return;
        }

        var confirmed = await ConfirmAsync("Delete preset",
                $"Delete the preset “{preset.DisplayName}”? This cannot be undone.")
            .ConfigureAwait(true);
        if (!confirmed)
        {
            return;
        }

        var clock = ClockOffset;
        // The list is reloaded afterwards, which also clears the selection.
        await RunPresetAsync(c => c.RemovePresetAsync(token, preset.Token, clock)).ConfigureAwait(true);
        await LoadPresetsAsync().ConfigureAwait(true);
    }

    private async Task<string?> PromptPresetNameAsync(
        string title,
        string description,
        string defaultName = "",
        PtzPreset? excludeFromDuplicateCheck = null,
        bool lockName = false)
    {
        // Without a XamlRoot no dialog can be shown, so the caller sees the same null as a cancel.
        if (XamlRoot is null)
        {
            return null;
        }

        var input = new TextBox { PlaceholderText = "Preset name", Text = defaultName ?? string.Empty, AcceptsReturn = false, IsReadOnly = lockName };
        var error = new TextBlock
        {
            Visibility = Visibility.Collapsed,
            TextWrapping = TextWrapping.Wrap,
            Foreground = GetErrorBrush()
        };

        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(new TextBlock { Text = description, TextWrapping = TextWrapping.Wrap });
        panel.Children.Add(input);
        panel.Children.Add(error);

        var dialog = new ContentDialog
        {
            Title = title,
            Content = panel,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot
        };

        // A locked name can't be edited, so its entry needs no validation.
        if (!lockName)
        {
            // Setting args.Cancel keeps the dialog open and shows the message under the box.
            // Trimming means "  Park " is checked, and later returned, as "Park".
            dialog.PrimaryButtonClick += (_, args) =>
            {
                var candidate = input.Text?.Trim() ?? string.Empty;
                if (string.IsNullOrWhiteSpace(candidate))
                {
                    // An empty message property falls back to the built-in text, so the error line
                    // is never blank.
                    error.Text = string.IsNullOrEmpty(NameRequiredMessage) ? "Enter a preset name." : NameRequiredMessage;
                    error.Visibility = Visibility.Visible;
                    args.Cancel = true;
                    return;
                }

                if (NameExists(candidate, excludeFromDuplicateCheck))
                {
                    error.Text = string.IsNullOrEmpty(DuplicateNameMessage)
                        ? "A preset with this name already exists." : DuplicateNameMessage;
                    error.Visibility = Visibility.Visible;
                    args.Cancel = true;
                }
            };
        }

        var result = await dialog.ShowAsync();
        // For a locked name the original default is returned unchanged, because the user could not
        // edit it.
        return result == ContentDialogResult.Primary
            ? (lockName ? defaultName ?? string.Empty : input.Text?.Trim() ?? string.Empty)
            : null;
    }

    private static Brush GetErrorBrush()
    {
        // Looks up the theme's critical-fill brush from the application's merged resources.
        var resources = Application.Current?.Resources;
        if (resources is not null &&
            resources.TryGetValue("SystemFillColorCriticalBrush", out var value) &&
            value is Brush brush)
        {
            return brush;
        }

        // Fallback only if the shared WinUI token is unavailable. Prefer the platform token above
        // so the dialog follows the app theme instead of using a fixed error color.
        return new SolidColorBrush(Microsoft.UI.Colors.Crimson);
    }

    private async Task<bool> ConfirmAsync(string title, string message)
    {
        if (XamlRoot is null)
        {
            return false;
        }

        var dialog = new ContentDialog
        {
            Title = title,
            Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap },
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };

        var result = await dialog.ShowAsync();
        // Only an explicit press of the Delete button confirms.
        return result == ContentDialogResult.Primary;
    }

    /// <summary>
    /// Runs a goto/set/delete request; failures surface via <see cref="PresetFailed"/>.
    /// </summary>
    private Task RunPresetAsync(Func<OnvifPtzClient, Task> action)
    {
        // Hands RaisePresetFailed to the base class's RunOnvifAsync as the failure handler for the
        // request.
        return RunOnvifAsync(action, RaisePresetFailed);
    }

    private void RaisePresetFailed(Exception ex)
    {
        // With no subscribers, nothing is queued on the dispatcher.
        if (PresetFailed is null)
        {
            return;
        }

        // The event is read again inside the queued callback, because a handler may unsubscribe
        // before the dispatcher runs it.
        RaiseOnDispatcher(() => PresetFailed?.Invoke(this, ex));
    }
}
