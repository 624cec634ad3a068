/*
 * Gives a control keyboard focus after it first loads, when InitialFocus is set to true.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Elravik.WinUI.Controls.AttachedProperties;

public static class FocusAttachedProperty
{
    public static readonly DependencyProperty InitialFocusProperty =
        DependencyProperty.RegisterAttached("InitialFocus", typeof(bool), typeof(FocusAttachedProperty), new PropertyMetadata(default(bool), OnInitialFocusChanged));

    public static void SetInitialFocus(UIElement element, bool value)
    {
        element.SetValue(InitialFocusProperty, value);
    }
    public static bool GetInitialFocus(UIElement element)
    {
        return (bool)element.GetValue(InitialFocusProperty);
    }

    private static void OnInitialFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not Control control)
        {
            return;
        }
        // Setting the property to false before loading removes the pending handler, so the control
        // is not focused.
        if ((bool)e.NewValue)
            control.Loaded += Control_Loaded;
        else
            control.Loaded -= Control_Loaded;
    }

    private static void Control_Loaded(object sender, RoutedEventArgs e)
    {
        Control control = (Control)sender;
        // The handler removes itself, so focus is given on the first load only, not when the
        // control is loaded again.
        control.Loaded -= Control_Loaded;
        // Focus is queued on the control's dispatcher so that it runs after the current Loaded
        // processing rather than inside it.
        control.DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Normal, () =>
        {
            control.Focus(FocusState.Programmatic);
        });
    }
}
