/*
 * Grabs preview video frames from media opened from a stream, a file name or a URI. The static
 * Create methods go through a factory reference cached per COM context and return asynchronous
 * operations that produce a FrameGrabber; every instance member then forwards to the native object
 * through _inner. Callers set DecodePixelWidth and DecodePixelHeight, then call one of the Extract
 * methods, each of which returns its own asynchronous operation. Dispose reaches the native object
 * through a separate IDisposable interface reference that is fetched the first time it is needed.
 * Equality and hashing compare native pointers, as in the other wrappers.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#pragma warning disable 0108 // new keyword hiding
#nullable enable

namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.FrameGrabber))]
    [global::ABI.FFmpegInteropX.FrameGrabberRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IFrameGrabber))]
    public sealed partial class FrameGrabber : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Native pointer used for identity checks and hashing; it comes from _inner whenever that
        /// is set.
        /// </summary>
        private nint ThisPtr => (_inner != null) ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IFrameGrabber => _inner;
        /// <summary>
        /// Queries the native object for IDisposable once; CompareExchange keeps only the first
        /// result, so racing callers all return the same reference and the extra query results are
        /// dropped.
        /// </summary>
        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        /// <summary>
        /// Lazy, so the IDisposable query runs only when Dispose is first called and never for
        /// grabbers that are not disposed.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();
        /// <summary>
        /// Fetches the activation factory again on every call and casts it to I, unlike the cached
        /// statics reference below; this fails if the factory does not implement I.
        /// </summary>
        public static I As<I>() => global::WinRT.ActivationFactory.Get("FFmpegInteropX.FrameGrabber").AsInterface<I>();
        /// <summary>
        /// Reused only while IsInCurrentContext holds; otherwise a new factory is fetched and
        /// stored, so all three Create methods share one reference per context.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IFrameGrabberStatics => ___objRef_global__FFmpegInteropX_IFrameGrabberStatics is var o && o is not null && o.IsInCurrentContext ? o : ___objRef_global__FFmpegInteropX_IFrameGrabberStatics = global::WinRT.ActivationFactory.Get("FFmpegInteropX.FrameGrabber", ABI.FFmpegInteropX.IFrameGrabberStaticsMethods.IID);
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FrameGrabber> CreateFromStreamAsync(global::Windows.Storage.Streams.IRandomAccessStream stream)
        {
            // The stream is handed straight to the native factory; the grabber exists only once
            // the returned operation completes.
            return ABI.FFmpegInteropX.IFrameGrabberStaticsMethods.CreateFromStreamAsync(_objRef_global__FFmpegInteropX_IFrameGrabberStatics, stream);
        }
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FrameGrabber> CreateFromUriAsync(string uri)
        {
            // The string is passed through unchanged; this wrapper does no URI parsing or
            // validation.
            return ABI.FFmpegInteropX.IFrameGrabberStaticsMethods.CreateFromUriAsync(_objRef_global__FFmpegInteropX_IFrameGrabberStatics, uri);
        }
        public static global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FrameGrabber> CreateFromFileAsync(string fileName)
        {
            // As with the URI form, the name goes to the native side unchanged, so any failure to
            // open it appears when the asynchronous operation completes, not when this call
            // returns.
            return ABI.FFmpegInteropX.IFrameGrabberStaticsMethods.CreateFromFileAsync(_objRef_global__FFmpegInteropX_IFrameGrabberStatics, fileName);
        }
        public static global::FFmpegInteropX.FrameGrabber FromAbi(nint thisPtr)
        {
            // A zero pointer gives a null wrapper.
            if (thisPtr == default) return default;
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.FrameGrabber>.FromAbi(thisPtr);
        }

        internal FrameGrabber(global::WinRT.IObjectReference objRef)
        {
            // Asks objRef for the FrameGrabber interface, so any interface pointer on the same
            // native object can be wrapped.
            _inner = objRef.As(global::ABI.FFmpegInteropX.IFrameGrabberMethods.IID);
        }

        /// <summary>
        /// Pointer comparison with null mapped to zero: null == null is true, null == live is
        /// false.
        /// </summary>
        public static bool operator ==(FrameGrabber x, FrameGrabber y) => (x ?.ThisPtr ?? default) == (y ?.ThisPtr ?? default);
        public static bool operator !=(FrameGrabber x, FrameGrabber y) => !(x == y);
        public bool Equals(FrameGrabber other) => this == other;
        public override bool Equals(object obj) => obj is FrameGrabber o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // First writer wins; later callers get the dictionary that was already installed.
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

        /// <summary>
        /// Extract a video frame at a specific position using preview frame extraction optimizations with a target video frame buffer reference.
        /// </summary>
        /// <param name="position">
        /// Position to extract the video frame from.
        /// </param>
        /// <param name="exactSeek">
        /// Perform precise or fast seek.
        /// </param>
        /// <param name="maxFrameSkip">
        /// Determines how many previous frames can be skipped for speeding up preview generation.
        /// </param>
        /// <param name="targetBuffer">
        /// Video frame buffer to use -- Ideally multiple of 2048 bytes for better performance on Windows --
        /// Use a suitable multimedia helper for memory allocation.  The buffer reference can be recycled for subsequent
        /// Buffer size is checked and automatically grows or shrinks to required size.
        /// </param>
        /// <returns>
        /// Fetched video frame result.
        /// </returns>
        public global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame> ExtractVideoFrameAsync(global::System.TimeSpan position, bool exactSeek, int maxFrameSkip, global::Windows.Storage.Streams.IBuffer targetBuffer)
        {
            // Each Extract overload calls its own native method with only the arguments it has, so
            // omitted values such as exactSeek or maxFrameSkip are never filled in here and are
            // chosen by the native side.
            return ABI.FFmpegInteropX.IFrameGrabberMethods.ExtractVideoFrameAsync(_objRef_global__FFmpegInteropX_IFrameGrabber, position, exactSeek, maxFrameSkip, targetBuffer);
        }
        /// <summary>
        /// Extract next video frame at current position using preview frame extraction optimizations with a target video frame buffer reference.
        /// </summary>
        /// <param name="targetBuffer">
        /// Video frame buffer to use -- Ideally multiple of 2048 bytes for better performance on Windows --
        /// Use a suitable multimedia helper for memory allocation.  The buffer reference can be recycled for subsequent
        /// Buffer size is checked and automatically grows or shrinks to required size.
        /// </param>
        /// <returns>
        /// Fetched video frame result.
        /// </returns>
        public global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame> ExtractNextVideoFrameAsync(global::Windows.Storage.Streams.IBuffer targetBuffer)
        {
            // The position is not passed; the frame comes from wherever the native reader
            // currently stands, so results depend on earlier Extract calls on this grabber.
            return ABI.FFmpegInteropX.IFrameGrabberMethods.ExtractNextVideoFrameAsync(_objRef_global__FFmpegInteropX_IFrameGrabber, targetBuffer);
        }
        /// <summary>
        /// Extract a video frame at a specific position using precise seek and preview frame extraction optimizations.
        /// </summary>
        /// <param name="position">
        /// Position to extract the video frame from.
        /// </param>
        /// <param name="exactSeek">
        /// Perform precise or fast seek.
        /// </param>
        /// <param name="maxFrameSkip">
        /// Determines how many previous frames can be skipped for speeding up preview generation.
        /// </param>
        /// <returns>
        /// Fetched video frame result.
        /// </returns>
        public global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame> ExtractVideoFrameAsync(global::System.TimeSpan position, bool exactSeek, int maxFrameSkip)
        {
            // Same as the buffered overload but without targetBuffer, so the native side supplies
            // the frame memory.
            return ABI.FFmpegInteropX.IFrameGrabberMethods.ExtractVideoFrameAsync(_objRef_global__FFmpegInteropX_IFrameGrabber, position, exactSeek, maxFrameSkip);
        }
        /// <summary>
        /// Extract a video frame at a specific position using precise seek and preview frame extraction optimizations.
        /// </summary>
        /// <param name="position">
        /// Position to extract the video frame from.
        /// </param>
        /// <param name="exactSeek">
        /// Perform precise or fast seek.
        /// </param>
        /// <returns>
        /// Fetched video frame result.
        /// </returns>
        public global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame> ExtractVideoFrameAsync(global::System.TimeSpan position, bool exactSeek)
        {
            return ABI.FFmpegInteropX.IFrameGrabberMethods.ExtractVideoFrameAsync(_objRef_global__FFmpegInteropX_IFrameGrabber, position, exactSeek);
        }
        /// <summary>
        /// Extract a video frame at a specific position using precise seek and preview frame extraction optimizations.
        /// </summary>
        /// <param name="position">
        /// Position to extract the video frame from.
        /// </param>
        /// <returns>
        /// Fetched video frame result.
        /// </returns>
        public global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame> ExtractVideoFrameAsync(global::System.TimeSpan position)
        {
            return ABI.FFmpegInteropX.IFrameGrabberMethods.ExtractVideoFrameAsync(_objRef_global__FFmpegInteropX_IFrameGrabber, position);
        }
        /// <summary>
        /// Extract next video frame at current position using preview frame extraction optimizations.
        /// </summary>
        /// <returns>
        /// Fetched video frame result.
        /// </returns>
        public global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame> ExtractNextVideoFrameAsync()
        {
            return ABI.FFmpegInteropX.IFrameGrabberMethods.ExtractNextVideoFrameAsync(_objRef_global__FFmpegInteropX_IFrameGrabber);
        }
        public void Dispose()
        {
            // Disposes through the lazily fetched IDisposable reference, not _inner; the wrapper
            // keeps _inner afterwards, so later calls still reach the native object.
            ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::FFmpegInteropX.VideoStreamInfo CurrentVideoStream
        {
            // A new wrapper comes back across the boundary on each read; nothing is cached here.
            get => ABI.FFmpegInteropX.IFrameGrabberMethods.get_CurrentVideoStream(_objRef_global__FFmpegInteropX_IFrameGrabber);
        }
        public int DecodePixelHeight
        {
            get => ABI.FFmpegInteropX.IFrameGrabberMethods.get_DecodePixelHeight(_objRef_global__FFmpegInteropX_IFrameGrabber);
            // The value is forwarded without range checks, so zero or negative sizes reach the
            // native object as given.
            set => ABI.FFmpegInteropX.IFrameGrabberMethods.set_DecodePixelHeight(_objRef_global__FFmpegInteropX_IFrameGrabber, value);
        }
        public int DecodePixelWidth
        {
            get => ABI.FFmpegInteropX.IFrameGrabberMethods.get_DecodePixelWidth(_objRef_global__FFmpegInteropX_IFrameGrabber);
            // Set together with DecodePixelHeight before extracting; neither setter checks the
            // other or keeps the aspect ratio here.
            set => ABI.FFmpegInteropX.IFrameGrabberMethods.set_DecodePixelWidth(_objRef_global__FFmpegInteropX_IFrameGrabber, value);
        }
        public global::System.TimeSpan Duration
        {
            // Read from the native object each time, so it reflects whatever the native side last
            // reported.
            get => ABI.FFmpegInteropX.IFrameGrabberMethods.get_Duration(_objRef_global__FFmpegInteropX_IFrameGrabber);
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable and any interface IsOverridableInterface accepts (currently none) are
            // left NotHandled for the runtime's own handling.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A success HRESULT means the native object provides iid and ppv holds its pointer;
            // any failure falls through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
