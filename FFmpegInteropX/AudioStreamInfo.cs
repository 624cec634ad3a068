/*
 * Describes one audio stream of a media source. It carries generic stream facts (name, language,
 * codec, bitrate, disposition, default flag, stream index) and audio details (channels, layout,
 * sample rate, bits per sample, decoder engine, whether the stream is active). An instance is
 * either created from managed values through the native activation factory or wrapped around an
 * existing native object. Generic facts are read through a second, lazily obtained IStreamInfo
 * reference, while audio details use the IAudioStreamInfo reference in _inner. All properties are
 * read-only, and every read is a native call.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ABI.FFmpegInteropX;
using WinRT;

namespace FFmpegInteropX
{
    [WindowsRuntimeType("FFmpegInteropX")]
    [WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.AudioStreamInfo))]
    [global::ABI.FFmpegInteropX.AudioStreamInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IAudioStreamInfo))]
    public sealed partial class AudioStreamInfo : global::FFmpegInteropX.IStreamInfo, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Read from _inner, so the constructor must assign _inner before anything uses this
        /// pointer.
        /// </summary>
        private global::System.IntPtr ThisPtr { get => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr; }

        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IAudioStreamInfo => _inner;
        private global::WinRT.IObjectReference Make___objRef_global__FFmpegInteropX_IStreamInfo()
        {
            // Queries the native object for IStreamInfo once; the compare-exchange keeps the first
            // result if two threads race, so every caller shares one reference.
            _ = global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__FFmpegInteropX_IStreamInfo, ((global::WinRT.IWinRTObject)this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.FFmpegInteropX.IStreamInfoMethods.IID), null);
            return ___objRef_global__FFmpegInteropX_IStreamInfo;
        }
        /// <summary>
        /// Generic properties such as Name and Bitrate go through this reference instead of _inner,
        /// which holds only the audio-specific interface.
        /// </summary>
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IStreamInfo => ___objRef_global__FFmpegInteropX_IStreamInfo ?? Make___objRef_global__FFmpegInteropX_IStreamInfo();


        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IAudioStreamInfoFactory
        {
            get
            {
                var _obj = ___objRef_global__FFmpegInteropX_IAudioStreamInfoFactory;
                // The cached factory is reused only while it belongs to the current COM context;
                // otherwise a fresh one is fetched and replaces the cached value.
                if (_obj is not null && _obj.IsInCurrentContext)
                {
                    return _obj;
                }
                return ___objRef_global__FFmpegInteropX_IAudioStreamInfoFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.AudioStreamInfo", global::ABI.FFmpegInteropX.IAudioStreamInfoFactoryMethods.IID);
            }
        }
        public AudioStreamInfo(string name, string language, string codecName, global::FFmpegInteropX.StreamDisposition disposition, long bitrate, bool isDefault, int channels, string channelLayout, int sampleRate, int bitsPerSample, global::FFmpegInteropX.DecoderEngine decoderEngine, int streamIndex)
        {
            // Arguments go to the native factory in exactly this order, so adding or reordering a
            // constructor parameter must keep both lists in step. The result is a raw pointer that
            // this constructor must release.
            global::System.IntPtr __instance = _IAudioStreamInfoFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_IAudioStreamInfoFactory, name, language, codecName, disposition, bitrate, isDefault, channels, channelLayout, sampleRate, bitsPerSample, decoderEngine, streamIndex);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.IID, false);
            }
            finally
            {
                // Releases the raw pointer from CreateInstance whether or not wrapping succeeded,
                // so an exception cannot leak that reference.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
            }
            // Must follow the assignment of _inner, because ThisPtr reads it. Registration ties
            // this managed instance to its native pointer, so that pointer maps back to this
            // wrapper when it is marshaled later.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::FFmpegInteropX.AudioStreamInfo FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::FFmpegInteropX.AudioStreamInfo>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object by querying it for IAudioStreamInfo; IStreamInfo is
        /// obtained later, on first use of a generic property.
        /// </summary>
        internal AudioStreamInfo(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.IID);
        /// <summary>
        /// Equality compares native pointers, so wrappers over the same native stream are equal,
        /// and null compares as pointer zero.
        /// </summary>
        public static bool operator ==(AudioStreamInfo x, AudioStreamInfo y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(AudioStreamInfo x, AudioStreamInfo y) => !(x == y);
        public bool Equals(AudioStreamInfo other) => this == other;
        public override bool Equals(object obj) => obj is AudioStreamInfo that && this == that;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Same single-winner compare-exchange as above: racing threads all end up sharing one
            // cache.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        public long Bitrate {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Bitrate(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        /// <summary>
        /// Audio-specific values like this one come from _inner. The class has no setters, so these
        /// values can only be read through this wrapper.
        /// </summary>
        public int BitsPerSample {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.get_BitsPerSample(_objRef_global__FFmpegInteropX_IAudioStreamInfo);
            }
        }
        public string ChannelLayout {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.get_ChannelLayout(_objRef_global__FFmpegInteropX_IAudioStreamInfo);
            }
        }
        public int Channels {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.get_Channels(_objRef_global__FFmpegInteropX_IAudioStreamInfo);
            }
        }
        public string CodecName {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_CodecName(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        public global::FFmpegInteropX.DecoderEngine DecoderEngine {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.get_DecoderEngine(_objRef_global__FFmpegInteropX_IAudioStreamInfo);
            }
        }
        public global::FFmpegInteropX.StreamDisposition Disposition {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Disposition(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        /// <summary>
        /// IsActive has no constructor parameter, so its value comes only from the native object.
        /// </summary>
        public bool IsActive {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.get_IsActive(_objRef_global__FFmpegInteropX_IAudioStreamInfo);
            }
        }
        public bool IsDefault {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_IsDefault(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        public string Language {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Language(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        public string Name {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_Name(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        public int SampleRate {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioStreamInfoMethods.get_SampleRate(_objRef_global__FFmpegInteropX_IAudioStreamInfo);
            }
        }
        public int StreamIndex {
            get
            {
                return global::ABI.FFmpegInteropX.IStreamInfoMethods.get_StreamIndex(_objRef_global__FFmpegInteropX_IStreamInfo);
            }
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable is left to the runtime, and IsOverridableInterface is always false, so
            // no interface is treated as overridable.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            // Other interfaces are looked up on the native object, and a non-negative HRESULT
            // means one was found.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
