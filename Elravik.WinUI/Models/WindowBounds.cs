namespace Elravik.WinUI.Models;

/// <summary>
/// Represents the saved state of a window (position, size, maximization).
/// </summary>
public sealed class WindowBounds
{
    /// <summary>
    /// The window's X position (left).
    /// </summary>
    public int X { get; set; }

    /// <summary>
    /// The window's Y position (top).
    /// </summary>
    public int Y { get; set; }

    /// <summary>
    /// The width of the window.
    /// </summary>
    public int Width { get; set; }

    /// <summary>
    /// The height of the window.
    /// </summary>
    public int Height { get; set; }

    /// <summary>
    /// Whether the window is maximized.
    /// </summary>
    public bool IsMaximized { get; set; }
}
