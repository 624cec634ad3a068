namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// Saves the first video frame of a stream as a JPEG file at outputPath, replacing any file there.
/// </summary>
public interface ISnapshotService
{
    Task CaptureAsync(Uri rtspUri, string outputPath, CancellationToken cancellationToken = default);
}
