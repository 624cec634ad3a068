/*
 * Pairs a playback item with a cleanup action and runs that action at most once on disposal,
 * swallowing anything it throws.
 */
using System;

using Windows.Media.Playback;

namespace Elravik.FFMpegDecoder.Services;

public sealed class MediaSourceHandle : IDisposable
{
    private readonly Action _dispose;
    private bool _disposed;

    public MediaSourceHandle(MediaPlaybackItem playbackItem, Action dispose)
    {
        _dispose = dispose ?? throw new ArgumentNullException(nameof(dispose));
        PlaybackItem = playbackItem ?? throw new ArgumentNullException(nameof(playbackItem));
    }

    public MediaPlaybackItem PlaybackItem { get; }

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        _disposed = true;

        // The flag is set first, so a failing action is never retried.
        try
        {
            _dispose.Invoke();
        }
        catch
        {
        }
    }
}
