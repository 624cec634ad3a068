namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// The inputs for a single RTSP recording.
/// </summary>
public sealed class RecordingOptions
{
    /// <summary>
    /// The RTSP source to copy.
    /// </summary>
    public required Uri Source { get; init; }

    /// <summary>
    /// The file to produce.
    /// </summary>
    public required string OutputPath { get; init; }

    /// <summary>
    /// The audio treatment; <see cref="RecordingAudioMode.Aac"/> by default.
    /// </summary>
    public RecordingAudioMode AudioMode { get; init; } = RecordingAudioMode.Aac;
}
