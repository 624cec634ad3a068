/*
 * Wraps a native video decoding settings object; each property read or write is one call through
 * _inner into native code, with nothing kept on the managed side. Instances come only from a
 * native pointer through FromAbi or from an existing object reference through the internal
 * constructor. Because state lives in the native object, a change made through one wrapper is seen
 * by every other wrapper over the same object, and equality and hashing follow that native
 * pointer.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Runtime.InteropServices;
using Windows.Media.Core;
using WinRT;
using ABI.FFmpegInteropX;

namespace FFmpegInteropX
{
    [WindowsRuntimeType("FFmpegInteropX")]
    [WindowsRuntimeHelperType(typeof(ABI.FFmpegInteropX.VideoConfig))]
    [ABI.FFmpegInteropX.VideoConfigRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(IVideoConfig))]
    public sealed partial class VideoConfig : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable
    {
        /// <summary>
        /// Native pointer used as this wrapper's identity; it reads _inner, so it is only
        /// meaningful once _inner is set.
        /// </summary>
        private IntPtr ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Every property goes through this accessor, which is _inner itself, so no further
        /// interface query is needed.
        /// </summary>
        private IObjectReference _objRef_global__FFmpegInteropX_IVideoConfig => _inner;
        /// <summary>
        /// Creates a <see cref="global::FFmpegInteropX.VideoConfig"/> from the native pointers for the object and default interface.
        /// </summary>
        /// <param name="thisPtr">Pointer to the current type representing <see cref="global::FFmpegInteropX.VideoConfig"/>.</param>
        public static VideoConfig FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : (VideoConfig)WinRT.MarshalInspectable<global::FFmpegInteropX.VideoConfig>.FromAbi(thisPtr);
        /// <summary>
        /// Initializes a new instance of the <see cref="global::FFmpegInteropX.VideoConfig"/> class dynamically.
        /// </summary>
        /// <param name="objRef">Object reference with dynamic type information.</param>
        /// <remarks>This constructor is used when the actual type is defined dynamically at runtime and differs from the projection.</remarks>
        internal VideoConfig(WinRT.IObjectReference objRef)
        {
            // Queries objRef for the video settings interface instead of storing it as given.
            _inner = objRef.As(ABI.FFmpegInteropX.IVideoConfigMethods.IID);
        }
        /// <summary>
        /// Compares native pointers: two wrappers over one native object are equal, two nulls are
        /// equal as both become IntPtr.Zero, and null against a live wrapper is unequal.
        /// </summary>
        public static bool operator ==(VideoConfig x, VideoConfig y) => (x is null ? IntPtr.Zero : x.ThisPtr) == (y is null ? IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(VideoConfig x, VideoConfig y) => !(x == y);
        public bool Equals(VideoConfig other) => this == other;
        public override bool Equals(object obj) => obj is VideoConfig that && this == that;
        /// <summary>
        /// Hashes the pointer that == compares, keeping hash codes consistent with equality.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        IObjectReference IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Created on first request; CompareExchange keeps the first stored dictionary, so racing
        /// threads share one cache.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same lazy, first-one-wins creation for the additional type data.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Setters below hand their values to native code unchanged; this wrapper validates
        /// nothing, so strings, enum values and numbers arrive exactly as the caller gave them.
        /// </summary>
        public string DefaultStreamName
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_DefaultStreamName(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_DefaultStreamName(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        /// <summary>
        /// The filter string is passed through as is; an empty string or null is not interpreted
        /// here.
        /// </summary>
        public string FFmpegVideoFilters
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_FFmpegVideoFilters(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_FFmpegVideoFilters(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public HdrSupport HdrSupport
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_HdrSupport(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_HdrSupport(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        /// <summary>
        /// MaxDecoderThreads is unsigned, so a negative count cannot be expressed; zero and large
        /// values pass through unchecked.
        /// </summary>
        public uint MaxDecoderThreads
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_MaxDecoderThreads(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_MaxDecoderThreads(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        /// <summary>
        /// The four system decoder limits are signed ints with no range check here, so a negative
        /// level or profile reaches the native side as given.
        /// </summary>
        public int SystemDecoderH264MaxLevel
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_SystemDecoderH264MaxLevel(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_SystemDecoderH264MaxLevel(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public int SystemDecoderH264MaxProfile
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_SystemDecoderH264MaxProfile(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_SystemDecoderH264MaxProfile(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public int SystemDecoderHEVCMaxLevel
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_SystemDecoderHEVCMaxLevel(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_SystemDecoderHEVCMaxLevel(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public int SystemDecoderHEVCMaxProfile
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_SystemDecoderHEVCMaxProfile(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_SystemDecoderHEVCMaxProfile(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        /// <summary>
        /// An enum value outside the defined members can still be produced with a cast and is sent
        /// unchanged, as with HdrSupport.
        /// </summary>
        public VideoDecoderMode VideoDecoderMode
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_VideoDecoderMode(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_VideoDecoderMode(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        /// <summary>
        /// The four VideoOutputAllow flags are separate settings, each changed by its own native
        /// call; setting several is not grouped into one step.
        /// </summary>
        public bool VideoOutputAllow10bit
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_VideoOutputAllow10bit(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_VideoOutputAllow10bit(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public bool VideoOutputAllowBgra8
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_VideoOutputAllowBgra8(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_VideoOutputAllowBgra8(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public bool VideoOutputAllowIyuv
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_VideoOutputAllowIyuv(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_VideoOutputAllowIyuv(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }

        public bool VideoOutputAllowNv12
        {
            get => ABI.FFmpegInteropX.IVideoConfigMethods.get_VideoOutputAllowNv12(_objRef_global__FFmpegInteropX_IVideoConfig);
            set => ABI.FFmpegInteropX.IVideoConfigMethods.set_VideoOutputAllowNv12(_objRef_global__FFmpegInteropX_IVideoConfig, value);
        }
        /// <summary>
        /// Always false, so every request other than IInspectable is sent to the native object.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            // IInspectable is left NotHandled so the runtime answers it itself.
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supports the interface and
            // ppv holds its pointer; otherwise the result is NotHandled.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
