namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// Records one stream at a time into a file. StartAsync completes once the file header is written;
/// StopAsync completes once the recording has ended. Stopped is raised when a recording that
/// started ends, or when a start fails.
/// </summary>
public interface IRtspRecorder : IAsyncDisposable
{
    bool IsRecording { get; }

    string? OutputPath { get; }

    event EventHandler<RecordingStoppedEventArgs>? Stopped;

    Task StartAsync(RecordingOptions options, CancellationToken cancellationToken = default);

    Task StopAsync();
}
