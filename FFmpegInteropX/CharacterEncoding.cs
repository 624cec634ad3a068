/*
 * Describes a text encoding by Windows code page, name and description. It also exposes the native
 * component's built-in encodings: ASCII, UTF8, the system locale's encoding, and the full list.
 * Instances come from the native activation factory, from the native statics interface, or from
 * wrapping an existing native object. Two cached factory references are kept, one for construction
 * and one for the static members, and each is fetched again when used from a different COM
 * context. Instance values are read-only and are read from the native object on every access.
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
    [WindowsRuntimeHelperType(typeof(global::ABI.FFmpegInteropX.CharacterEncoding))]
    [global::ABI.FFmpegInteropX.CharacterEncodingRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(global::FFmpegInteropX.ICharacterEncoding))]
    public sealed partial class CharacterEncoding : global::System.Runtime.InteropServices.ICustomQueryInterface, global::WinRT.IWinRTObject, global::System.Runtime.InteropServices.IDynamicInterfaceCastable
    {
        /// <summary>
        /// Read from _inner; identity, hashing and registration all use this pointer.
        /// </summary>
        private global::System.IntPtr ThisPtr => _inner is null ? ((global::WinRT.IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_ICharacterEncoding => _inner;
        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_ICharacterEncodingFactory
        {
            get
            {
                var _obj = ___objRef_global__FFmpegInteropX_ICharacterEncodingFactory;
                // Reuses the cached creation factory only within the COM context it was obtained
                // in; otherwise it is fetched again and the cache is overwritten.
                if (_obj is not null && _obj.IsInCurrentContext)
                {
                    return _obj;
                }
                return ___objRef_global__FFmpegInteropX_ICharacterEncodingFactory = global::WinRT.ActivationFactory.Get("FFmpegInteropX.CharacterEncoding", global::ABI.FFmpegInteropX.ICharacterEncodingFactoryMethods.IID);
            }
        }
        public CharacterEncoding(int codePage, string name, string description)
        {
            // codePage, name and description are passed to the native factory as given, with no
            // managed validation of the code page value.
            global::System.IntPtr __instance = _ICharacterEncodingFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_ICharacterEncodingFactory, codePage, name, description);
            try
            {
                _inner = global::WinRT.ComWrappersSupport.GetObjectReferenceForInterface(__instance, global::ABI.FFmpegInteropX.ICharacterEncodingMethods.IID, false);
            }
            finally
            {
                // Releases the raw pointer from CreateInstance whether or not wrapping succeeded.
                global::WinRT.MarshalInspectable<object>.DisposeAbi(__instance);
            }
            // Comes after _inner is assigned, because ThisPtr reads it.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            global::WinRT.ComWrappersHelper.Init(_inner, false);
        }
        public static I As<I>() => global::WinRT.ActivationFactory.Get("FFmpegInteropX.CharacterEncoding").AsInterface<I>();

        private static global::WinRT.IObjectReference _objRef_global__FFmpegInteropX_ICharacterEncodingStatics
        {
            get
            {
                var _obj = ___objRef_global__FFmpegInteropX_ICharacterEncodingStatics;
                // Same context check as the creation factory, but for the statics interface used
                // by ASCII, AllEncodings, SystemLocale and UTF8.
                if (_obj is not null && _obj.IsInCurrentContext)
                {
                    return _obj;
                }
                return ___objRef_global__FFmpegInteropX_ICharacterEncodingStatics = global::WinRT.ActivationFactory.Get("FFmpegInteropX.CharacterEncoding", global::ABI.FFmpegInteropX.ICharacterEncodingStaticsMethods.IID);
            }
        }
        /// <summary>
        /// Each static getter is a native call with no managed caching. Since == compares pointers,
        /// two reads compare equal only if the native side hands back the same pointer both times.
        /// </summary>
        public static global::FFmpegInteropX.CharacterEncoding ASCII {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingStaticsMethods.get_ASCII(_objRef_global__FFmpegInteropX_ICharacterEncodingStatics);
            }
        }
        /// <summary>
        /// The list is requested from the native statics interface on every read and is not cached
        /// here.
        /// </summary>
        public static global::System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.CharacterEncoding> AllEncodings {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingStaticsMethods.get_AllEncodings(_objRef_global__FFmpegInteropX_ICharacterEncodingStatics);
            }
        }
        public static global::FFmpegInteropX.CharacterEncoding SystemLocale {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingStaticsMethods.get_SystemLocale(_objRef_global__FFmpegInteropX_ICharacterEncodingStatics);
            }
        }
        public static global::FFmpegInteropX.CharacterEncoding UTF8 {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingStaticsMethods.get_UTF8(_objRef_global__FFmpegInteropX_ICharacterEncodingStatics);
            }
        }
        public static global::FFmpegInteropX.CharacterEncoding FromAbi(global::System.IntPtr thisPtr) => thisPtr == global::System.IntPtr.Zero ? null : global::WinRT.MarshalInspectable<global::FFmpegInteropX.CharacterEncoding>.FromAbi(thisPtr);
        /// <summary>
        /// Wraps an existing native object by querying it for ICharacterEncoding, without touching
        /// either factory.
        /// </summary>
        internal CharacterEncoding(global::WinRT.IObjectReference objRef) => _inner = objRef.As(global::ABI.FFmpegInteropX.ICharacterEncodingMethods.IID);
        /// <summary>
        /// Equality is by native pointer. An encoding built with the same code page as UTF8 is not
        /// equal to it unless both share one native object.
        /// </summary>
        public static bool operator ==(CharacterEncoding x, CharacterEncoding y) => (x?.ThisPtr ?? global::System.IntPtr.Zero) == (y?.ThisPtr ?? global::System.IntPtr.Zero);
        public static bool operator !=(CharacterEncoding x, CharacterEncoding y) => !(x == y);
        public bool Equals(CharacterEncoding other) => this == other;
        public override bool Equals(object obj) => obj is CharacterEncoding that && this == that;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool global::WinRT.IWinRTObject.HasUnwrappableNativeObject => true;
        global::WinRT.IObjectReference global::WinRT.IWinRTObject.NativeObject => _inner;
        private global::System.Collections.Concurrent.ConcurrentDictionary<global::System.RuntimeTypeHandle, global::WinRT.IObjectReference> MakeQueryInterfaceCache()
        {
            // The compare-exchange lets only the first dictionary be stored; racing callers all
            // return it.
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

        public string Description {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingMethods.get_Description(_objRef_global__FFmpegInteropX_ICharacterEncoding);
            }
        }
        public string Name {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingMethods.get_Name(_objRef_global__FFmpegInteropX_ICharacterEncoding);
            }
        }
        /// <summary>
        /// The code page comes back from the native object as an int; nothing here converts or
        /// checks it.
        /// </summary>
        public int WindowsCodePage {
            get
            {
                return global::ABI.FFmpegInteropX.ICharacterEncodingMethods.get_WindowsCodePage(_objRef_global__FFmpegInteropX_ICharacterEncoding);
            }
        }
        private bool IsOverridableInterface(global::System.Guid iid) => false;
        unsafe global::System.Runtime.InteropServices.CustomQueryInterfaceResult global::System.Runtime.InteropServices.ICustomQueryInterface.GetInterface(ref global::System.Guid iid, out nint ppv)
        {
            ppv = default;
            if (IsOverridableInterface(iid) || global::WinRT.Interop.IID.IID_IInspectable == iid) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
            // Interfaces other than IInspectable are looked up on the native object and counted as
            // handled when the HRESULT is non-negative.
            if (((global::WinRT.IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0) return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.Handled;
            return global::System.Runtime.InteropServices.CustomQueryInterfaceResult.NotHandled;
        }
    }
}
