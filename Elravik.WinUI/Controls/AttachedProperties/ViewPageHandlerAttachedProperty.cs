/*
 * Forwards a Page's Loaded and Unloaded events to its DataContext when that DataContext implements
 * IPageAware. Setting AutoWire to true hooks both events. Each handler unhooks itself before
 * forwarding, so a view model gets at most one Loaded and one UnLoaded call per wiring.
 * DataContext is read when the event fires, so it must be assigned before the page loads or
 * unloads.
 */
using Elravik.WinUI.Interfaces;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.AttachedProperties;

/// <summary>
/// Defines an attached property for handling the Loaded and Unloaded lifecycle events of a UI.Page
/// by enabling auto-wiring of the page lifecycle through an attached property.
/// When AutoWire is true,the Page's Loaded and Unloaded events are hooked, and
/// page lifecycle notifications are forwarded to the page's DataContext when it
/// implements IPageAware.
/// This decouples view-specific lifecycle handling from the page itself,
/// allowing the page to lifecycle events to the view model.
/// </summary>
public class ViewPageHandlerAttachedProperty
{

    /// <summary>
    /// The auto wire property.
    /// </summary>
    public static readonly DependencyProperty AutoWireProperty =
                            DependencyProperty.RegisterAttached("AutoWire",
                                                                typeof(bool),
                                                                typeof(ViewPageHandlerAttachedProperty), new PropertyMetadata(false,
                                                                    OnAutowireSet));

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
    /// Called when [autowire set].
    /// </summary>
    /// <param name="d">The d.</param>
    /// <param name="e">The e.</param>
    private static void OnAutowireSet(DependencyObject d,
                                    DependencyPropertyChangedEventArgs e)
    {
        // This is a direct cast, so setting AutoWire on anything other than a Page throws
        // InvalidCastException.
        Page page = (Page)d;
        // Setting false hooks nothing and removes nothing that was already hooked.
        if ((bool)e.NewValue)
        {
            page.Loaded += Page_Loaded;
            page.Unloaded += Page_Unloaded;
        }
    }

    /// <summary>
    /// Pages the unloaded.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private static void Page_Unloaded(object sender, RoutedEventArgs e)
    {
        Page page = (Page)sender;
        // Removing itself first makes this handler one-shot. A DataContext that is not IPageAware
        // is skipped without error.
        page.Unloaded -= Page_Unloaded;
        (page.DataContext as IPageAware)?.UnLoaded(e);

    }

    /// <summary>
    /// Pages the loaded.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
    private static void Page_Loaded(object sender, RoutedEventArgs e)
    {
        Page page = (Page)sender;
        // This handler is also one-shot, while the Unloaded handler stays attached until the page
        // unloads.
        page.Loaded -= Page_Loaded;
        (page.DataContext as IPageAware)?.Loaded(e);

    }

}
