/*
 * Stand-in for the H.NotifyIcon.WinUI package, which is not served here (builds that are not on
 * Windows only; Windows builds use the real package). It holds only what the camera viewer's shell
 * uses, so that code compiles; it shows no icon.
 */
using Microsoft.UI.Xaml.Controls;

namespace H.NotifyIcon;

public class TaskbarIcon : Control, IDisposable
{
    public void Dispose()
    {
    }
}
