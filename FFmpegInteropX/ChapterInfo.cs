/*
 * Represents one chapter marker with a title, start time and duration. It is either built from
 * managed values through the native activation factory or wrapped around an existing native
 * object. All three values are read-only, and each read is a call into the native object held in
 * _inner. Identity follows the native pointer, and the interop caches are created lazily and
 * thread-safely.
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
    [WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.ChapterInfo))]
    [global::ABI.FFmpegInteropX.ChapterInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.IChapterInfo))]
    public sealed partial class ChapterInfo : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Read from _inner, which is why the constructor registers the wrapper only after _inner
        /// is assigned.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IChapterInfo => _inner;
        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_IChapterInfoFactory
        {
            get
            {
                var _obj = ___objRef_global__FFmpegInteropX_IChapterInfoFactory;
                // Keeps the cached factory only if it belongs to the current COM context; a
                // wrapper used from another context fetches and caches a fresh factory.
                if (_obj is not null && _obj.IsInCurrentContext)
                {
                    return _obj;
                }
                return ___objRef_global__FFmpegInteropX_IChapterInfoFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.ChapterInfo", global::ABI.FFmpegInteropX.IChapterInfoFactoryMethods.IID);
            }
        }
        public ChapterInfo(string title, global::System.TimeSpan startTime, global::System.TimeSpan duration)
        {
            // The TimeSpan values go to the native factory as given; nothing here checks that
            // duration is non-negative or that startTime is in range.
            global::System.IntPtr __instance = _IChapterInfoFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_IChapterInfoFactory, title, startTime, duration);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.FFmpegInteropX.IChapterInfoMethods.IID, false);
            }
            finally
            {
                // Releases the raw pointer from CreateInstance even if wrapping throws, so it is
                // not leaked.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
            }
            // Links this managed instance to its native pointer, so marshaling that pointer later
            // yields this wrapper.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static global::FFmpegInteropX.ChapterInfo FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::FFmpegInteropX.ChapterInfo>.FromAbi(thisPtr);
        /// <summary>
        /// Used when the object already exists natively; it queries for IChapterInfo and skips the
        /// factory.
        /// </summary>
        internal ChapterInfo(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.FFmpegInteropX.IChapterInfoMethods.IID);
        /// <summary>
        /// Equality is by native pointer, not by title or times, so matching values alone do not
        /// make two wrappers equal.
        /// </summary>
        public static bool operator ==(ChapterInfo x, ChapterInfo y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(ChapterInfo x, ChapterInfo y) => !(x == y);
        public bool Equals(ChapterInfo other) => this == other;
        public override bool Equals(object obj) => obj is ChapterInfo that && this == that;
        /// <summary>
        /// Consistent with ==, because the hash comes from the same pointer.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // Only the first dictionary stored wins a race; every caller returns that one.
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

        /// <summary>
        /// Duration, StartTime and Title are fetched from the native object on every read and
        /// cannot be changed through this wrapper.
        /// </summary>
        public global::System.TimeSpan Duration {
            get
            {
                return global::ABI.FFmpegInteropX.IChapterInfoMethods.get_Duration(_objRef_global__FFmpegInteropX_IChapterInfo);
            }
        }
        public global::System.TimeSpan StartTime {
            get
            {
                return global::ABI.FFmpegInteropX.IChapterInfoMethods.get_StartTime(_objRef_global__FFmpegInteropX_IChapterInfo);
            }
        }
        public string Title {
            get
            {
                return global::ABI.FFmpegInteropX.IChapterInfoMethods.get_Title(_objRef_global__FFmpegInteropX_IChapterInfo);
            }
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            // IInspectable takes the runtime's default path. Any other interface is asked of the
            // native object, and a non-negative HRESULT counts as handled.
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
