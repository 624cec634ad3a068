/*
 * Wraps a native playback-settings object so .NET code can read and replace its audio, video,
 * subtitle, general and decoder-option settings. The public constructor asks a factory for a new
 * native instance and keeps its settings interface in _inner. That factory is cached statically
 * and fetched again when the calling context changes. Every property then goes through _inner, so
 * no setting is stored on the managed side. Equality and hashing compare native pointers, and
 * interface queries from the runtime are passed on to the same native object.
 */
#pragma warning disable 0108
#nullable enable
namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.MediaSourceConfig))]
    [global::ABI.FFmpegInteropX.MediaSourceConfigRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IMediaSourceConfig))]
    public sealed class MediaSourceConfig : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Both constructors set this reference. Property calls, ThisPtr and NativeObject all read
        /// from it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        /// <summary>
        /// Stays null until the interop layer first asks for it. MakeQueryInterfaceCache then fills
        /// it once.
        /// </summary>
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// The factory reference is shared by every instance. The getter below checks the apartment
        /// context before reusing it.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__FFmpegInteropX_MediaSourceConfig;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IMediaSourceConfig => _inner;
        /// <summary>
        /// Supplies the raw native pointer used for registration, equality and hashing.
        /// </summary>
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject) this).NativeObject.ThisPtr : _inner.ThisPtr; private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_MediaSourceConfig
        {
            get
            {
                var objRef = ___objRef_global__FFmpegInteropX_MediaSourceConfig;
                // A factory taken in another apartment context can't be used here, so a missing or
                // mismatched reference triggers a new lookup. The lookup overwrites the cache. If
                // two threads both look it up, the later write simply replaces the earlier one.
                if (objRef is not null && objRef.IsInCurrentContext) return objRef;else return ___objRef_global__FFmpegInteropX_MediaSourceConfig = global::WinRT.ActivationFactory.Get("FFmpegInteropX.MediaSourceConfig");
            }
        }
        public MediaSourceConfig()
        {
            // Activates a fresh native object and asks it directly for the settings interface, so
            // _inner is set before anything reads ThisPtr.
            _inner = global::ABI.WinRT.Interop.IActivationFactoryMethods.ActivateInstanceUnsafe(_objRef_global__FFmpegInteropX_MediaSourceConfig, global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.IID);
            // Links this wrapper to its native pointer so the same native object can map back to
            // this instance. It has to run after _inner is assigned, because ThisPtr reads _inner.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::FFmpegInteropX.MediaSourceConfig FromAbi(nint thisPtr)
        {
            // A zero pointer gives null instead of a wrapper. Any other pointer is handed to the
            // marshaler, which returns a wrapper for it.
            if (thisPtr == default)
                return default;
            else
                return global::WinRT.MarshalInspectable<global::FFmpegInteropX.MediaSourceConfig>.FromAbi(thisPtr);
        }
        /// <summary>
        /// Wraps a native reference that already exists, asking it for the settings interface.
        /// Unlike the public constructor, it doesn't register the wrapper or call
        /// ComWrappersHelper.Init.
        /// </summary>
        internal MediaSourceConfig(WinRT.IObjectReference objRef)
        {
            _inner = objRef.As(global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.IID);
        }
        /// <summary>
        /// Equality means the same native object. A null side counts as a zero pointer, so null ==
        /// null is true and null against a live wrapper is false.
        /// </summary>
        public static bool operator ==(global::FFmpegInteropX.MediaSourceConfig x, global::FFmpegInteropX.MediaSourceConfig y) => (x?.ThisPtr ?? default(global::System.IntPtr)) == (y?.ThisPtr ?? default(global::System.IntPtr));
        public static bool operator !=(global::FFmpegInteropX.MediaSourceConfig x, global::FFmpegInteropX.MediaSourceConfig y) => !(x == y);
        public bool Equals(global::FFmpegInteropX.MediaSourceConfig other) => this == other;
        public override bool Equals(object obj) => obj is MediaSourceConfig o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, so wrappers that compare equal also hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only while the field is still null.
            // Threads racing on first use therefore all return the one dictionary that won, and
            // the others are dropped.
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> global::WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        /// <summary>
        /// Each section is read from or written to the native object on every access. Assigning a
        /// value passes it straight to the native setter, with nothing kept here.
        /// </summary>
        global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> global::WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();        public global::FFmpegInteropX.AudioConfig Audio
        {
            get => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.get_Audio(_objRef_global__FFmpegInteropX_IMediaSourceConfig);
            set => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.set_Audio(_objRef_global__FFmpegInteropX_IMediaSourceConfig, value);
        }
        public global::Windows.Foundation.Collections.PropertySet FFmpegOptions
        {
            // The property set comes back from the native object on each read. Two reads are two
            // native calls.
            get => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.get_FFmpegOptions(_objRef_global__FFmpegInteropX_IMediaSourceConfig);
            set => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.set_FFmpegOptions(_objRef_global__FFmpegInteropX_IMediaSourceConfig, value);
        }
        public global::FFmpegInteropX.GeneralConfig General
        {
            get => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.get_General(_objRef_global__FFmpegInteropX_IMediaSourceConfig);
            set => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.set_General(_objRef_global__FFmpegInteropX_IMediaSourceConfig, value);
        }
        public global::FFmpegInteropX.SubtitlesConfig Subtitles
        {
            get => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.get_Subtitles(_objRef_global__FFmpegInteropX_IMediaSourceConfig);
            set => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.set_Subtitles(_objRef_global__FFmpegInteropX_IMediaSourceConfig, value);
        }
        public global::FFmpegInteropX.VideoConfig Video
        {
            get => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.get_Video(_objRef_global__FFmpegInteropX_IMediaSourceConfig);
            set => global::ABI.FFmpegInteropX.IMediaSourceConfigMethods.set_Video(_objRef_global__FFmpegInteropX_IMediaSourceConfig, value);
        }
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // Always returns false, so GetInterface never holds back an interface ID for managed
            // handling.
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // For IInspectable, returning NotHandled lets the runtime's default handling answer.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Every other interface ID is queried on the native object. A non-negative HRESULT
            // means success, and ppv then holds the native interface pointer.
            if (((global::WinRT.IWinRTObject) this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            // A failed native query also reports NotHandled, so the runtime falls back to its
            // default handling.
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore 0108
