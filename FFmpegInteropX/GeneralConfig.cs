/*
 * Exposes global decoding, seeking, error-skipping and read-ahead buffer settings held by a native
 * Windows Runtime object. There is no public constructor: instances come only from FromAbi or the
 * internal constructor, so callers get a GeneralConfig from another native object rather than
 * creating one. Every property getter and setter passes straight through _inner to the native
 * side, with no caching, defaults or validation here. A value read back therefore shows whatever
 * the native object stored, and any clamping or rejection of a setting happens there.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#pragma warning disable 0108 // new keyword hiding
#nullable enable

namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.GeneralConfig))]
    [global::ABI.FFmpegInteropX.GeneralConfigRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IGeneralConfig))]
    public sealed partial class GeneralConfig : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Native pointer used for identity; it comes from _inner whenever that is set.
        /// </summary>
        private nint ThisPtr => (_inner != null) ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IGeneralConfig => _inner;
        public static global::FFmpegInteropX.GeneralConfig FromAbi(nint thisPtr)
        {
            // A zero pointer gives a null wrapper; any other pointer goes through
            // MarshalInspectable, which creates or finds the managed wrapper for it.
            if (thisPtr == default) return default;
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.GeneralConfig>.FromAbi(thisPtr);
        }

        internal GeneralConfig(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for the GeneralConfig interface before storing it, so
            // every later property call uses that interface.
            _inner = objRef.As(global::ABI.FFmpegInteropX.IGeneralConfigMethods.IID);
        }

        /// <summary>
        /// Two wrappers are equal only when they share a native pointer; two nulls compare equal
        /// because both map to zero.
        /// </summary>
        public static bool operator ==(GeneralConfig x, GeneralConfig y) => (x ?.ThisPtr ?? default) == (y ?.ThisPtr ?? default);
        public static bool operator !=(GeneralConfig x, GeneralConfig y) => !(x == y);
        public bool Equals(GeneralConfig other) => this == other;
        public override bool Equals(object obj) => obj is GeneralConfig o && this == o;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange installs the dictionary only while the field is null, so concurrent
            // first callers end up sharing one instance.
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

        public string AttachmentCacheFolderName
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_AttachmentCacheFolderName(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // The string is sent to the native side exactly as given; this wrapper does not check
            // paths or characters.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_AttachmentCacheFolderName(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public bool AutoExtendDuration
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_AutoExtendDuration(_objRef_global__FFmpegInteropX_IGeneralConfig);
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_AutoExtendDuration(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public bool FastSeek
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_FastSeek(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // FastSeek and its two companion flags below are independent properties; setting one
            // does not change or check the others here.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_FastSeek(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public bool FastSeekCleanAudio
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_FastSeekCleanAudio(_objRef_global__FFmpegInteropX_IGeneralConfig);
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_FastSeekCleanAudio(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public bool FastSeekSmartStreamSwitching
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_FastSeekSmartStreamSwitching(_objRef_global__FFmpegInteropX_IGeneralConfig);
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_FastSeekSmartStreamSwitching(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public uint FileStreamReadSize
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_FileStreamReadSize(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // Unsigned, so negative sizes cannot be expressed; zero is still forwarded unchanged.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_FileStreamReadSize(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public bool KeepMetadataOnMediaSourceClosed
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_KeepMetadataOnMediaSourceClosed(_objRef_global__FFmpegInteropX_IGeneralConfig);
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_KeepMetadataOnMediaSourceClosed(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public double MaxSupportedPlaybackRate
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_MaxSupportedPlaybackRate(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // No check here for zero, negative or NaN rates; every double reaches the native
            // setter.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_MaxSupportedPlaybackRate(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public global::System.TimeSpan ReadAheadBufferDuration
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_ReadAheadBufferDuration(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // The read-ahead duration, enabled flag and size are set separately, and this wrapper
            // keeps no rule linking them.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_ReadAheadBufferDuration(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public bool ReadAheadBufferEnabled
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_ReadAheadBufferEnabled(_objRef_global__FFmpegInteropX_IGeneralConfig);
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_ReadAheadBufferEnabled(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public long ReadAheadBufferSize
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_ReadAheadBufferSize(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // A long, so negative values compile and are forwarded; any limit is up to the native
            // side.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_ReadAheadBufferSize(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        public uint SkipErrors
        {
            get => ABI.FFmpegInteropX.IGeneralConfigMethods.get_SkipErrors(_objRef_global__FFmpegInteropX_IGeneralConfig);
            // Unsigned, so only zero or positive values can be set; the value passes through
            // unchanged.
            set => ABI.FFmpegInteropX.IGeneralConfigMethods.set_SkipErrors(_objRef_global__FFmpegInteropX_IGeneralConfig, value);
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable and any interface IsOverridableInterface accepts (none at present) are
            // left NotHandled so the runtime answers them itself.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supports iid, and ppv then
            // holds its pointer; failures fall through to NotHandled.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
