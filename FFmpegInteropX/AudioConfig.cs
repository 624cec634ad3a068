/*
 * Wraps a native audio-settings object so managed code can read and change its decoding options:
 * default stream name, stereo downmix, filter string, decoder thread limit, and whether AAC or MP3
 * use the system decoder. Every property get and set is forwarded straight to the native interface
 * held in _inner, and no managed copy is kept. Identity and hashing follow the native interface
 * pointer, not the managed instance. The two per-object caches that the interop runtime needs are
 * created lazily and thread-safely on first use.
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
    [WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.AudioConfig))]
    [global::ABI.FFmpegInteropX.AudioConfigRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IAudioConfig))]
    public sealed partial class AudioConfig : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// This is the native interface pointer used for identity, read from _inner, which holds
        /// the IAudioConfig reference.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IAudioConfig => _inner;
        /// <summary>
        /// A zero pointer maps to null rather than to a wrapper; any other pointer is turned into
        /// an AudioConfig by the interop marshaler.
        /// </summary>
        public static global::FFmpegInteropX.AudioConfig FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::FFmpegInteropX.AudioConfig>.FromAbi(thisPtr);
        /// <summary>
        /// Queries the given reference for the IAudioConfig interface and keeps the result, which
        /// every property below talks to.
        /// </summary>
        internal AudioConfig(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.FFmpegInteropX.IAudioConfigMethods.IID);
        /// <summary>
        /// Two wrappers are equal when they hold the same native pointer, even if they are
        /// different managed objects. Null counts as pointer zero, so null == null is true and null
        /// == a live wrapper is false.
        /// </summary>
        public static bool operator ==(AudioConfig x, AudioConfig y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(AudioConfig x, AudioConfig y) => !(x == y);
        public bool Equals(AudioConfig other) => this == other;
        public override bool Equals(object obj) => obj is AudioConfig that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always give equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Stores the new dictionary only if the field is still null. When two threads race,
            // both allocate but only the first store wins, and both then return that one stored
            // dictionary.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        /// <summary>
        /// Reads the field first, so the compare-exchange path runs only until the cache exists.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            _ = global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();

        /// <summary>
        /// Each accessor below is a direct native call with no managed caching. A read returns
        /// whatever the native object holds at that moment, and a write is passed to it
        /// immediately.
        /// </summary>
        public string DefaultStreamName {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioConfigMethods.get_DefaultStreamName(_objRef_global__FFmpegInteropX_IAudioConfig);
            }
            set
            {
                global::ABI.FFmpegInteropX.IAudioConfigMethods.set_DefaultStreamName(_objRef_global__FFmpegInteropX_IAudioConfig, value);
            }
        }
        public bool DownmixAudioStreamsToStereo {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioConfigMethods.get_DownmixAudioStreamsToStereo(_objRef_global__FFmpegInteropX_IAudioConfig);
            }
            set
            {
                global::ABI.FFmpegInteropX.IAudioConfigMethods.set_DownmixAudioStreamsToStereo(_objRef_global__FFmpegInteropX_IAudioConfig, value);
            }
        }
        public string FFmpegAudioFilters {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioConfigMethods.get_FFmpegAudioFilters(_objRef_global__FFmpegInteropX_IAudioConfig);
            }
            set
            {
                global::ABI.FFmpegInteropX.IAudioConfigMethods.set_FFmpegAudioFilters(_objRef_global__FFmpegInteropX_IAudioConfig, value);
            }
        }
        /// <summary>
        /// The value is handed to the native object unchanged; this wrapper applies no range check
        /// to it.
        /// </summary>
        public uint MaxDecoderThreads {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioConfigMethods.get_MaxDecoderThreads(_objRef_global__FFmpegInteropX_IAudioConfig);
            }
            set
            {
                global::ABI.FFmpegInteropX.IAudioConfigMethods.set_MaxDecoderThreads(_objRef_global__FFmpegInteropX_IAudioConfig, value);
            }
        }
        public bool SystemDecoderAAC {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioConfigMethods.get_SystemDecoderAAC(_objRef_global__FFmpegInteropX_IAudioConfig);
            }
            set
            {
                global::ABI.FFmpegInteropX.IAudioConfigMethods.set_SystemDecoderAAC(_objRef_global__FFmpegInteropX_IAudioConfig, value);
            }
        }
        public bool SystemDecoderMP3 {
            get
            {
                return global::ABI.FFmpegInteropX.IAudioConfigMethods.get_SystemDecoderMP3(_objRef_global__FFmpegInteropX_IAudioConfig);
            }
            set
            {
                global::ABI.FFmpegInteropX.IAudioConfigMethods.set_SystemDecoderMP3(_objRef_global__FFmpegInteropX_IAudioConfig, value);
            }
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            // The out pointer must be assigned before either early return, so it starts as null.
            ppv = default;
            // IInspectable, and any interface marked overridable, are left to the runtime's
            // default handling. None are overridable here, since IsOverridableInterface always
            // returns false.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            // Any other interface is requested from the native object; a non-negative HRESULT
            // means it was found and ppv now holds it.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
