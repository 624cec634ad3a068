/*
 * Wraps a native media source so managed code can open media, inspect and tune its streams, and
 * turn it into platform playback objects. The static CreateFrom* methods get an activation factory
 * that is cached per COM context and return an async operation that yields an instance. Instance
 * methods and properties all forward through _inner, a reference already narrowed to the
 * media-source interface. Disposal instead uses a second reference to the native disposal
 * interface, which is queried lazily the first time it is needed. Equality, hashing and the
 * IWinRTObject caches follow the same pointer-based, lazily created pattern as the other wrappers.
 */
namespace FFmpegInteropX
{
    #pragma warning disable CA1416

    [WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.FFmpegInteropX.FFmpegMediaSource))]
    [ABI.FFmpegInteropX.FFmpegMediaSourceRcwFactory]
    [WinRT.ProjectedRuntimeClass(typeof(IFFmpegMediaSource))]
    public sealed partial class FFmpegMediaSource : System.IDisposable, System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject, System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Identity is the native interface pointer; equality and hashing below both rely on it.
        /// </summary>
        private nint ThisPtr => _inner?.ThisPtr ?? ((WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        /// <summary>
        /// Every call except Dispose goes through this reference, which the constructor set by
        /// querying for the media-source interface.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__FFmpegInteropX_IFFmpegMediaSource => _inner;
        private WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Queries the native object for the disposal interface and stores the result only if
            // the field is still null. Threads that race all return the stored winner, and any
            // reference created by a losing thread is dropped.
            System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((WinRT.IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable!;
        }
        /// <summary>
        /// Dispose is the only user of this reference, so a source that is never disposed never
        /// makes this query.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Fetches the class's activation factory and casts it to I, which reaches static
        /// interfaces that have no wrapper method here. The factory is fetched again on every call
        /// and is not kept in the statics cache.
        /// </summary>
        public static I As<I>() => WinRT.ActivationFactory.Get("FFmpegInteropX.FFmpegMediaSource").AsInterface<I>();
        /// <summary>
        /// Reused only while the cached reference belongs to the caller's current COM context;
        /// otherwise the factory is fetched again and overwritten. All CreateFrom* overloads share
        /// this reference.
        /// </summary>
        private static WinRT.IObjectReference _objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics => 
            (___objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics is WinRT.IObjectReference objRef && objRef.IsInCurrentContext) ? objRef :
            (___objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics = WinRT.ActivationFactory.Get("FFmpegInteropX.FFmpegMediaSource", ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.IID));
        /// <summary>
        /// Each CreateFrom* overload forwards its arguments unchanged to the matching native
        /// overload. No argument is checked here, so a null stream, uri, fileName or config reaches
        /// the native side as it is. The result is an async operation whose value is the new
        /// wrapper.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromStreamAsync(Windows.Storage.Streams.IRandomAccessStream stream, global::FFmpegInteropX.MediaSourceConfig config, ulong windowId)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromStreamAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, stream, config, windowId);
        }
        /// <summary>
        /// windowId is passed through as a raw ulong with no conversion.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromUriAsync(string uri, global::FFmpegInteropX.MediaSourceConfig config, ulong windowId)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromUriAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, uri, config, windowId);
        }
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromFileAsync(string fileName, global::FFmpegInteropX.MediaSourceConfig config, ulong windowId)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromFileAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, fileName, config, windowId);
        }
        /// <summary>
        /// Dropping config or windowId selects a different native overload; no managed default
        /// value is filled in.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromStreamAsync(Windows.Storage.Streams.IRandomAccessStream stream, global::FFmpegInteropX.MediaSourceConfig config)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromStreamAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, stream, config);
        }
        /// <summary>
        /// The stream-only form gives the native side nothing but the stream.
        /// </summary>
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromStreamAsync(Windows.Storage.Streams.IRandomAccessStream stream)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromStreamAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, stream);
        }
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromUriAsync(string uri, global::FFmpegInteropX.MediaSourceConfig config)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromUriAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, uri, config);
        }
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromUriAsync(string uri)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromUriAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, uri);
        }
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromFileAsync(string fileName, global::FFmpegInteropX.MediaSourceConfig config)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromFileAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, fileName, config);
        }
        public static Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource> CreateFromFileAsync(string fileName)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceStaticsMethods.CreateFromFileAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSourceStatics, fileName);
        }

        /// <summary>
        /// A zero pointer gives null; any other pointer is handed to the interop marshaler to get a
        /// managed instance.
        /// </summary>
        public static FFmpegMediaSource FromAbi(nint thisPtr) => thisPtr == default ? null : WinRT.MarshalInspectable<FFmpegMediaSource>.FromAbi(thisPtr);

        internal FFmpegMediaSource(WinRT.IObjectReference objRef)
        {
            // This is the only constructor in this part of the class, so instances here come from
            // the CreateFrom* results or from FromAbi, never from a public new. As narrows objRef
            // to the media-source interface.
            _inner = objRef.As(ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.IID);
        }
        /// <summary>
        /// Two wrappers compare equal when they hold the same native pointer. A null side counts as
        /// zero, so two nulls are equal and null never equals an instance.
        /// </summary>
        public static bool operator ==(FFmpegMediaSource x, FFmpegMediaSource y) => (x?.ThisPtr ?? System.IntPtr.Zero) == (y?.ThisPtr ?? System.IntPtr.Zero);
        public static bool operator !=(FFmpegMediaSource x, FFmpegMediaSource y) => !(x == y);
        public bool Equals(FFmpegMediaSource other) => this == other;
        public override bool Equals(object obj) => obj is FFmpegMediaSource other && this == other;
        /// <summary>
        /// Matches ==, so equal sources hash alike and work together as dictionary keys.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
        private System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Lazy creation with CompareExchange: only the first dictionary stored wins, and every
            // caller gets that same one.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same one-time lazy creation as above, for a separate per-type data store.
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// The delay goes to the native object unchanged; a negative or zero TimeSpan is not
        /// rejected here.
        /// </summary>
        public void SetSubtitleDelay(System.TimeSpan delay)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.SetSubtitleDelay(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, delay);
        }
        /// <summary>
        /// The filter string is passed as it is, with no parsing or validation in managed code.
        /// This form names no stream, so the native object decides which audio stream it applies
        /// to.
        /// </summary>
        public void SetFFmpegAudioFilters(string audioFilters)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.SetFFmpegAudioFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, audioFilters);
        }
        /// <summary>
        /// This form applies the filters to the given audio stream, which should come from
        /// AudioStreams of this same source.
        /// </summary>
        public void SetFFmpegAudioFilters(string audioFilters, global::FFmpegInteropX.AudioStreamInfo audioStream)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.SetFFmpegAudioFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, audioFilters, audioStream);
        }
        /// <summary>
        /// The video counterpart of the audio filter setters; the one-argument form names no
        /// stream.
        /// </summary>
        public void SetFFmpegVideoFilters(string videoFilters)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.SetFFmpegVideoFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, videoFilters);
        }
        public void SetFFmpegVideoFilters(string videoFilters, global::FFmpegInteropX.VideoStreamInfo videoStream)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.SetFFmpegVideoFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, videoFilters, videoStream);
        }
        /// <summary>
        /// Without a stream argument, the native side decides which filters are cleared; the
        /// overloads below name a stream.
        /// </summary>
        public void ClearFFmpegAudioFilters()
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.ClearFFmpegAudioFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        }
        public void ClearFFmpegAudioFilters(global::FFmpegInteropX.AudioStreamInfo audioStream)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.ClearFFmpegAudioFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, audioStream);
        }
        public void ClearFFmpegVideoFilters()
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.ClearFFmpegVideoFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        }
        /// <summary>
        /// Clears the filters only for the given video stream.
        /// </summary>
        public void ClearFFmpegVideoFilters(global::FFmpegInteropX.VideoStreamInfo videoStream)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.ClearFFmpegVideoFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, videoStream);
        }
        /// <summary>
        /// Only per-stream getters exist, so reading filters always needs a stream from
        /// AudioStreams or VideoStreams.
        /// </summary>
        public string GetFFmpegAudioFilters(global::FFmpegInteropX.AudioStreamInfo audioStream)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.GetFFmpegAudioFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, audioStream);
        }
        public string GetFFmpegVideoFilters(global::FFmpegInteropX.VideoStreamInfo videoStream)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.GetFFmpegVideoFilters(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, videoStream);
        }
        /// <summary>
        /// Each call asks the native object again; nothing is cached between calls. HasThumbnail is
        /// a separate native read.
        /// </summary>
        public global::FFmpegInteropX.MediaThumbnailData ExtractThumbnail() =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.ExtractThumbnail(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// Returns the platform MediaStreamSource from the native object, for use with platform
        /// playback APIs directly.
        /// </summary>
        public Windows.Media.Core.MediaStreamSource GetMediaStreamSource() =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.GetMediaStreamSource(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// This overload gives no start time or limit; the overloads below pass startTime and
        /// durationLimit unchanged as TimeSpan values.
        /// </summary>
        public Windows.Media.Playback.MediaPlaybackItem CreateMediaPlaybackItem() =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.CreateMediaPlaybackItem(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// startTime goes to the native object as is; no range check is made here.
        /// </summary>
        public Windows.Media.Playback.MediaPlaybackItem CreateMediaPlaybackItem(System.TimeSpan startTime) =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.CreateMediaPlaybackItem(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, startTime);
        public Windows.Media.Playback.MediaPlaybackItem CreateMediaPlaybackItem(System.TimeSpan startTime, System.TimeSpan durationLimit) =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.CreateMediaPlaybackItem(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, startTime, durationLimit);
        /// <summary>
        /// Gives the native object a MediaPlayer and returns its async action. Completion and
        /// errors are reported through the returned action, not by this method.
        /// </summary>
        public Windows.Foundation.IAsyncAction OpenWithMediaPlayerAsync(Windows.Media.Playback.MediaPlayer mediaPlayer) =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.OpenWithMediaPlayerAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, mediaPlayer);
        /// <summary>
        /// The result is a list of SubtitleStreamInfo, because one external file may yield more
        /// than one subtitle stream. The stream name is passed only in this overload.
        /// </summary>
        public Windows.Foundation.IAsyncOperation<System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.SubtitleStreamInfo>> AddExternalSubtitleAsync(Windows.Storage.Streams.IRandomAccessStream stream, string streamName) =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.AddExternalSubtitleAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, stream, streamName);
        public Windows.Foundation.IAsyncOperation<System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.SubtitleStreamInfo>> AddExternalSubtitleAsync(Windows.Storage.Streams.IRandomAccessStream stream) =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.AddExternalSubtitleAsync(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, stream);
        /// <summary>
        /// Forwards straight to the native object; no managed state records that buffering has
        /// started.
        /// </summary>
        public void StartBuffering()
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.StartBuffering(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        }
        /// <summary>
        /// Accepts IStreamInfo, so one method covers audio, video and subtitle streams alike.
        /// GetStreamDelay reads the value back through the same native object.
        /// </summary>
        public void SetStreamDelay(global::FFmpegInteropX.IStreamInfo stream, System.TimeSpan delay)
        {
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.SetStreamDelay(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, stream, delay);
        }
        /// <summary>
        /// The value comes from the native object on each call; it is not cached here.
        /// </summary>
        public System.TimeSpan GetStreamDelay(global::FFmpegInteropX.IStreamInfo stream)
        {
            return ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.GetStreamDelay(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, stream);
        }
        public void Dispose()
        {
            // Goes through the lazily queried disposal interface, not through _inner. No managed
            // disposed flag exists, so a second Dispose, or any member call made after Dispose, is
            // still forwarded to the native object.
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Each stream-list property crosses into the native object on every read and builds no
        /// managed cache. Reading AudioStreams inside a loop makes one native call for each step,
        /// so keep the list in a local variable.
        /// </summary>
        public System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.AudioStreamInfo> AudioStreams =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_AudioStreams(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        public System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.ChapterInfo> ChapterInfos =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_ChapterInfos(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// Returns the configuration from the native object; with the CreateFrom* overloads that
        /// take no config, that is the only way to see the settings used.
        /// </summary>
        public global::FFmpegInteropX.MediaSourceConfig Configuration =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_Configuration(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// The currently active streams are read from the native object on every access, so after a
        /// stream switch each read reflects the native state at that moment.
        /// </summary>
        public global::FFmpegInteropX.AudioStreamInfo CurrentAudioStream =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_CurrentAudioStream(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        public global::FFmpegInteropX.VideoStreamInfo CurrentVideoStream =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_CurrentVideoStream(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        public System.TimeSpan Duration =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_Duration(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        public global::FFmpegInteropX.FormatInfo FormatInfo =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_FormatInfo(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        public bool HasThumbnail =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_HasThumbnail(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// Each tag name maps to a list of strings, so a key that appears several times in the
        /// media keeps all of its values.
        /// </summary>
        public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<string>> MetadataTags =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_MetadataTags(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// Read from the native object; CreateMediaPlaybackItem above is a separate call that has
        /// its own overloads.
        /// </summary>
        public Windows.Media.Playback.MediaPlaybackItem PlaybackItem =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_PlaybackItem(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// This is the only writable property on the source. The setter passes the value, including
        /// null, to the native object without checking it.
        /// </summary>
        public Windows.Media.Playback.MediaPlaybackSession PlaybackSession
        {
            get =>
                ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_PlaybackSession(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
            set =>
                ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.set_PlaybackSession(_objRef_global__FFmpegInteropX_IFFmpegMediaSource, value);
        }
        public System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.SubtitleStreamInfo> SubtitleStreams =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_SubtitleStreams(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        public System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.VideoStreamInfo> VideoStreams =>
            ABI.FFmpegInteropX.IFFmpegMediaSourceMethods.get_VideoStreams(_objRef_global__FFmpegInteropX_IFFmpegMediaSource);
        /// <summary>
        /// Always false, so the only interface left to the runtime's default handling is
        /// IInspectable.
        /// </summary>
        private bool IsOverridableInterface(System.Guid iid) => false;

        /// <summary>
        /// Answers interface queries from native code by asking the wrapped native object, so every
        /// interface it supports, including the disposal interface, can be reached through this
        /// wrapper.
        /// </summary>
        unsafe System.Runtime.InteropServices.CustomQueryInterfaceResult System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is left to the runtime so that it supplies its own implementation.
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // A non-negative HRESULT from TryAs means success, and ppv holds the native interface
            // pointer.
            if (((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // The native object lacks the interface, so the runtime is left to answer the query.
            return System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
