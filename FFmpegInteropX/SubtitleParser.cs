/*
 * Loads an external subtitle track, from a stream or a link, through the native media component
 * and lets callers shift its timing. The static ReadSubtitleAsync overloads call a statics
 * interface that is cached per context. Each call returns an asynchronous operation whose result
 * is a parser wrapper. On an instance, the delay methods and SubtitleTrack go through _inner, and
 * Dispose goes through a disposal interface fetched on first use. Equality, hashing and interface
 * queries all use the native pointer.
 */
#pragma warning disable 0108
#nullable enable
namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.SubtitleParser))]
    [global::ABI.FFmpegInteropX.SubtitleParserRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.ISubtitleParser))]
    public sealed class SubtitleParser : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Holds the parser interface. GetStreamDelay, SetStreamDelay, SubtitleTrack and the
        /// identity members all read through it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Holds the disposal interface. It stays null until the first Dispose call fills it.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// This statics interface is shared by all callers of ReadSubtitleAsync and checked against
        /// the current context before each reuse.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__FFmpegInteropX_ISubtitleParserStatics;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_ISubtitleParser => _inner;
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject) this).NativeObject.ThisPtr : _inner.ThisPtr; private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // If two threads race on first use, CompareExchange keeps whichever query result was
            // stored first.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject) this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable { get => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable(); }
        /// <summary>
        /// Unlike the cached statics reference, this looks up the class factory on every call and
        /// then casts it to the requested interface I.
        /// </summary>
        public unsafe static I As<I>()
        {
            var objRef = WinRT.ActivationFactory.Get("FFmpegInteropX.SubtitleParser");
            return objRef.AsInterface<I>();
        }
        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_ISubtitleParserStatics
        {
            get
            {
                var objRef = ___objRef_global__FFmpegInteropX_ISubtitleParserStatics;
                // A missing reference, or one bound to another apartment context, triggers a new
                // lookup that replaces the cache.
                if (objRef is not null && objRef.IsInCurrentContext) return objRef;else return ___objRef_global__FFmpegInteropX_ISubtitleParserStatics = global::WinRT.ActivationFactory.Get("FFmpegInteropX.SubtitleParser", global::ABI.FFmpegInteropX.ISubtitleParserStaticsMethods.IID);
            }
        }
        /// <summary>
        /// This stream overload also passes a stream name, a playback-settings object and a video
        /// descriptor. The one-argument overloads pass only the source.
        /// </summary>
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.SubtitleParser> ReadSubtitleAsync(global::Windows.Storage.Streams.IRandomAccessStream stream, string streamName, global::FFmpegInteropX.MediaSourceConfig config, global::Windows.Media.Core.VideoStreamDescriptor videoDescriptor)
        {
            // Returns at once. The parser is available only when the returned operation completes.
            return global::ABI.FFmpegInteropX.ISubtitleParserStaticsMethods.ReadSubtitleAsync(_objRef_global__FFmpegInteropX_ISubtitleParserStatics, stream, streamName, config, videoDescriptor);
        }
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.SubtitleParser> ReadSubtitleAsync(global::Windows.Storage.Streams.IRandomAccessStream stream)
        {
            // Passes the stream alone, so no name, settings object or video descriptor reaches the
            // native reader.
            return global::ABI.FFmpegInteropX.ISubtitleParserStaticsMethods.ReadSubtitleAsync(_objRef_global__FFmpegInteropX_ISubtitleParserStatics, stream);
        }
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.SubtitleParser> ReadSubtitleAsync(global::System.Uri uri, string streamName, global::FFmpegInteropX.MediaSourceConfig config, global::Windows.Media.Core.VideoStreamDescriptor videoDescriptor)
        {
            // Same as the stream overload, except that the source is a link and not an open
            // stream.
            return global::ABI.FFmpegInteropX.ISubtitleParserStaticsMethods.ReadSubtitleAsync(_objRef_global__FFmpegInteropX_ISubtitleParserStatics, uri, streamName, config, videoDescriptor);
        }
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.SubtitleParser> ReadSubtitleAsync(global::System.Uri uri)
        {
            // Passes only the link.
            return global::ABI.FFmpegInteropX.ISubtitleParserStaticsMethods.ReadSubtitleAsync(_objRef_global__FFmpegInteropX_ISubtitleParserStatics, uri);
        }
        public static global::FFmpegInteropX.SubtitleParser FromAbi(nint thisPtr)
        {
            // A zero pointer gives null. Otherwise the marshaler returns a wrapper for the
            // pointer.
            if (thisPtr == default)
                return default;
            else
                return global::WinRT.MarshalInspectable<global::FFmpegInteropX.SubtitleParser>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Code outside the assembly can't call this constructor, so callers get instances from the
        /// results of ReadSubtitleAsync.
        /// </summary>
        internal SubtitleParser(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.FFmpegInteropX.ISubtitleParserMethods.IID);
        }
        /// <summary>
        /// Compares native identity, with null counting as a zero pointer. So null == null is true
        /// and null != a live parser.
        /// </summary>
        public static bool operator ==(global::FFmpegInteropX.SubtitleParser x, global::FFmpegInteropX.SubtitleParser y) => (x?.ThisPtr ?? default(global::System.IntPtr)) == (y?.ThisPtr ?? default(global::System.IntPtr));
        public static bool operator !=(global::FFmpegInteropX.SubtitleParser x, global::FFmpegInteropX.SubtitleParser y) => !(x == y);
        public bool Equals(global::FFmpegInteropX.SubtitleParser other) => this == other;
        public override bool Equals(object obj) => obj is SubtitleParser o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, which keeps hashing in step with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange makes every racing first call share the one dictionary that was
            // stored.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        public global::System.TimeSpan GetStreamDelay()
        {
            // Read from the native parser on every call; the delay isn't cached on this side.
            return global::ABI.FFmpegInteropX.ISubtitleParserMethods.GetStreamDelay(_objRef_global__FFmpegInteropX_ISubtitleParser);
        }
        public void SetStreamDelay(global::System.TimeSpan delay)
        {
            // The delay is passed on unchanged, with no range check here. A negative TimeSpan, for
            // example, reaches the native side as given.
            global::ABI.FFmpegInteropX.ISubtitleParserMethods.SetStreamDelay(_objRef_global__FFmpegInteropX_ISubtitleParser, delay);
        }
        public unsafe void Dispose()
        {
            // Calls the native object's Dispose. This wrapper's own references are left in place.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::FFmpegInteropX.SubtitleStreamInfo SubtitleTrack
        {
            // The track info is fetched from the native parser on every read.
            get => global::ABI.FFmpegInteropX.ISubtitleParserMethods.get_SubtitleTrack(_objRef_global__FFmpegInteropX_ISubtitleParser);
        }
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // Always false, so no interface ID is held back from the native query.
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // For IInspectable, NotHandled leaves the answer to the runtime's default handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other interface IDs are queried on the native parser. A non-negative HRESULT means
            // ppv holds the result.
            if (((global::WinRT.IWinRTObject) this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failed query also reports NotHandled, so the runtime falls back to its default
            // handling.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore 0108
