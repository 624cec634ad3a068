/*
 * Wraps a native video-frame object in a .NET class. Every property and the three encode methods
 * forward to the native IVideoFrame interface held in _inner. Dispose instead goes through an
 * IDisposable reference that is queried from the native object on first use and then cached. A new
 * frame comes from an activation factory that is cached per COM context; its raw result is
 * wrapped, released and registered against this instance. Equality and hashing compare native
 * pointers rather than managed references, and ICustomQueryInterface passes native interface
 * queries, other than IInspectable, on to the wrapped object.
 */
namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeTypeAttribute("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.FFmpegInteropX.VideoFrame))]
    [global::ABI.FFmpegInteropX.VideoFrameRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IVideoFrame))]
    public sealed partial class VideoFrame : global::System.IDisposable,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable {
        /// <summary>
        /// Native pointer of the wrapped object; the equality operators and GetHashCode are built
        /// on this value.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IVideoFrame => _inner;

        private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // CompareExchange stores the queried reference only if no thread has stored one yet,
            // so concurrent first calls all end up returning the same cached reference and any
            // losing query result is dropped.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject)this).NativeObject.As(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }

        private global::WinRT.IObjectReference _objRef_global__System_IDisposable => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable();

        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IVideoFrameFactory
        {
            get
            {
                var __v = ___objRef_global__FFmpegInteropX_IVideoFrameFactory;
                // The cached factory is reused only while it belongs to the caller's current COM
                // context; from another context a fresh factory is fetched and overwrites the
                // static cache.
                if (__v != null && __v.IsInCurrentContext)
                {
                    return __v;
                }
                return ___objRef_global__FFmpegInteropX_IVideoFrameFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.VideoFrame", global::ABI.FFmpegInteropX.IVideoFrameFactoryMethods.IID);
            }
        }

        public VideoFrame(global::Windows.Storage.Streams.IBuffer pixelData, uint width, uint height, global::Windows.Media.MediaProperties.MediaRatio pixelAspectRatio, global::System.TimeSpan timestamp)
        {
            // The native factory builds the frame from the pixel buffer, size, pixel aspect ratio
            // and timestamp and hands back a raw pointer that this constructor owns one reference
            // on.
            nint __instance = _IVideoFrameFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_IVideoFrameFactory, pixelData, width, height, pixelAspectRatio, timestamp);
            try
            {
                // The wrapper takes its own reference for IVideoFrame, and the finally block
                // releases the raw pointer's reference even if wrapping throws, so the count stays
                // balanced either way.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.FFmpegInteropX.IVideoFrameMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
            }

            // This must follow the assignment of _inner because ThisPtr reads it; registering ties
            // the native pointer to this managed object.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static global::FFmpegInteropX.VideoFrame FromAbi(nint thisPtr)
        {
            // A zero pointer yields a null wrapper instead of an exception.
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.VideoFrame>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Wraps an existing native reference by querying it for IVideoFrame; unlike the public
        /// constructor it neither calls the factory nor registers the instance.
        /// </summary>
        internal VideoFrame(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.FFmpegInteropX.IVideoFrameMethods.IID);
        }

        /// <summary>
        /// Two wrappers are equal when they hold the same native pointer, even as different managed
        /// objects; a null side counts as pointer zero, so two nulls compare equal.
        /// </summary>
        public static bool operator ==(global::FFmpegInteropX.VideoFrame x, global::FFmpegInteropX.VideoFrame y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::FFmpegInteropX.VideoFrame x, global::FFmpegInteropX.VideoFrame y) => !(x == y);
        public bool Equals(global::FFmpegInteropX.VideoFrame other) => this == other;
        public override bool Equals(object obj) => obj is VideoFrame o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The dictionary is created lazily and published with CompareExchange, so concurrent
            // first callers share a single instance.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public global::Windows.Foundation.IAsyncAction EncodeAsBmpAsync(global::Windows.Storage.Streams.IRandomAccessStream stream)
        {
            // Each encoder passes the stream to the native object and returns its asynchronous
            // action without awaiting it.
            return global::ABI.FFmpegInteropX.IVideoFrameMethods.EncodeAsBmpAsync(_objRef_global__FFmpegInteropX_IVideoFrame, stream);
        }
        public global::Windows.Foundation.IAsyncAction EncodeAsJpegAsync(global::Windows.Storage.Streams.IRandomAccessStream stream)
        {
            return global::ABI.FFmpegInteropX.IVideoFrameMethods.EncodeAsJpegAsync(_objRef_global__FFmpegInteropX_IVideoFrame, stream);
        }
        public global::Windows.Foundation.IAsyncAction EncodeAsPngAsync(global::Windows.Storage.Streams.IRandomAccessStream stream)
        {
            return global::ABI.FFmpegInteropX.IVideoFrameMethods.EncodeAsPngAsync(_objRef_global__FFmpegInteropX_IVideoFrame, stream);
        }
        /// <summary>
        /// Goes through IDisposable rather than IVideoFrame, so the first call triggers the lazy
        /// interface query above.
        /// </summary>
        public unsafe void Dispose()
        {
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        /// <summary>
        /// Every property reads the native object on each access and nothing is cached here, so
        /// each read of PixelData, for example, crosses into native code again.
        /// </summary>
        public unsafe double DisplayAspectRatio => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_DisplayAspectRatio(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe uint DisplayHeight => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_DisplayHeight(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe uint DisplayWidth => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_DisplayWidth(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe global::Windows.Media.MediaProperties.MediaRatio PixelAspectRatio => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_PixelAspectRatio(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe global::Windows.Storage.Streams.IBuffer PixelData => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_PixelData(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe uint PixelHeight => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_PixelHeight(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe uint PixelWidth => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_PixelWidth(_objRef_global__FFmpegInteropX_IVideoFrame);
        public unsafe global::System.TimeSpan Timestamp => global::ABI.FFmpegInteropX.IVideoFrameMethods.get_Timestamp(_objRef_global__FFmpegInteropX_IVideoFrame);

        /// <summary>
        /// Returns false for every IID, so the first test in GetInterface reduces to the
        /// IInspectable check.
        /// </summary>
        private bool IsOverridableInterface(global::System.Guid iid)
        {
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime's default handling; any other IID is queried on
            // the native object, and a non-negative result returns that pointer as handled.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
