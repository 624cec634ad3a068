/*
 * Records one live stream at a time. StartAsync claims the recorder under a lock and runs
 * RunRecording on a pool thread, which opens the source, sets up the output, writes a fragmented
 * MP4 header and then pumps packets until it is cancelled or reads fail. Video packets and AAC
 * audio are rescaled to the output time bases and written unchanged. Other audio passes through
 * decoder, resampler, sample FIFO and encoder before muxing. The FFmpeg contexts, indices and
 * flags are worker state, while the lock covers the start and stop fields that StopAsync resets
 * once the worker has finished.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using FFmpeg.AutoGen;

namespace Elravik.FFMpegDecoder.Services;

public sealed partial class LibAvRtspRecorder : IRtspRecorder, IAsyncDisposable
{
    /// <summary>
    /// Guards the claim in StartAsync and the reset of _worker, _cts and _isRecording after the
    /// worker ends.
    /// </summary>
    private readonly object _sync = new();

    private CancellationTokenSource? _cts;
    private Task? _worker;
    /// <summary>
    /// Succeeds when the header is written, is cancelled if the token fires first, and faults if
    /// opening or header writing throws.
    /// </summary>
    private TaskCompletionSource? _startedTcs;
    private volatile bool _isRecording;
    private string? _outputPath;

    private unsafe AVFormatContext* _inCtx;
    private unsafe AVFormatContext* _outCtx;

    /// <summary>
    /// Stream indices stay -1 until found; input indices refer to the source, output indices to
    /// streams created in the output context.
    /// </summary>
    private int _inVideoIndex = -1;
    private int _inAudioIndex = -1;
    private int _outVideoIndex = -1;
    private int _outAudioIndex = -1;

    private bool _headerWritten;
    private bool _hasAudio;
    /// <summary>
    /// True when source audio is already AAC and its packets are copied; false means they are
    /// decoded and re-encoded through the fields below.
    /// </summary>
    private bool _audioCopy;

    private unsafe AVCodecContext* _audioDec;
    private unsafe AVCodecContext* _audioEnc;
    private unsafe SwrContext* _swr;
    /// <summary>
    /// Holds resampled samples until there are enough for one encoder frame, because decoder and
    /// encoder frame sizes differ.
    /// </summary>
    private unsafe AVAudioFifo* _fifo;
    private long _audioNextPts;
    /// <summary>
    /// The last dts written to each output stream on the copy path, by output index.
    /// </summary>
    private readonly Dictionary<int, long> _lastCopyDts = [];

    public LibAvRtspRecorder()
    {
    }

    public bool IsRecording => _isRecording;

    public string? OutputPath => _outputPath;

    public event EventHandler<RecordingStoppedEventArgs>? Stopped;

    /// <summary>
    /// The returned task completes once the output header is written, not when recording ends, so a
    /// bad URL or unwritable path surfaces through it.
    /// </summary>
    public Task StartAsync(RecordingOptions options, CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(options);

        if (options.Source is null)
        {
            throw new ArgumentException("A source RTSP URL is required.", nameof(options));
        }

        if (string.IsNullOrWhiteSpace(options.OutputPath))
        {
            throw new ArgumentException("An output path is required.", nameof(options));
        }

        lock (_sync)
        {
            if (_isRecording)
            {
                throw new InvalidOperationException("A recording is already in progress.");
            }

            _isRecording = true;
            _outputPath = options.OutputPath;
            // Linked so that either the caller's token or StopAsync can end the worker. A source
            // left by a worker that ended by itself, with no StopAsync, is disposed first.
            _cts?.Dispose();
            _cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            // Continuations run asynchronously so code awaiting the start does not run on the
            // worker thread and hold up the packet pump.
            _startedTcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        var token = _cts.Token;
        _worker = Task.Run(() => RunRecording(options, token));
        return _startedTcs.Task;
    }

    /// <summary>
    /// Completes after the worker has exited and the shared fields are reset; with no worker it
    /// completes at once.
    /// </summary>
    public Task StopAsync()
    {
        Task? worker;
        CancellationTokenSource? cts;

        lock (_sync)
        {
            worker = _worker;
            cts = _cts;
            if (worker is null)
            {
                return Task.CompletedTask;
            }
        }

        try
        {
            // Exceptions from Cancel are ignored so the caller still gets the wait on the worker.
            cts?.Cancel();
        }
        catch
        {
        }

        // Runs whether the worker finished normally, faulted or was cancelled, so the recorder can
        // be started again afterwards.
        return worker.ContinueWith(_ =>
        {
            lock (_sync)
            {
                _worker = null;
                _cts?.Dispose();
                _cts = null;
                _isRecording = false;
            }
        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
    }

    public ValueTask DisposeAsync() => new(StopAsync());

    /// <summary>
    /// The order is fixed: the header must exist before any packet is written, and the start task
    /// resolves only after that.
    /// </summary>
    private void RunRecording(RecordingOptions options, CancellationToken token)
    {
        Exception? failure = null;

        try
        {
            FFmpegBindings.EnsureInitialized();
            OpenInput(options.Source!, token);
            OpenOutput(options, token);
            WriteHeader();
            _headerWritten = true;
            _startedTcs!.TrySetResult();
            PumpLoop(token);
        }
        catch (OperationCanceledException)
        {
            // Before the header this cancels the start task; after it, TrySetCanceled has no
            // effect because the task already succeeded.
            _startedTcs!.TrySetCanceled(token);
        }
        catch (Exception ex)
        {
            failure = ex;
            _startedTcs!.TrySetException(ex);
        }
        finally
        {
            // Read before FinalizeOutput, which clears the flag.
            bool headerWritten = _headerWritten;

            // Trailer errors are swallowed so Cleanup always runs.
            try
            {
                FinalizeOutput();
            }
            catch
            {
            }

            Cleanup();
            _isRecording = false;
            if (headerWritten || failure != null)
            {
                RaiseStopped(failure);
            }
        }
    }

    /// <summary>
    /// The best video stream is required; the best audio stream may be absent, leaving a negative
    /// index.
    /// </summary>
    private unsafe void OpenInput(Uri source, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();

        AVFormatContext* ctx = null;
        AVDictionary* opts = null;

        // Forces TCP transport and sets socket and read timeouts so a silent camera makes reads
        // fail rather than wait indefinitely, and limits delay and reordering.
        ffmpeg.av_dict_set(&opts, "rtsp_transport", "tcp", 0);
        ffmpeg.av_dict_set(&opts, "timeout", "5000000", 0);
        ffmpeg.av_dict_set(&opts, "rw_timeout", "5000000", 0);
        ffmpeg.av_dict_set(&opts, "max_delay", "500000", 0);
        ffmpeg.av_dict_set(&opts, "reorder_queue_size", "0", 0);

        var ret = ffmpeg.avformat_open_input(&ctx, source.ToString(), null, &opts);
        // Frees the dictionary along with any options the demuxer did not consume.
        ffmpeg.av_dict_free(&opts);

        if (ret < 0)
        {
            throw Error("avformat_open_input", ret);
        }

        // Stored only after a successful open; on failure avformat_open_input has already freed
        // the context.
        _inCtx = ctx;

        ret = ffmpeg.avformat_find_stream_info(_inCtx, null);
        if (ret < 0)
        {
            throw Error("avformat_find_stream_info", ret);
        }

        _inVideoIndex = ffmpeg.av_find_best_stream(_inCtx, AVMediaType.AVMEDIA_TYPE_VIDEO, -1, -1, null, 0);
        if (_inVideoIndex < 0)
        {
            throw new InvalidOperationException("No video stream was found in the RTSP source.");
        }

        _inAudioIndex = ffmpeg.av_find_best_stream(_inCtx, AVMediaType.AVMEDIA_TYPE_AUDIO, -1, -1, null, 0);
    }

    private unsafe void SetupVideoStream()
    {
        var inVid = _inCtx->streams[_inVideoIndex];
        var outVid = ffmpeg.avformat_new_stream(_outCtx, null);
        if (outVid == null)
        {
            throw new InvalidOperationException("Failed to allocate the output video stream.");
        }

        var ret = ffmpeg.avcodec_parameters_copy(outVid->codecpar, inVid->codecpar);
        if (ret < 0)
        {
            throw Error("avcodec_parameters_copy(video)", ret);
        }

        // Clearing the tag lets the MP4 muxer pick its own instead of carrying over one from the
        // source that MP4 may reject.
        outVid->codecpar->codec_tag = 0;
        // Only a starting value; the muxer may change it during avformat_write_header, so packets
        // are rescaled to the output stream's value at write time.
        outVid->time_base = inVid->time_base;
        _outVideoIndex = outVid->index;
    }

    private unsafe void SetupAudioStream(RecordingOptions options)
    {
        _hasAudio = false;
        // Leaving _hasAudio false makes PumpLoop drop every audio packet.
        if (options.AudioMode == RecordingAudioMode.None || _inAudioIndex < 0)
        {
            return;
        }

        AVStream* inAud = _inCtx->streams[_inAudioIndex];
        AVCodecID codec = inAud->codecpar->codec_id;

        if (codec == AVCodecID.AV_CODEC_ID_AAC)
        {
            AVStream* outAud = ffmpeg.avformat_new_stream(_outCtx, null);
            if (outAud == null)
            {
                throw new InvalidOperationException("Failed to allocate the output audio stream.");
            }

            var ret = ffmpeg.avcodec_parameters_copy(outAud->codecpar, inAud->codecpar);
            if (ret < 0)
            {
                throw Error("avcodec_parameters_copy(audio)", ret);
            }

            outAud->codecpar->codec_tag = 0;
            outAud->time_base = inAud->time_base;
            _outAudioIndex = outAud->index;
            _audioCopy = true;
            _hasAudio = true;
        }
        else
        {
            SetupAudioTranscode(inAud);
        }
    }

    private unsafe void WriteHeader()
    {
        AVDictionary* hdrOpts = null;
        // An empty moov up front and a fragment at each keyframe keep the file readable while it
        // grows and after an abrupt end.
        ffmpeg.av_dict_set(&hdrOpts, "movflags", "frag_keyframe+empty_moov+default_base_moof", 0);
        var ret = ffmpeg.avformat_write_header(_outCtx, &hdrOpts);
        ffmpeg.av_dict_free(&hdrOpts);

        if (ret < 0)
        {
            throw Error("avformat_write_header", ret);
        }
    }

    /// <summary>
    /// End of stream, a network error and a timeout all end the loop without an exception;
    /// cancellation is seen only between reads.
    /// </summary>
    private unsafe void PumpLoop(CancellationToken token)
    {
        var pkt = ffmpeg.av_packet_alloc();
        if (pkt == null)
        {
            throw new InvalidOperationException("Failed to allocate a packet.");
        }

        try
        {
            while (!token.IsCancellationRequested)
            {
                var ret = ffmpeg.av_read_frame(_inCtx, pkt);
                if (ret < 0)
                {
                    break;
                }

                try
                {
                    if (pkt->stream_index == _inVideoIndex)
                    {
                        // The finally still runs on continue, so the packet is unreferenced.
                        WriteCopyPacket(pkt, _inVideoIndex, _outVideoIndex);
                        continue;
                    }

                    if (_hasAudio && pkt->stream_index == _inAudioIndex)
                    {
                        if (_audioCopy)
                        {
                            WriteCopyPacket(pkt, _inAudioIndex, _outAudioIndex);
                        }
                        else
                        {
                            TranscodeAudioPacket(pkt);
                        }
                    }
                }
                finally
                {
                    ffmpeg.av_packet_unref(pkt);
                }
            }

            // On exit, leftover FIFO samples go out as a short final frame, then a null frame
            // drains packets the encoder still holds.
            if (_hasAudio && !_audioCopy)
            {
                DrainFifoToEncoder(flush: true);
                EncodeAndWriteAudioFrame(null);
            }
        }
        finally
        {
            ffmpeg.av_packet_free(&pkt);
        }
    }

    /// <summary>
    /// Rescales timestamps, e.g. pts 90000 in 1/90000 becomes 1000 in 1/1000, and clears pos
    /// because the byte offset refers to the input. A packet whose dts is not above the last one
    /// written to its stream is dropped, since the MP4 muxer would refuse it and end the
    /// recording; RTP AAC with several frames in one packet gives two frames the same dts.
    /// </summary>
    private unsafe void WriteCopyPacket(AVPacket* pkt, int inIndex, int outIndex)
    {
        AVStream* inStream = _inCtx->streams[inIndex];
        AVStream* outStream = _outCtx->streams[outIndex];

        pkt->stream_index = outIndex;
        ffmpeg.av_packet_rescale_ts(pkt, inStream->time_base, outStream->time_base);
        pkt->pos = -1;

        if (pkt->dts != ffmpeg.AV_NOPTS_VALUE)
        {
            if (_lastCopyDts.TryGetValue(outIndex, out long lastDts) && pkt->dts <= lastDts)
            {
                return;
            }

            _lastCopyDts[outIndex] = pkt->dts;
        }

        var ret = ffmpeg.av_interleaved_write_frame(_outCtx, pkt);
        if (ret < 0)
        {
            throw Error("av_interleaved_write_frame(copy)", ret);
        }
    }

    private unsafe void TranscodeAudioPacket(AVPacket* pkt)
    {
        var ret = ffmpeg.avcodec_send_packet(_audioDec, pkt);
        if (ret < 0)
        {
            throw Error("avcodec_send_packet(audio)", ret);
        }

        var decoded = ffmpeg.av_frame_alloc();
        try
        {
            while (true)
            {
                ret = ffmpeg.avcodec_receive_frame(_audioDec, decoded);
                // EAGAIN means the decoder needs the next packet before it yields more frames.
                if (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                {
                    break;
                }

                if (ret == ffmpeg.AVERROR_EOF)
                {
                    return;
                }

                if (ret < 0)
                {
                    throw Error("avcodec_receive_frame(audio)", ret);
                }

                // Full encoder frames are emitted right after each decoded frame, so less than one
                // frame's worth stays queued between packets.
                AddFrameToFifo(decoded);
                ffmpeg.av_frame_unref(decoded);
                DrainFifoToEncoder(flush: false);
            }
        }
        finally
        {
            ffmpeg.av_frame_free(&decoded);
        }
    }

    private unsafe void AddFrameToFifo(AVFrame* frame)
    {
        var outRate = _audioEnc->sample_rate;
        var delay = ffmpeg.swr_get_delay(_swr, _audioDec->sample_rate);
        // Sized for the resampler's buffered delay plus this frame, rounded up: with no delay, 160
        // samples at 8000 Hz into a 48000 Hz encoder gives 160*48000/8000 = 960.
        var maxOut = (int)ffmpeg.av_rescale_rnd(delay + frame->nb_samples, outRate, _audioDec->sample_rate, AVRounding.AV_ROUND_UP);
        if (maxOut <= 0)
        {
            return;
        }

        byte** converted = null;
        var ret = ffmpeg.av_samples_alloc_array_and_samples(
            &converted,
            null,
            _audioEnc->ch_layout.nb_channels,
            maxOut,
            _audioEnc->sample_fmt,
            0);
        if (ret < 0)
        {
            throw Error("av_samples_alloc_array_and_samples", ret);
        }

        try
        {
            var written = ffmpeg.swr_convert(_swr, converted, maxOut, frame->extended_data, frame->nb_samples);
            if (written < 0)
            {
                throw Error("swr_convert", written);
            }

            // Zero means the resampler kept the input; it comes out with a later call.
            if (written == 0)
            {
                return;
            }

            // Grows the FIFO first so the write cannot fall short for lack of space.
            var grown = ffmpeg.av_audio_fifo_realloc(_fifo, ffmpeg.av_audio_fifo_size(_fifo) + written);
            if (grown < 0)
            {
                throw Error("av_audio_fifo_realloc", grown);
            }

            if (ffmpeg.av_audio_fifo_write(_fifo, (void**)converted, written) < written)
            {
                throw new InvalidOperationException("Failed to write all converted samples to the audio FIFO.");
            }
        }
        finally
        {
            if (converted != null)
            {
                // Frees the sample buffer, then the pointer array, and nulls converted.
                ffmpeg.av_freep(converted);
                ffmpeg.av_freep(&converted);
            }
        }
    }

    /// <summary>
    /// With frame size 1024 and 2500 samples queued, two full frames are encoded and 452 samples
    /// wait; when flushing, those 452 go out as one short last frame.
    /// </summary>
    private unsafe void DrainFifoToEncoder(bool flush)
    {
        // Encoders that take any frame size report 0 and get the fallback size.
        var frameSize = _audioEnc->frame_size > 0 ? _audioEnc->frame_size : 1024;

        while (true)
        {
            var available = ffmpeg.av_audio_fifo_size(_fifo);
            if (available >= frameSize)
            {
                EncodeFifoFrame(frameSize);
                continue;
            }

            if (flush && available > 0)
            {
                EncodeFifoFrame(available);
                continue;
            }

            break;
        }
    }

    private unsafe void EncodeAndWriteAudioFrame(AVFrame* frame)
    {
        var ret = ffmpeg.avcodec_send_frame(_audioEnc, frame);
        // A null frame starts draining; EOF from send is tolerated so a repeated flush does not
        // throw.
        if (ret < 0 && ret != ffmpeg.AVERROR_EOF)
        {
            throw Error("avcodec_send_frame(audio)", ret);
        }

        AVPacket* outPkt = ffmpeg.av_packet_alloc();
        if (outPkt == null)
        {
            throw new InvalidOperationException("Failed to allocate an audio packet.");
        }

        try
        {
            while (true)
            {
                ret = ffmpeg.avcodec_receive_packet(_audioEnc, outPkt);
                if (ret == ffmpeg.AVERROR(ffmpeg.EAGAIN))
                {
                    break;
                }

                if (ret == ffmpeg.AVERROR_EOF)
                {
                    return;
                }

                if (ret < 0)
                {
                    throw Error("avcodec_receive_packet(audio)", ret);
                }

                var outStream = _outCtx->streams[_outAudioIndex];
                outPkt->stream_index = _outAudioIndex;
                // Encoder timestamps are in the encoder's time base and must be moved to the
                // stream's before muxing.
                ffmpeg.av_packet_rescale_ts(outPkt, _audioEnc->time_base, outStream->time_base);
                outPkt->pos = -1;

                ret = ffmpeg.av_interleaved_write_frame(_outCtx, outPkt);
                ffmpeg.av_packet_unref(outPkt);

                if (ret < 0)
                {
                    throw Error("av_interleaved_write_frame(audio)", ret);
                }
            }
        }
        finally
        {
            ffmpeg.av_packet_free(&outPkt);
        }
    }

    private unsafe void FinalizeOutput()
    {
        // Writes the trailer at most once and only after a header; clearing the flag makes
        // repeated calls harmless.
        if (_outCtx != null && _headerWritten)
        {
            ffmpeg.av_write_trailer(_outCtx);
            _headerWritten = false;
        }
    }

    private void RaiseStopped(Exception? error)
    {
        Stopped?.Invoke(this, new RecordingStoppedEventArgs(_outputPath!, error));
    }

    private static InvalidOperationException Error(string what, int code)
        => new($"{what} failed: {DescribeError(code)} ({code}).");

    private static unsafe string DescribeError(int code)
    {
        byte* buf = stackalloc byte[1024];
        // A negative result means av_strerror has no text for the code; otherwise the buffer holds
        // a null-terminated message.
        if (ffmpeg.av_strerror(code, buf, 1024) < 0)
        {
            return "unknown error";
        }

        return Marshal.PtrToStringAnsi((nint)buf) ?? "unknown error";
    }
}
