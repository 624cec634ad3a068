/*
 * The output half of the recorder: the MP4 output context with its streams, the audio transcode
 * chain (decoder, resampler, sample FIFO, AAC encoder) and the release of every FFmpeg object when
 * a recording ends.
 */
using FFmpeg.AutoGen;

namespace Elravik.FFMpegDecoder.Services;

public sealed partial class LibAvRtspRecorder
{
    /// <summary>
    /// Sample rate of the AAC encoder; a G.711 source at 8000 Hz is resampled to it.
    /// </summary>
    private const int AacSampleRate = 48000;

    /// <summary>
    /// Creates the MP4 output for OutputPath with the video stream and, as the options ask, the
    /// audio stream, then opens the file for writing.
    /// </summary>
    private unsafe void OpenOutput(RecordingOptions options, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();

        AVFormatContext* ctx = null;
        var ret = ffmpeg.avformat_alloc_output_context2(&ctx, null, "mp4", options.OutputPath);
        if (ret < 0 || ctx == null)
        {
            throw Error("avformat_alloc_output_context2", ret);
        }

        _outCtx = ctx;
        SetupVideoStream();
        SetupAudioStream(options);

        if ((_outCtx->oformat->flags & ffmpeg.AVFMT_NOFILE) == 0)
        {
            ret = ffmpeg.avio_open(&_outCtx->pb, options.OutputPath, ffmpeg.AVIO_FLAG_WRITE);
            if (ret < 0)
            {
                throw Error("avio_open", ret);
            }
        }
    }

    /// <summary>
    /// Sets up decoding of the source audio, resampling to the AAC encoder's format and rate, the
    /// FIFO between them, and the AAC output stream.
    /// </summary>
    private unsafe void SetupAudioTranscode(AVStream* inAud)
    {
        AVCodec* decoder = ffmpeg.avcodec_find_decoder(inAud->codecpar->codec_id);
        if (decoder == null)
        {
            throw new NotSupportedException($"No decoder for the source audio ({inAud->codecpar->codec_id}).");
        }

        _audioDec = ffmpeg.avcodec_alloc_context3(decoder);
        var ret = ffmpeg.avcodec_parameters_to_context(_audioDec, inAud->codecpar);
        if (ret < 0)
        {
            throw Error("avcodec_parameters_to_context(audio)", ret);
        }

        _audioDec->pkt_timebase = inAud->time_base;
        ret = ffmpeg.avcodec_open2(_audioDec, decoder, null);
        if (ret < 0)
        {
            throw Error("avcodec_open2(audio decoder)", ret);
        }

        // A source that names only its channel count gets the default layout for that count.
        if (_audioDec->ch_layout.order == AVChannelOrder.AV_CHANNEL_ORDER_UNSPEC)
        {
            ffmpeg.av_channel_layout_default(&_audioDec->ch_layout, Math.Max(1, _audioDec->ch_layout.nb_channels));
        }

        AVCodec* encoder = ffmpeg.avcodec_find_encoder(AVCodecID.AV_CODEC_ID_AAC);
        if (encoder == null)
        {
            throw new NotSupportedException("No AAC encoder is available.");
        }

        _audioEnc = ffmpeg.avcodec_alloc_context3(encoder);
        ffmpeg.av_channel_layout_default(&_audioEnc->ch_layout, _audioDec->ch_layout.nb_channels);
        _audioEnc->sample_rate = AacSampleRate;
        _audioEnc->sample_fmt = AVSampleFormat.AV_SAMPLE_FMT_FLTP;
        _audioEnc->bit_rate = 64000 * _audioEnc->ch_layout.nb_channels;
        _audioEnc->time_base = new AVRational { num = 1, den = AacSampleRate };
        if ((_outCtx->oformat->flags & ffmpeg.AVFMT_GLOBALHEADER) != 0)
        {
            _audioEnc->flags |= ffmpeg.AV_CODEC_FLAG_GLOBAL_HEADER;
        }

        ret = ffmpeg.avcodec_open2(_audioEnc, encoder, null);
        if (ret < 0)
        {
            throw Error("avcodec_open2(aac encoder)", ret);
        }

        SwrContext* swr = null;
        ret = ffmpeg.swr_alloc_set_opts2(&swr,
            &_audioEnc->ch_layout, _audioEnc->sample_fmt, _audioEnc->sample_rate,
            &_audioDec->ch_layout, _audioDec->sample_fmt, _audioDec->sample_rate,
            0, null);
        _swr = swr;
        if (ret < 0 || (ret = ffmpeg.swr_init(_swr)) < 0)
        {
            throw Error("swr_init", ret);
        }

        _fifo = ffmpeg.av_audio_fifo_alloc(_audioEnc->sample_fmt, _audioEnc->ch_layout.nb_channels, 1);
        if (_fifo == null)
        {
            throw new InvalidOperationException("Failed to allocate the audio FIFO.");
        }

        AVStream* outAud = ffmpeg.avformat_new_stream(_outCtx, null);
        if (outAud == null)
        {
            throw new InvalidOperationException("Failed to allocate the output audio stream.");
        }

        ret = ffmpeg.avcodec_parameters_from_context(outAud->codecpar, _audioEnc);
        if (ret < 0)
        {
            throw Error("avcodec_parameters_from_context(audio)", ret);
        }

        outAud->time_base = _audioEnc->time_base;
        _outAudioIndex = outAud->index;
        _audioNextPts = 0;
        _audioCopy = false;
        _hasAudio = true;
    }

    /// <summary>
    /// Takes frameSize samples from the FIFO into one frame stamped with the running sample count
    /// and encodes it.
    /// </summary>
    private unsafe void EncodeFifoFrame(int frameSize)
    {
        AVFrame* frame = ffmpeg.av_frame_alloc();
        if (frame == null)
        {
            throw new InvalidOperationException("Failed to allocate an audio frame.");
        }

        try
        {
            frame->nb_samples = frameSize;
            frame->format = (int)_audioEnc->sample_fmt;
            frame->sample_rate = _audioEnc->sample_rate;
            var ret = ffmpeg.av_channel_layout_copy(&frame->ch_layout, &_audioEnc->ch_layout);
            if (ret < 0 || (ret = ffmpeg.av_frame_get_buffer(frame, 0)) < 0)
            {
                throw Error("av_frame_get_buffer(audio)", ret);
            }

            if (ffmpeg.av_audio_fifo_read(_fifo, (void**)&frame->data, frameSize) < frameSize)
            {
                throw new InvalidOperationException("Failed to read samples from the audio FIFO.");
            }

            frame->pts = _audioNextPts;
            _audioNextPts += frameSize;
            EncodeAndWriteAudioFrame(frame);
        }
        finally
        {
            ffmpeg.av_frame_free(&frame);
        }
    }

    /// <summary>
    /// Frees the FIFO, resampler and codec contexts, closes the output file and context and the
    /// input, and resets the stream state for the next recording.
    /// </summary>
    private unsafe void Cleanup()
    {
        if (_fifo != null)
        {
            ffmpeg.av_audio_fifo_free(_fifo);
            _fifo = null;
        }

        SwrContext* swr = _swr;
        ffmpeg.swr_free(&swr);
        _swr = null;

        AVCodecContext* dec = _audioDec;
        ffmpeg.avcodec_free_context(&dec);
        _audioDec = null;

        AVCodecContext* enc = _audioEnc;
        ffmpeg.avcodec_free_context(&enc);
        _audioEnc = null;

        if (_outCtx != null)
        {
            if ((_outCtx->oformat->flags & ffmpeg.AVFMT_NOFILE) == 0)
            {
                ffmpeg.avio_closep(&_outCtx->pb);
            }

            ffmpeg.avformat_free_context(_outCtx);
            _outCtx = null;
        }

        AVFormatContext* inCtx = _inCtx;
        ffmpeg.avformat_close_input(&inCtx);
        _inCtx = null;

        _inVideoIndex = _inAudioIndex = _outVideoIndex = _outAudioIndex = -1;
        _lastCopyDts.Clear();
        _hasAudio = false;
        _audioCopy = false;
        _headerWritten = false;
    }
}
