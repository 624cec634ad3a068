namespace Elravik.FFMpegDecoder.Services;

/// <summary>
/// How a recording treats the source's audio.
/// </summary>
public enum RecordingAudioMode
{
    /// <summary>The audio is left out.</summary>
    None,

    /// <summary>AAC audio is copied; any other audio is transcoded to AAC.</summary>
    Aac,
}
