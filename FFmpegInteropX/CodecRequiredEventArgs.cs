/*
 * Wraps a native CodecRequiredEventArgs object so managed code can read why a codec is needed and
 * request the store page for it. An instance is made in one of two ways: the public constructor
 * calls a cached activation factory to create the native object, and FromAbi or the internal
 * constructor wraps a native pointer that already exists. Both ways set _inner, the interface
 * reference that every property and OpenStorePageAsync call goes through. Equality and hashing
 * compare native pointers, and the two caches behind IWinRTObject are created lazily, one time
 * each, even when several threads ask at once.
 */
namespace FFmpegInteropX
{
    #pragma warning disable CA1416

    [WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [WinRT.WindowsRuntimeHelperType(typeof(ABI.FFmpegInteropX.CodecRequiredEventArgs))]
    [ABI.FFmpegInteropX.CodecRequiredEventArgsRcwFactory]
    [WinRT.ProjectedRuntimeClass(typeof(ICodecRequiredEventArgs))]
    public sealed partial class CodecRequiredEventArgs : System.Runtime.InteropServices.ICustomQueryInterface, WinRT.IWinRTObject, System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Every member call goes through _inner, which both constructors have already narrowed to
        /// the ICodecRequiredEventArgs interface.
        /// </summary>
        private WinRT.IObjectReference _objRef_global__FFmpegInteropX_ICodecRequiredEventArgs => _inner;
        /// <summary>
        /// The cached factory is reused only when it belongs to the caller's current COM context.
        /// Otherwise it is fetched again and the cache is overwritten, so a thread in another
        /// context never calls through a reference that belongs to a different context.
        /// </summary>
        private static WinRT.IObjectReference _objRef_global__FFmpegInteropX_ICodecRequiredEventArgsFactory => 
            (___objRef_global__FFmpegInteropX_ICodecRequiredEventArgsFactory is WinRT.IObjectReference objRef && objRef.IsInCurrentContext) ? objRef :
            (___objRef_global__FFmpegInteropX_ICodecRequiredEventArgsFactory = WinRT.ActivationFactory.Get("FFmpegInteropX.CodecRequiredEventArgs", ABI.FFmpegInteropX.ICodecRequiredEventArgsFactoryMethods.IID));
        public CodecRequiredEventArgs(global::FFmpegInteropX.CodecRequiredReason reason, string codecName, string storeExtensionName, string productId)
        {
            // CreateInstance returns a raw native pointer that this method owns and must release.
            var ____objRef = _ICodecRequiredEventArgsFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_ICodecRequiredEventArgsFactory, reason, codecName, storeExtensionName, productId);
            try
            {
                // The finally block releases the temporary pointer from CreateInstance whether or
                // not wrapping succeeds. The reference kept in _inner is separate from it, so the
                // object stays alive after the temporary pointer is released.
                _inner = WinRT.ComWrappersSupport.GetObjectReferenceForInterface(____objRef, ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.IID, false);
            }
            finally{ WinRT.MarshalInspectable<object>.DisposeAbi(____objRef); }
            // Registers this wrapper against its native pointer with the interop layer, so the
            // native object and this managed instance are linked. The internal constructor below
            // does not make this call.
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            WinRT.ComWrappersHelper.Init(_inner, false);
        }

        /// <summary>
        /// A zero pointer gives null rather than a wrapper around nothing. Any other pointer is
        /// handed to the interop marshaler to get a managed instance.
        /// </summary>
        public static CodecRequiredEventArgs FromAbi(nint thisPtr) => thisPtr == default ? null : WinRT.MarshalInspectable<CodecRequiredEventArgs>.FromAbi(thisPtr);

        internal CodecRequiredEventArgs(WinRT.IObjectReference objRef)
        {
            // As queries for the interface, so _inner always refers to ICodecRequiredEventArgs,
            // whatever interface objRef started as.
            _inner = objRef.As(ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.IID);
        }

        private nint ThisPtr => _inner?.ThisPtr ?? ((WinRT.IWinRTObject)this).NativeObject.ThisPtr;

        /// <summary>
        /// Two wrappers are equal when they hold the same native pointer, even if they are
        /// different managed objects. A null side counts as zero, so null == null is true and null
        /// == instance is false.
        /// </summary>
        public static bool operator ==(CodecRequiredEventArgs x, CodecRequiredEventArgs y) => (x?.ThisPtr ?? System.IntPtr.Zero) == (y?.ThisPtr ?? System.IntPtr.Zero);
        public static bool operator !=(CodecRequiredEventArgs x, CodecRequiredEventArgs y) => !(x == y);
        public bool Equals(CodecRequiredEventArgs other) => this == other;
        public override bool Equals(object obj) => obj is CodecRequiredEventArgs other && this == other;
        /// <summary>
        /// The hash comes from the same pointer that == compares, so equal wrappers always hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();

        bool WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        WinRT.IObjectReference WinRT.IWinRTObject.NativeObject => _inner;
        private System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange stores the new dictionary only if the field is still null. When
            // threads race, every one of them returns the single dictionary that won, and the
            // other new dictionaries are dropped.
            System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, WinRT.IObjectReference> WinRT.IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            // Uses the same one-time lazy creation as the query-interface cache, but keeps its own
            // field.
            System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        System.Collections.Concurrent.ConcurrentDictionary<System.RuntimeTypeHandle, object> WinRT.IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// The meaning of the returned bool is decided by the native object; this method only
        /// passes the operation through.
        /// </summary>
        public Windows.Foundation.IAsyncOperation<bool> OpenStorePageAsync() =>
            ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.OpenStorePageAsync(_objRef_global__FFmpegInteropX_ICodecRequiredEventArgs);
        /// <summary>
        /// No property value is cached, so each read makes a fresh call into the native object.
        /// </summary>
        public string FormatName =>
            ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.get_FormatName(_objRef_global__FFmpegInteropX_ICodecRequiredEventArgs);
        public string ProductId =>
            ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.get_ProductId(_objRef_global__FFmpegInteropX_ICodecRequiredEventArgs);
        public global::FFmpegInteropX.CodecRequiredReason Reason =>
            ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.get_Reason(_objRef_global__FFmpegInteropX_ICodecRequiredEventArgs);
        public string StoreExtensionName =>
            ABI.FFmpegInteropX.ICodecRequiredEventArgsMethods.get_StoreExtensionName(_objRef_global__FFmpegInteropX_ICodecRequiredEventArgs);
        /// <summary>
        /// Always false, so GetInterface below never hands an interface back to the runtime's own
        /// handling for this reason; only IInspectable takes that path.
        /// </summary>
        private bool IsOverridableInterface(System.Guid iid) => false;

        /// <summary>
        /// Called when native code asks this managed wrapper for an interface. The request is
        /// answered by querying the wrapped native object, so callers get native interface
        /// pointers.
        /// </summary>
        unsafe System.Runtime.InteropServices.CustomQueryInterfaceResult System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref System.Guid iid, out nint ppv)
        {
            ppv = default;

            // IInspectable is left to the runtime so that it supplies its own implementation for
            // this wrapper.
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }

            // TryAs returns an HRESULT; a value of zero or more means success, and ppv then holds
            // the interface pointer from the native object.
            if (((WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }

            // When the native object lacks the interface, the runtime is left to handle the query
            // itself.
            return System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
