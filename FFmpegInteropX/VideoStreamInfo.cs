/*
 * Wraps a native description of one video stream. Fields common to all stream kinds (name,
 * language, codec, bitrate, disposition, default flag, index) are read through IStreamInfo. The
 * video-specific ones (size, aspect ratio, bit depth, frame rate, HDR and decoder state) are read
 * through IVideoStreamInfo, held in _inner. The IStreamInfo reference is queried from the native
 * object on first use and cached. Instances are built through an activation factory cached per COM
 * context, and identity, hashing and native interface queries all rest on the wrapped native
 * pointer.
 */
namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeTypeAttribute("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperTypeAttribute(typeof(global::ABI.FFmpegInteropX.VideoStreamInfo))]
    [global::ABI.FFmpegInteropX.VideoStreamInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IVideoStreamInfo))]
    public sealed partial class VideoStreamInfo : global::FFmpegInteropX.IStreamInfo,
        global::System.Runtime.InteropServices.ICustomQueryInterface,
        global::WinRT.IWinRTObject,
        global::System.Runtime.InteropServices.IDynamicInterfaceCastable {
        /// <summary>
        /// Pointer identity of the wrapped native stream; the equality operators and GetHashCode
        /// both depend on it.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;

        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IVideoStreamInfo => _inner;

        private global::WinRT.IObjectReference Make___objRef_global__FFmpegInteropX_IStreamInfo()
        {
            // Only the first thread to finish the query publishes its reference; later or racing
            // callers read back that stored one, so all IStreamInfo calls share a single
            // reference.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__FFmpegInteropX_IStreamInfo, ((global::WinRT.IWinRTObject)this).NativeObject.As(global::ABI.FFmpegInteropX.IStreamInfoMethods.IID), null);
            return ___objRef_global__FFmpegInteropX_IStreamInfo;
        }

        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IStreamInfo => ___objRef_global__FFmpegInteropX_IStreamInfo ?? Make___objRef_global__FFmpegInteropX_IStreamInfo();

        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IVideoStreamInfoFactory
        {
            get
            {
                var __v = ___objRef_global__FFmpegInteropX_IVideoStreamInfoFactory;
                // A factory cached from a different COM context is not reused; a new one is
                // fetched and replaces it in the static field.
                if (__v != null && __v.IsInCurrentContext)
                {
                    return __v;
                }
                return ___objRef_global__FFmpegInteropX_IVideoStreamInfoFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.VideoStreamInfo", global::ABI.FFmpegInteropX.IVideoStreamInfoFactoryMethods.IID);
            }
        }

        /// <summary>
        /// All fourteen values reach the native factory in one call, so the native object holds
        /// them from creation; none of the properties below has a setter.
        /// </summary>
        public VideoStreamInfo(string name, string language, string codecName, global::FFmpegInteropX.StreamDisposition disposition, long bitrate, bool isDefault, int pixelWidth, int pixelHeight, double displayAspectRatio, int bitsPerSample, double framesPerSecond, global::FFmpegInteropX.HardwareDecoderStatus hwAccel, global::FFmpegInteropX.DecoderEngine decoderEngine, int streamIndex)
        {
            nint __instance = _IVideoStreamInfoFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_IVideoStreamInfoFactory, name, language, codecName, disposition, bitrate, isDefault, pixelWidth, pixelHeight, displayAspectRatio, bitsPerSample, framesPerSecond, hwAccel, decoderEngine, streamIndex);
            try
            {
                // Takes a separate reference for IVideoStreamInfo before the finally block drops
                // the factory's reference, so the object survives while the count stays balanced
                // even if wrapping fails.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
            }

            // Must come after _inner is assigned, since ThisPtr reads it to obtain the pointer
            // being registered for this instance.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }

        public static global::FFmpegInteropX.VideoStreamInfo FromAbi(nint thisPtr)
        {
            // A zero pointer produces null rather than a wrapper around nothing.
            if (thisPtr == global::System.IntPtr.Zero)
            {
                return null;
            }
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.VideoStreamInfo>.FromAbi(thisPtr);
        }

        /// <summary>
        /// Used for an existing native reference: it only queries for IVideoStreamInfo and skips
        /// both the factory and the registration steps.
        /// </summary>
        internal VideoStreamInfo(global::WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.IID);
        }

        /// <summary>
        /// Comparison is by native pointer, so two separately obtained wrappers for the same native
        /// stream are equal and hash alike; a null operand is treated as pointer zero.
        /// </summary>
        public static bool operator ==(global::FFmpegInteropX.VideoStreamInfo x, global::FFmpegInteropX.VideoStreamInfo y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(global::FFmpegInteropX.VideoStreamInfo x, global::FFmpegInteropX.VideoStreamInfo y) => !(x == y);
        public bool Equals(global::FFmpegInteropX.VideoStreamInfo other) => this == other;
        public override bool Equals(object obj) => obj is VideoStreamInfo o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Lazily created and published with CompareExchange, so racing first callers all
            // receive the same dictionary.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();

        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Same lazy publish pattern: a dictionary built by a losing thread is discarded and
            // the stored one is returned.
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Properties alternate between two interfaces: shared stream fields use IStreamInfo, which
        /// forces the lazy query on first access, while video-only fields use _inner directly.
        /// </summary>
        public unsafe long Bitrate => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Bitrate(_objRef_global__FFmpegInteropX_IStreamInfo);
        public unsafe int BitsPerSample => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_BitsPerSample(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe string CodecName => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_CodecName(_objRef_global__FFmpegInteropX_IStreamInfo);
        public unsafe global::FFmpegInteropX.DecoderEngine DecoderEngine => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_DecoderEngine(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe double DisplayAspectRatio => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_DisplayAspectRatio(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe global::FFmpegInteropX.StreamDisposition Disposition => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Disposition(_objRef_global__FFmpegInteropX_IStreamInfo);
        public unsafe double FramesPerSecond => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_FramesPerSecond(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        /// <summary>
        /// Read separately from FramesPerSecond; the constructor takes no override value, so this
        /// comes solely from the native object.
        /// </summary>
        public unsafe double FramesPerSecondOverride => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_FramesPerSecondOverride(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe global::FFmpegInteropX.HardwareDecoderStatus HardwareDecoderStatus => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_HardwareDecoderStatus(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe bool HasHdrMetadata => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_HasHdrMetadata(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        /// <summary>
        /// IsActive, IsHdrActive and HasHdrMetadata are not constructor inputs, so their values are
        /// supplied entirely by the native side and are read fresh on each access.
        /// </summary>
        public unsafe bool IsActive => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_IsActive(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe bool IsDefault => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_IsDefault(_objRef_global__FFmpegInteropX_IStreamInfo);
        public unsafe bool IsHdrActive => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_IsHdrActive(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe string Language => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Language(_objRef_global__FFmpegInteropX_IStreamInfo);
        public unsafe string Name => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Name(_objRef_global__FFmpegInteropX_IStreamInfo);
        /// <summary>
        /// Sizes here are signed ints, while VideoFrame reports unsigned ones, so matching a stream
        /// to its frames needs a conversion.
        /// </summary>
        public unsafe int PixelHeight => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_PixelHeight(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe int PixelWidth => global::ABI.FFmpegInteropX.IVideoStreamInfoMethods.get_PixelWidth(_objRef_global__FFmpegInteropX_IVideoStreamInfo);
        public unsafe int StreamIndex => global::ABI.FFmpegInteropX.IStreamInfoMethods.get_StreamIndex(_objRef_global__FFmpegInteropX_IStreamInfo);

        private bool IsOverridableInterface(global::System.Guid iid)
        {
            // Always false, so no interface is exempted from forwarding apart from IInspectable.
            return false;
        }

        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable falls through to default runtime handling; any other IID is forwarded
            // to the native object, and success returns its pointer as handled.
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
