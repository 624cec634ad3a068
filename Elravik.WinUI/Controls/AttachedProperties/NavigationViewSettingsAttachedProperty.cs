/*
 * Selects a NavigationView's settings item whenever a NavigateToSettingsMessage is sent on the
 * default weak-reference messenger. Setting AutoWire to true on a NavigationView hooks its Loaded
 * and Unloaded events. Loaded creates a recipient for that view, stores it in a private attached
 * property and registers it for the message. Unloaded unregisters that same stored instance and
 * clears it; both handlers stay while AutoWire is true, so a view loaded again registers again.
 * The message therefore has an effect only while the view is loaded, between those two events.
 */
using CommunityToolkit.Mvvm.Messaging;

using Elravik.WinUI.Messages;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.AttachedProperties;

/// <summary>
/// Represents an XAML attached property that provides auto-wiring of a NavigationView.SettingsItem
/// via an attached property and a messenger that requests navigation to the settings item when
/// a <see cref="NavigateToSettingsMessage"/> is received. The attached property, once set to true,
/// attaches event handlers to the NavigationView and its internal SettingsItem. In Loaded it registers a
/// message handler that will select the settings navigation item in response to the
/// <see cref="NavigateToSettingsMessage"/>.
/// 
/// If a UIElement that is not a NavigationView is the target of the property, 
/// no action is taken.
/// When true, loaded and unloaded event handlers are registered through OnAutoWireChanged.
/// The internal Recipient implementation handles the receipt of a 
/// NavigateToSettingsMessage and sets the view's SelectedItem to the SettingsItem
/// when that item is a NavigationViewItem.
/// This file uses the CommunityToolkit.Mvvm Messaging features (WeakReferenceMessenger)
/// to receive messages and perform the navigation to settings.
/// Usage: apply to a UIElement (typically NavigationView) via the AutoWire attached property.
/// </summary>
public static class NavigationViewSettingsAttachedProperty
{
    /// <summary>
    /// Identifies the AutoWire dependency property.
    /// </summary>
    /// <remarks>
    /// AutoWire attached property to wire up navigation view settings
    /// </remarks>
    public static readonly DependencyProperty AutoWireProperty =
        DependencyProperty.RegisterAttached("AutoWire", typeof(bool), typeof(
            NavigationViewSettingsAttachedProperty),
            new PropertyMetadata(false, OnAutoWireChanged));

    // Dependency property for the recipient
    /// <summary>
    /// The recipient.
    /// </summary>

    private static readonly DependencyProperty RecipientProperty =
            DependencyProperty.RegisterAttached("Recipient", typeof(
                Recipient), typeof(NavigationViewSettingsAttachedProperty),
                     new PropertyMetadata(null));

    /// <summary>
    /// Sets the auto wire.
    /// </summary>
    /// <param name="element">The element.</param>
    /// <param name="value">if set to <c>true</c> [value].</param>
    public static void SetAutoWire(UIElement element, bool value) =>
        element.SetValue(AutoWireProperty, value);

    /// <summary>
    /// Gets the auto wire.
    /// </summary>
    /// <param name="element">The element.</param>
    public static bool GetAutoWire(UIElement element) =>
        (bool)element.GetValue(AutoWireProperty);

    /// <summary>
    /// Called when [auto wire changed].
    /// </summary>
    /// <param name="d">The d.</param>
    /// <param name="e">The e.</param>
    private static void OnAutoWireChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // Any other element type is ignored, so AutoWire on a non-NavigationView does nothing.
        if (d is not NavigationView navigationView)
        {
            return;
        }

        // Only the change to true hooks events; removing the handlers is left to OnUnloaded.
        if ((bool)e.NewValue)
        {
            navigationView.Loaded += OnLoaded;
            navigationView.Unloaded += OnUnloaded;
        }
    }

    /// <summary>
    /// Called when [loaded].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private static void OnLoaded(object sender,
                     RoutedEventArgs e)
    {
        NavigationView navigationView = (NavigationView)sender;
        // A new recipient is bound to this one view, so each wired NavigationView selects only its
        // own settings item.
        Recipient recipient = new(navigationView);

        // WeakReferenceMessenger keeps only a weak reference to the recipient. Storing it on the
        // view holds it alive while the view holds it; without this it could be collected and
        // messages would stop arriving. OnUnloaded also finds it here.
        navigationView.SetValue(RecipientProperty, recipient);
        // The lambda receives the recipient as r instead of capturing it, so the handler itself
        // holds no strong reference to the recipient.
        WeakReferenceMessenger.Default.Register<NavigateToSettingsMessage>(recipient, (r, m) => ((Recipient)r).Receive(m));
    }

    /// <summary>
    /// Called when [unloaded].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private static void OnUnloaded(object sender, RoutedEventArgs e)
    {
        NavigationView navigationView = (NavigationView)sender;

        // The pattern match skips unregistering when no recipient is stored, for example when
        // Unloaded arrives without a prior Loaded.
        if (navigationView.GetValue(RecipientProperty) is Recipient recipient)
        {
            // Unregistering the exact instance registered in OnLoaded stops this view from
            // reacting to later messages.
            WeakReferenceMessenger.Default.Unregister<NavigateToSettingsMessage>(recipient);
            navigationView.ClearValue(RecipientProperty);
        }

        // Removing both handlers ends the wiring for this view once AutoWire is off; while it is on,
        // the view may be loaded again, as when its page or window content is swapped back in.
        if (!GetAutoWire(navigationView))
        {
            navigationView.Loaded -= OnLoaded;
            navigationView.Unloaded -= OnUnloaded;
        }
    }

    /// <summary>
    /// Recipient.
    /// </summary>
    /// <remarks>
    /// Initializes a new instance of the <see cref="Recipient" /> class.
    /// </remarks>
    /// <param name="navigationView">The view whose settings item is selected.</param>
    private sealed class Recipient(NavigationView navigationView)
    {
        /// <summary>
        /// The recipient holds the view strongly, which keeps the target reachable for as long as
        /// the recipient is stored on it.
        /// </summary>
        private readonly NavigationView navigationView = navigationView;

        /// <summary>
        /// Receives the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public void Receive(NavigateToSettingsMessage message)
        {
            // SettingsItem is typed as object. When it is not a NavigationViewItem, for example
            // null, the message is silently ignored.
            if (navigationView.SettingsItem is NavigationViewItem item)
            {
                // Changing SelectedItem raises the NavigationView's SelectionChanged event, which
                // is where the page switch is handled.
                navigationView.SelectedItem = item;
            }
        }
    }
}
