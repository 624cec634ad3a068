namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// Opens a live stream for playback; disposing the returned handle ends the source.
/// </summary>
public interface IMediaPlaybackService
{
    Task<MediaSourceHandle> CreatePlaybackAsync(Uri rtspUri, CancellationToken cancellationToken = default);
}
