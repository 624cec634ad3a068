/*
 * Connects to a stream over TCP, decodes the first video frame it delivers, converts that frame to
 * RGBA and saves it as a JPEG file. CaptureAsync runs the blocking native decode on a thread-pool
 * thread and gets back a managed pixel copy. The native buffers are freed before the encoding step
 * starts, and the encoding step uses only Windows imaging and storage APIs. Every native resource
 * is released in one finally block, whichever step fails.
 */
using System.Runtime.InteropServices;
using FFmpeg.AutoGen;
using Windows.Graphics.Imaging;
using Windows.Storage;
using Windows.Storage.Streams;
using ff = FFmpeg.AutoGen.ffmpeg;

namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// Captures one decoded RTSP frame and writes it as a JPEG, using the FFmpeg.AutoGen bindings
/// (pinned to the FFmpeg 7.x ABI) against the existing Elravik native FFmpeg dependency.
/// </summary>
public sealed class FFmpegSnapshotService : ISnapshotService
{
    public async Task CaptureAsync(Uri rtspUri, string outputPath, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(rtspUri);

        if (string.IsNullOrWhiteSpace(outputPath))
        {
            throw new ArgumentException("An output path is required.", nameof(outputPath));
        }

        // The token is passed to Task.Run and is also checked inside the read loop, so
        // cancellation is seen before each packet is read but cannot interrupt a read that is
        // already blocking.
        var image = await Task.Run(() => DecodeFirstFrame(rtspUri, cancellationToken), cancellationToken)
            .ConfigureAwait(false);

        await EncodeJpegAsync(image, outputPath, cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Decodes the first video frame into a tightly packed RGBA32 buffer.
    /// </summary>
    private static unsafe DecodedFrame DecodeFirstFrame(Uri source, CancellationToken token)
    {
        // Must run before any other ff call, because it sets the native library path and checks
        // that the library version matches the bindings.
        FFmpegBindings.EnsureInitialized();

        AVFormatContext* formatContext = null;
        AVCodecContext* codecContext = null;
        SwsContext* swsContext = null;
        AVPacket* packet = null;
        AVFrame* frame = null;
        byte* rgba = null;

        try
        {
            // The options dictionary is needed only for the open call; the inner finally frees it
            // whether or not opening succeeds.
            AVDictionary* dictionary = null;
            try
            {
                ff.av_dict_set(&dictionary, "rtsp_transport", "tcp", 0);
                ff.av_dict_set(&dictionary, "timeout", "5000000", 0);
                ff.av_dict_set(&dictionary, "rw_timeout", "5000000", 0);
                ff.av_dict_set(&dictionary, "max_delay", "500000", 0);
                ff.av_dict_set(&dictionary, "reorder_queue_size", "0", 0);

                // On failure, formatContext stays null, so the outer finally has nothing to close.
                int error = ff.avformat_open_input(&formatContext, source.ToString(), null, &dictionary);
                if (error < 0)
                {
                    throw Error("avformat_open_input", error);
                }
            }
            finally
            {
                ff.av_dict_free(&dictionary);
            }

            int streamInfoError = ff.avformat_find_stream_info(formatContext, null);
            if (streamInfoError < 0)
            {
                throw Error("avformat_find_stream_info", streamInfoError);
            }

            // A negative result means the source has no usable video stream; an audio-only source,
            // for example, ends up here.
            int streamIndex = ff.av_find_best_stream(formatContext, AVMediaType.AVMEDIA_TYPE_VIDEO, -1, -1, null, 0);
            if (streamIndex < 0)
            {
                throw new InvalidOperationException("No video stream was found in the RTSP source.");
            }

            AVStream* stream = formatContext->streams[streamIndex];
            AVCodec* codec = ff.avcodec_find_decoder(stream->codecpar->codec_id);
            if (codec == null)
            {
                throw new InvalidOperationException("No decoder is available for the source video codec.");
            }

            codecContext = ff.avcodec_alloc_context3(codec);
            if (codecContext == null)
            {
                throw new InvalidOperationException("Failed to allocate the video decoder context.");
            }

            // Copies the stream's codec parameters (size, pixel format, extradata) into the
            // decoder before it is opened; opening without them can fail for codecs that need
            // extradata.
            int parametersError = ff.avcodec_parameters_to_context(codecContext, stream->codecpar);
            if (parametersError < 0)
            {
                throw Error("avcodec_parameters_to_context", parametersError);
            }

            int openError = ff.avcodec_open2(codecContext, codec, null);
            if (openError < 0)
            {
                throw Error("avcodec_open2(decoder)", openError);
            }

            packet = ff.av_packet_alloc();
            frame = ff.av_frame_alloc();
            if (packet == null || frame == null)
            {
                throw new InvalidOperationException("Failed to allocate decoding buffers.");
            }

            bool decoded = false;
            // Decoding starts at the first key frame: frames decoded from a stream joined mid-way
            // refer to pictures the decoder never had and come out flat grey.
            bool keyFrameSeen = false;
            // Reads packets until the decoder yields one frame; the loop ends only through a
            // decoded frame or one of the exceptions below.
            while (!decoded)
            {
                token.ThrowIfCancellationRequested();

                int readError = ff.av_read_frame(formatContext, packet);
                if (readError < 0)
                {
                    throw new InvalidOperationException("The stream ended before a video frame could be captured.");
                }

                // Each continue below still runs the finally, so the packet is unreferenced before
                // it is reused on the next read.
                try
                {
                    if (packet->stream_index != streamIndex)
                    {
                        continue;
                    }

                    keyFrameSeen |= (packet->flags & ff.AV_PKT_FLAG_KEY) != 0;
                    if (!keyFrameSeen)
                    {
                        continue;
                    }

                    // A packet the decoder rejects is skipped rather than treated as fatal, and
                    // reading goes on with the next packet.
                    int sendError = ff.avcodec_send_packet(codecContext, packet);
                    if (sendError < 0)
                    {
                        continue;
                    }

                    int receiveError = ff.avcodec_receive_frame(codecContext, frame);
                    // EAGAIN means the decoder needs more input before it can produce a frame,
                    // which is common for the first packets it is given.
                    if (receiveError == ff.AVERROR(ff.EAGAIN))
                    {
                        continue;
                    }

                    if (receiveError < 0)
                    {
                        throw Error("avcodec_receive_frame(video)", receiveError);
                    }

                    decoded = true;
                }
                finally
                {
                    ff.av_packet_unref(packet);
                }
            }

            // The size is taken from the codec context after decoding, because the open step may
            // leave it unset until the first frame is decoded.
            int width = codecContext->width;
            int height = codecContext->height;
            if (width <= 0 || height <= 0)
            {
                throw new InvalidOperationException("The decoded frame has an invalid size.");
            }

            // The source and destination sizes are the same, so the context only converts the
            // pixel format, for example from YUV420P to RGBA.
            swsContext = ff.sws_getContext(
                width, height, (AVPixelFormat)frame->format,
                width, height, AVPixelFormat.AV_PIX_FMT_RGBA,
                ff.SWS_BILINEAR, null, null, null);
            if (swsContext == null)
            {
                throw new InvalidOperationException("Failed to create the color-conversion context.");
            }

            // With alignment 1, rows carry no padding, so the size is width × height × 4; for
            // example, 1920 × 1080 gives 8,294,400 bytes.
            int bufferSize = ff.av_image_get_buffer_size(AVPixelFormat.AV_PIX_FMT_RGBA, width, height, 1);
            rgba = (byte*)ff.av_malloc((ulong)bufferSize);
            if (rgba == null)
            {
                throw new InvalidOperationException("Failed to allocate the image buffer.");
            }

            byte_ptrArray4 destinationData = default;
            int_array4 destinationLines = default;
            // Fills the plane pointers and strides for that single buffer; RGBA has one plane
            // whose stride is width × 4.
            ff.av_image_fill_arrays(ref destinationData, ref destinationLines, rgba, AVPixelFormat.AV_PIX_FMT_RGBA, width, height, 1);

            ff.sws_scale(swsContext, (byte*[])frame->data, frame->linesize, 0, height, (byte*[])destinationData, (int[])destinationLines);

            // The pixels are copied into managed memory so that the finally block can free the
            // native buffer while the caller keeps the image.
            byte[] pixels = new byte[bufferSize];
            Marshal.Copy((IntPtr)rgba, pixels, 0, bufferSize);

            return new DecodedFrame(width, height, pixels);
        }
        finally
        {
            // Resources are released in roughly the reverse order of their creation, and each one
            // is released only if it was allocated, so a failure at any step frees exactly what
            // exists.
            if (rgba != null)
            {
                ff.av_free(rgba);
            }

            if (swsContext != null)
            {
                ff.sws_freeContext(swsContext);
            }

            if (frame != null)
            {
                // The free functions take the pointer's address and set it to null, so a local
                // copy is passed.
                AVFrame* f = frame;
                ff.av_frame_free(&f);
            }

            if (packet != null)
            {
                AVPacket* p = packet;
                ff.av_packet_free(&p);
            }

            if (codecContext != null)
            {
                AVCodecContext* c = codecContext;
                ff.avcodec_free_context(&c);
            }

            if (formatContext != null)
            {
                AVFormatContext* f = formatContext;
                ff.avformat_close_input(&f);
            }
        }
    }

    private static async Task EncodeJpegAsync(DecodedFrame image, string outputPath, CancellationToken token)
    {
        // Creates the target file first, replacing any existing file at the same path, and then
        // writes the encoded image into it.
        StorageFile file = await CreateOutputFileAsync(outputPath, token).ConfigureAwait(false);

        using IRandomAccessStream stream = await file.OpenAsync(FileAccessMode.ReadWrite).AsTask(token).ConfigureAwait(false);
        BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.JpegEncoderId, stream).AsTask(token).ConfigureAwait(false);

        // The frame carries no real alpha, so the encoder is told to ignore the fourth byte; the
        // width and height must match the pixel array exactly.
        encoder.SetPixelData(
            BitmapPixelFormat.Rgba8,
            BitmapAlphaMode.Ignore,
            (uint)image.Width,
            (uint)image.Height,
            96d, 96d,
            image.Pixels);

        await encoder.FlushAsync().AsTask(token).ConfigureAwait(false);
    }

    private static async Task<StorageFile> CreateOutputFileAsync(string outputPath, CancellationToken token)
    {
        string? directory = Path.GetDirectoryName(outputPath);
        // Relative names such as "shot.jpg" have no directory part and are rejected, because
        // StorageFolder needs a full folder path.
        if (string.IsNullOrEmpty(directory))
        {
            throw new ArgumentException("The output path must include a directory.", nameof(outputPath));
        }

        // Creates any missing folders on the path; it does nothing if the folder already exists.
        Directory.CreateDirectory(directory);

        StorageFolder folder = await StorageFolder.GetFolderFromPathAsync(directory).AsTask(token).ConfigureAwait(false);

        return await folder.CreateFileAsync(Path.GetFileName(outputPath), CreationCollisionOption.ReplaceExisting)
            .AsTask(token).ConfigureAwait(false);
    }

    /// <summary>
    /// Turns a negative FFmpeg return code into an exception whose message includes the failing
    /// call, the library's error text and the numeric code.
    /// </summary>
    private static Exception Error(string what, int code) => new InvalidOperationException($"{what} failed: {DescribeError(code)} ({code}).");

    private static unsafe string DescribeError(int code)
    {
        byte* buffer = stackalloc byte[1024];
        // Writes a zero-terminated message into the stack buffer; a negative result means the code
        // is unknown, so a generic message is returned instead.
        if (ff.av_strerror(code, buffer, 1024) < 0)
        {
            return "unknown error";
        }

        return Marshal.PtrToStringAnsi((IntPtr)buffer) ?? "unknown error";
    }

    /// <summary>A decoded frame packed as tightly as possible in RGBA32 (<see cref="BitmapPixelFormat.Rgba8"/>).</summary>
    private readonly struct DecodedFrame
    {
        public DecodedFrame(int width, int height, byte[] pixels)
        {
            Width = width;
            Height = height;
            Pixels = pixels;
        }

        public int Width { get; }
        public int Height { get; }
        public byte[] Pixels { get; }
    }
}
