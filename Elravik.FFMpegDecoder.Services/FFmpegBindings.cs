/*
 * Performs one-time, thread-safe setup of the FFmpeg.AutoGen bindings: it points the native
 * library search at the application directory, checks the libavformat major version and enables
 * network protocols. Callers must run EnsureInitialized before making any other native call.
 */
using FFmpeg.AutoGen;

namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// One-time initialisation of the FFmpeg.AutoGen bindings.
/// </summary>
/// <remarks>
/// <para>
/// <see cref="ffmpeg.RootPath"/> is pointed at the application directory before any native
/// entry point is touched.
/// </para>
/// <para>
/// The AutoGen binding version <em>must</em> match the major version of the loaded
/// <c>avformat-XX.dll</c>; mismatches cause silent struct-layout corruption.
/// </para>
/// </remarks>
internal static class FFmpegBindings
{
    private static readonly object Gate = new();
    private static bool _initialized;

    /// <summary>The libavformat major version produced by the FFmpeg 7.x generation.</summary>
    private const uint ExpectedAvFormatMajor = 61;

    public static void EnsureInitialized()
    {
        // This fast path skips the lock; the volatile read pairs with the volatile write below, so
        // a thread that sees true also sees the finished setup.
        if (Volatile.Read(ref _initialized))
        {
            return;
        }

        lock (Gate)
        {
            if (_initialized)
            {
                return;
            }

            // Native FFmpeg DLLs are copied next to the application, so probe there first.
            ffmpeg.RootPath = AppContext.BaseDirectory;

            // libavformat stores major << 16 | minor << 8 | micro, so shifting right by 16 leaves
            // the major; a 61.x.y library yields 61.
            uint actualMajor = ffmpeg.avformat_version() >> 16;
            if (actualMajor != ExpectedAvFormatMajor)
            {
                // The flag stays false when this throws, so every later call repeats the check and
                // throws again.
                throw new InvalidOperationException(
                    $"Unexpected libavformat major version {actualMajor}; expected {ExpectedAvFormatMajor} (FFmpeg 7.x). " +
                    "The FFmpeg.AutoGen binding version must match the native FFmpeg DLLs shipped by FFmpegInteropX.");
            }

            ffmpeg.avformat_network_init();
            Volatile.Write(ref _initialized, true);
        }
    }
}
