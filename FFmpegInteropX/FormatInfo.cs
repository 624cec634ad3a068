/*
 * Wraps a native Windows Runtime object that holds a media container's title, format name,
 * duration and bitrate. A wrapper is made in one of two ways: the public constructor asks the
 * class's activation factory to build a new native object, while FromAbi and the internal
 * constructor wrap a pointer that comes back across the interop boundary. Every property read goes
 * through the one interface reference kept in _inner. Equality and hashing compare native
 * pointers, not the four values, so two wrappers are equal only when they share the same native
 * object.
 */
#pragma warning disable 0169 // The field 'xxx' is never used
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#pragma warning disable 0108 // new keyword hiding
#nullable enable

namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.FormatInfo))]
    [global::ABI.FFmpegInteropX.FormatInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IFormatInfo))]
    public sealed partial class FormatInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Raw native pointer used by ==, GetHashCode and the registration in the constructor; it
        /// is taken from _inner whenever that is set.
        /// </summary>
        private nint ThisPtr => (_inner != null) ? _inner.ThisPtr : ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IFormatInfo => _inner;
        /// <summary>
        /// The factory reference is cached in a static field and reused only while
        /// IsInCurrentContext holds. In any other COM context a fresh factory is fetched and
        /// stored, so a reference from one context is not reused in another.
        /// </summary>
        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IFormatInfoFactory => ___objRef_global__FFmpegInteropX_IFormatInfoFactory is var o && o is not null && o.IsInCurrentContext ? o : ___objRef_global__FFmpegInteropX_IFormatInfoFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.FormatInfo", ABI.FFmpegInteropX.IFormatInfoFactoryMethods.IID);

        /// <summary>
        /// Creates a <see cref="FormatInfo"/>
        /// </summary>
        public FormatInfo(
            string title,
            string formatName,
            global::System.TimeSpan duration,
            long bitrate)
        {
            // CreateInstance hands back a raw pointer that carries its own reference count; the
            // caller must release it.
            nint __ret = _IFormatInfoFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_IFormatInfoFactory, title, formatName, duration, bitrate);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__ret, global::ABI.FFmpegInteropX.IFormatInfoMethods.IID, false);
            }
            finally
            {
                // Runs even when wrapping throws, so the count returned by CreateInstance is
                // always released; _inner keeps its own reference to the native object.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__ret);
            }
            // Ties this managed instance to ThisPtr in the ComWrappers cache, which must happen
            // after _inner is set because ThisPtr reads it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::FFmpegInteropX.FormatInfo FromAbi(nint thisPtr)
        {
            // A zero pointer yields a null wrapper instead of an exception.
            if (thisPtr == default) return default;
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.FormatInfo>.FromAbi(thisPtr);
        }

        internal FormatInfo(global::WinRT.IObjectReference objRef)
        {
            // Queries the given reference for the FormatInfo interface, so objRef may point at any
            // interface of the native object.
            _inner = objRef.As(global::ABI.FFmpegInteropX.IFormatInfoMethods.IID);
        }

        /// <summary>
        /// Compares native pointers, with null mapped to zero: two nulls are equal (0 == 0), while
        /// null and a live object are not.
        /// </summary>
        public static bool operator ==(FormatInfo x, FormatInfo y) => (x ?.ThisPtr ?? default) == (y ?.ThisPtr ?? default);
        public static bool operator !=(FormatInfo x, FormatInfo y) => !(x == y);
        public bool Equals(FormatInfo other) => this == other;
        public override bool Equals(object obj) => obj is FormatInfo o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers always give equal hashes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Installs a new dictionary only if the field is still null, so threads that race here
            // all end up sharing the single winning instance and the extra dictionaries are
            // dropped.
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

        public long Bitrate
        {
            // Read from the native object on every access; nothing is cached here.
            get => ABI.FFmpegInteropX.IFormatInfoMethods.get_Bitrate(_objRef_global__FFmpegInteropX_IFormatInfo);
        }
        public global::System.TimeSpan Duration
        {
            get => ABI.FFmpegInteropX.IFormatInfoMethods.get_Duration(_objRef_global__FFmpegInteropX_IFormatInfo);
        }
        public string FormatName
        {
            get => ABI.FFmpegInteropX.IFormatInfoMethods.get_FormatName(_objRef_global__FFmpegInteropX_IFormatInfo);
        }
        public string Title
        {
            get => ABI.FFmpegInteropX.IFormatInfoMethods.get_Title(_objRef_global__FFmpegInteropX_IFormatInfo);
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable, and any interface IsOverridableInterface accepts (none at present),
            // are returned NotHandled so the runtime's default handling answers them.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supports iid, and ppv then
            // holds its pointer.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
