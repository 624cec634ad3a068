/*
 * Runs LibAvRtspRecorder against the local RTSP test source and checks the MP4 it writes by
 * opening that file with libavformat. RecordAsync starts the source, records for about two
 * seconds, stops, and returns each stream's codec together with the Stopped event's arguments.
 * Every wait is bounded, so a hang fails the test rather than blocking the run. The failure cases
 * point the recorder at a port that either has nothing bound or accepts connections and never
 * answers.
 */
using System.Net;
using System.Net.Sockets;
using Elravik.FFMpegDecoder.Services;
using FFmpeg.AutoGen;

namespace Elravik.Tests.FFMpegDecoder;

public sealed class LibAvRtspRecorderTests : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("elravik-recorder-").FullName;

    public void Dispose() => Directory.Delete(folder, true);

    /// <summary>
    /// Records the test stream for a moment and returns the codecs of the file's streams, with how
    /// the recording ended.
    /// </summary>
    private async Task<(List<AVCodecID> Codecs, RecordingStoppedEventArgs? Stopped)> RecordAsync(RecordingAudioMode audioMode, string sourceAudio = "pcm_mulaw")
    {
        await using var source = await RtspTestSource.StartAsync(sourceAudio);
        string output = Path.Combine(folder, "recording.mp4");
        await using var recorder = new LibAvRtspRecorder();
        var stopped = new TaskCompletionSource<RecordingStoppedEventArgs>();
        // TrySetResult keeps a second Stopped from throwing; only the first one is returned.
        recorder.Stopped += (_, e) => stopped.TrySetResult(e);

        await recorder.StartAsync(new RecordingOptions { Source = source.Url, OutputPath = output, AudioMode = audioMode })
            .WaitAsync(TimeSpan.FromSeconds(20));
        Assert.True(recorder.IsRecording);
        await Task.Delay(2000);
        await recorder.StopAsync().WaitAsync(TimeSpan.FromSeconds(20));

        Assert.False(recorder.IsRecording);
        return (StreamCodecs(output), await stopped.Task.WaitAsync(TimeSpan.FromSeconds(5)));
    }

    private static unsafe List<AVCodecID> StreamCodecs(string path)
    {
        AVFormatContext* ctx = null;
        Assert.True(ffmpeg.avformat_open_input(&ctx, path, null, null) >= 0);
        try
        {
            Assert.True(ffmpeg.avformat_find_stream_info(ctx, null) >= 0);
            // A positive duration shows that media packets were written, not only a header.
            Assert.True(ctx->duration > 0);
            var codecs = new List<AVCodecID>();
            // Codecs are collected in stream order, so the assertions also check that video comes
            // first.
            for (int i = 0; i < ctx->nb_streams; i++)
                codecs.Add(ctx->streams[i]->codecpar->codec_id);
            return codecs;
        }
        finally
        {
            ffmpeg.avformat_close_input(&ctx);
        }
    }

    /// <summary>
    /// G.711 audio goes through the transcode path, AAC through the copy path.
    /// </summary>
    [Theory]
    [InlineData("pcm_mulaw")]
    [InlineData("aac")]
    public async Task Records_VideoCopied_AndAudioAsAac_ThenRaisesStopped(string sourceAudio)
    {
        var (codecs, stopped) = await RecordAsync(RecordingAudioMode.Aac, sourceAudio);

        // The source video is MPEG-4 and is expected unchanged; only the audio becomes AAC.
        Assert.Equal([AVCodecID.AV_CODEC_ID_MPEG4, AVCodecID.AV_CODEC_ID_AAC], codecs);
        Assert.NotNull(stopped);
        Assert.Null(stopped.Error);
        Assert.EndsWith("recording.mp4", stopped.OutputPath);
    }

    [Fact]
    public async Task AudioModeNone_LeavesTheAudioOut()
    {
        var (codecs, _) = await RecordAsync(RecordingAudioMode.None);

        Assert.Equal([AVCodecID.AV_CODEC_ID_MPEG4], codecs);
    }

    /// <summary>
    /// A closed port refuses at once; a listener that accepts and never answers ends in the
    /// demuxer's socket timeout.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task StartAsync_FailsForAnAddressNothingAnswers(bool listening)
    {
        await using var recorder = new LibAvRtspRecorder();
        int port = TestNetwork.FreePort();
        // Created on the free port in both cases but started only when listening, so without it
        // connections are refused.
        using var silent = new TcpListener(IPAddress.Loopback, port);
        if (listening)
            silent.Start();
        var options = new RecordingOptions
        {
            Source = new Uri($"rtsp://127.0.0.1:{port}/live"),
            OutputPath = Path.Combine(folder, "none.mp4"),
        };

        // The 15-second bound makes a slower failure surface as a TimeoutException from WaitAsync,
        // which fails the assertion.
        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => recorder.StartAsync(options).WaitAsync(TimeSpan.FromSeconds(15)));

        // The message has to name the libav call that could not open the source.
        Assert.Contains("avformat_open_input", error.Message);
        Assert.False(recorder.IsRecording);
    }
}
