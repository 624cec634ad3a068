/*
 * Keeps an image buffer together with its file extension inside a native object, so extracted
 * cover art can move between .NET and the native media component. The public constructor passes
 * buffer and extension to a statically cached factory and wraps the object it returns. Buffer and
 * Extension read back from that object on every access. Dispose is passed to the native object's
 * disposal interface, which is fetched on first use and then cached. Equality, hashing and
 * interface queries all go through the native pointer.
 */
#pragma warning disable 0108
#nullable enable
namespace FFmpegInteropX
{
    [global::WinRT.WindowsRuntimeType("FFmpegInteropX")]
    [global::WinRT.WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.MediaThumbnailData))]
    [global::ABI.FFmpegInteropX.MediaThumbnailDataRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IMediaThumbnailData))]
    public sealed partial class MediaThumbnailData : global::System.IDisposable, global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Holds the thumbnail-data interface. Buffer, Extension, ThisPtr and NativeObject all read
        /// through it.
        /// </summary>
        private global::WinRT.IObjectReference _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> _queryInterfaceCache;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, object> _additionalTypeData;
        /// <summary>
        /// Holds the disposal interface. It stays null until Dispose first needs it.
        /// </summary>
        private global::WinRT.IObjectReference ___objRef_global__System_IDisposable;
        /// <summary>
        /// This factory reference is shared by all instances and checked against the current
        /// context before each reuse.
        /// </summary>
        private static global::WinRT.IObjectReference ___objRef_global__FFmpegInteropX_IMediaThumbnailDataFactory;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IMediaThumbnailData => _inner;
        private nint ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject) this).NativeObject.ThisPtr : _inner.ThisPtr; private global::WinRT.IObjectReference Make___objRef_global__System_IDisposable()
        {
            // Queries the native object for IDisposable. If two threads race, CompareExchange
            // keeps the first result, and both callers then read back that same field.
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__System_IDisposable, ((global::WinRT.IWinRTObject) this).NativeObject.As<global::WinRT.Interop.IUnknownVftbl>(global::ABI.System.IDisposableMethods.IID), null);
            return ___objRef_global__System_IDisposable;
        }
        private global::WinRT.IObjectReference _objRef_global__System_IDisposable { get => ___objRef_global__System_IDisposable ?? Make___objRef_global__System_IDisposable(); } private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IMediaThumbnailDataFactory
        {
            get
            {
                var objRef = ___objRef_global__FFmpegInteropX_IMediaThumbnailDataFactory;
                // Fetched again when the cache is empty or bound to another context. The lookup
                // asks for the factory interface, because CreateInstance is called on it.
                if (objRef is not null && objRef.IsInCurrentContext) return objRef;else return ___objRef_global__FFmpegInteropX_IMediaThumbnailDataFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.MediaThumbnailData", global::ABI.FFmpegInteropX.IMediaThumbnailDataFactoryMethods.IID);
            }
        }
        public MediaThumbnailData(global::Windows.Storage.Streams.IBuffer buffer, string extension)
        {
            // The factory hands back a raw native pointer, and this constructor is responsible for
            // releasing it.
            var ____MediaThumbnailData_inner = _IMediaThumbnailDataFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_IMediaThumbnailDataFactory, buffer, extension);
            try
            {
                // Takes a separate reference for the thumbnail-data interface. The finally block
                // releases the raw pointer even if wrapping throws, so only _inner keeps the
                // object alive.
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(____MediaThumbnailData_inner, global::ABI.FFmpegInteropX.IMediaThumbnailDataMethods.IID, false);
            }
            finally
            {
                global::WinRT.MarshalInspectable<object>.DisposeAbi(____MediaThumbnailData_inner);
            }
            // Registration needs ThisPtr, so it must come after _inner is assigned.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::FFmpegInteropX.MediaThumbnailData FromAbi(nint thisPtr)
        {
            if (thisPtr == default)
                return default;
            else
                return global::WinRT.MarshalInspectable<global::FFmpegInteropX.MediaThumbnailData>.FromAbi(thisPtr);
        }
        internal MediaThumbnailData(WinRT.IObjectReference objRef)
        {
            // Wraps a native reference that already exists, for example one returned from the
            // native side. It doesn't register the wrapper or call ComWrappersHelper.Init.
            _inner = objRef.As(global::ABI.FFmpegInteropX.IMediaThumbnailDataMethods.IID);
        }
        /// <summary>
        /// Compares native identity, with null counting as a zero pointer. Two wrappers around one
        /// native object are equal.
        /// </summary>
        public static bool operator ==(global::FFmpegInteropX.MediaThumbnailData x, global::FFmpegInteropX.MediaThumbnailData y) => (x?.ThisPtr ?? default(global::System.IntPtr)) == (y?.ThisPtr ?? default(global::System.IntPtr));
        public static bool operator !=(global::FFmpegInteropX.MediaThumbnailData x, global::FFmpegInteropX.MediaThumbnailData y) => !(x == y);
        public bool Equals(global::FFmpegInteropX.MediaThumbnailData other) => this == other;
        public override bool Equals(object obj) => obj is MediaThumbnailData o && this == o;
        /// <summary>
        /// Hashes the same pointer that == compares.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // CompareExchange makes every racing first call end up with the single dictionary that
            // was stored.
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
        public unsafe void Dispose()
        {
            // Calls the native object's Dispose. This wrapper's own references, _inner included,
            // are left in place.
            global::ABI.System.IDisposableMethods.Dispose(_objRef_global__System_IDisposable);
        }
        public global::Windows.Storage.Streams.IBuffer Buffer
        {
            // The buffer is fetched from the native object on every read; nothing is kept on the
            // managed side.
            get => global::ABI.FFmpegInteropX.IMediaThumbnailDataMethods.get_Buffer(_objRef_global__FFmpegInteropX_IMediaThumbnailData);
        }
        public string Extension
        {
            // Also read from the native object each time, like Buffer.
            get => global::ABI.FFmpegInteropX.IMediaThumbnailDataMethods.get_Extension(_objRef_global__FFmpegInteropX_IMediaThumbnailData);
        }
        private bool IsOverridableInterface(in global::System.Guid iid)
        {
            // Always false, so no interface ID is held back from the native query below.
            return false;
        }
        global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // For IInspectable, the runtime's default handling answers.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            }
            // Other interface IDs go to the native object. A non-negative HRESULT reports success,
            // with ppv holding the native pointer.
            if (((global::WinRT.IWinRTObject) this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            }
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
#pragma warning restore 0108
