/*
 * Stand-in for the FFmpegInteropX package (a native Windows media component), for builds that are
 * not on Windows only; Windows builds use the real package. It holds the five members that
 * FFmpegMediaPlaybackService calls. A media renderer is not rebuilt: opening a source fails with
 * PlatformNotSupportedException.
 */
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Media.Playback;

namespace FFmpegInteropX;

public sealed class MediaSourceConfig
{
    public PropertySet FFmpegOptions { get; } = new();
}

public sealed class FFmpegMediaSource : IDisposable
{
    private FFmpegMediaSource()
    {
    }

    public static IAsyncOperation<FFmpegMediaSource> CreateFromUriAsync(string uri, MediaSourceConfig config)
    {
        throw new PlatformNotSupportedException("Live playback needs FFmpegInteropX and Media Foundation on Windows.");
    }

    public MediaPlaybackItem CreateMediaPlaybackItem()
    {
        throw new PlatformNotSupportedException("Live playback needs FFmpegInteropX and Media Foundation on Windows.");
    }

    public void Dispose()
    {
    }
}
