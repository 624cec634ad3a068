/*
 * Carries the path of the output file and the failure, if any, when a recording ends. A null Error
 * marks a stop without failure. Both values are set once in the constructor and cannot change
 * afterward.
 */
namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// How a recording ended.
/// </summary>
public sealed class RecordingStoppedEventArgs : EventArgs
{
    /// <summary>
    /// Creates the event data.
    /// </summary>
    /// <param name="outputPath">The file path that was being written.</param>
    /// <param name="error">The failure, or <c>null</c> when there was none.</param>
    public RecordingStoppedEventArgs(string outputPath, Exception? error)
    {
        OutputPath = outputPath;
        Error = error;
    }

    /// <summary>
    /// The file that was being written.
    /// </summary>
    public string OutputPath { get; }

    /// <summary>
    /// The failure that stopped the recording, or <c>null</c> when there was none.
    /// </summary>
    public Exception? Error { get; }
}
