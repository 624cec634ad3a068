/*
 * Opens a live stream over TCP through FFmpegInteropX and returns a playback item wrapped in a
 * handle. CreatePlaybackAsync copies a fixed set of demuxer options into the source configuration
 * and creates the media source from the URI text. The handle also receives the source's Dispose
 * method, so the source's lifetime ends when the caller disposes the handle.
 */
using FFmpegInteropX;

namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// Plays an RTSP stream through FFmpegInteropX's <see cref="FFmpegMediaSource"/>, the Media Foundation
/// based <see cref="IMediaPlaybackService"/>.
/// </summary>
public sealed class FFmpegMediaPlaybackService : IMediaPlaybackService
{
    public async Task<MediaSourceHandle> CreatePlaybackAsync(Uri rtspUri, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(rtspUri);

        MediaSourceConfig config = new();

        // Pass every RTSP demuxer option explicitly rather than relying on FFmpegInteropX's defaults
        // (rtsp_transport = tcp, timeouts, reorder = 0).
        Dictionary<string, string> rtspOptions = new(StringComparer.Ordinal)
        {
            ["rtsp_transport"] = "tcp",
            ["timeout"] = "5000000",        // 5 s socket timeout, microseconds
            ["rw_timeout"] = "5000000",     // 5 s read/write timeout, microseconds
            ["max_delay"] = "500000",       // limit demuxer buffering delay
            ["reorder_queue_size"] = "0",   // don't delay frames waiting for reordering (live)
        };

        foreach (var option in rtspOptions)
        {
            config.FFmpegOptions.Add(option.Key, option.Value);
        }

        // Cancellation is checked here before the network open starts; after this point, only the
        // await of the creation operation observes the token.
        cancellationToken.ThrowIfCancellationRequested();

        var source = await FFmpegMediaSource.CreateFromUriAsync(rtspUri.ToString(), config).AsTask(cancellationToken)
            .ConfigureAwait(false);

        // If building the playback item or the handle throws, nothing else owns the source yet, so
        // it is disposed here and the original exception is rethrown.
        try
        {
            return new MediaSourceHandle(source.CreateMediaPlaybackItem(), source.Dispose);
        }
        catch
        {
            source.Dispose();
            throw;
        }
    }
}
