/*
 * Wraps a native subtitle stream object so managed code can read its details, each read being one
 * call into native code. The public constructor gets the native class factory, has it create the
 * object and keeps the returned interface reference in _inner, which the other members use.
 * General stream details such as name, language and bitrate go through a second reference to the
 * stream interface, queried lazily on first use. Equality and hashing follow the native pointer,
 * so two wrappers over one native object compare equal.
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
    [WindowsRuntimeHelperType(typeof(ABI.FFmpegInteropX.SubtitleStreamInfo))]
    [ABI.FFmpegInteropX.SubtitleStreamInfoRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ISubtitleStreamInfo))]
    public sealed partial class SubtitleStreamInfo : IStreamInfo, ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable
    {
        /// <summary>
        /// Native pointer that gives this wrapper its identity for equality, hashing and the
        /// registration in the constructor; it reads _inner, so it is only meaningful once _inner
        /// is set.
        /// </summary>
        private IntPtr ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        private IObjectReference _objRef_global__FFmpegInteropX_ISubtitleStreamInfo => _inner;
        /// <summary>
        /// Queries the native object for the stream interface; CompareExchange stores the result
        /// only while the field is still null, so racing threads all return the one reference that
        /// landed there.
        /// </summary>
        private IObjectReference Make___objRef_global__FFmpegInteropX_IStreamInfo()
        {
            global::System.Threading.Interlocked.CompareExchange(ref ___objRef_global__FFmpegInteropX_IStreamInfo, (IObjectReference)((IWinRTObject)this).NativeObject.As<WinRT.Interop.IUnknownVftbl>(ABI.FFmpegInteropX.IStreamInfoMethods.IID), null);
            return ___objRef_global__FFmpegInteropX_IStreamInfo;
        }
        private IObjectReference _objRef_global__FFmpegInteropX_IStreamInfo => ___objRef_global__FFmpegInteropX_IStreamInfo ?? Make___objRef_global__FFmpegInteropX_IStreamInfo();
        /// <summary>
        /// Cached factory, fetched again when the cache is empty or holds a reference from another
        /// COM context, so a call always uses a factory obtained in its own context.
        /// </summary>
        private static IObjectReference _objRef_global__FFmpegInteropX_ISubtitleStreamInfoFactory
        {
            get
            {
                var o = ___objRef_global__FFmpegInteropX_ISubtitleStreamInfoFactory;
                if(o is null || !o.IsInCurrentContext)
                {
                    return ___objRef_global__FFmpegInteropX_ISubtitleStreamInfoFactory = WinRT.ActivationFactory.Get("FFmpegInteropX.SubtitleStreamInfo", ABI.FFmpegInteropX.ISubtitleStreamInfoFactoryMethods.IID);
                }
                return o;
            }
        }
        public SubtitleStreamInfo(string name, string language, string codecName, StreamDisposition disposition, bool isDefault, bool isForced, Windows.Media.Core.TimedMetadataTrack track, bool isExternal, int streamIndex)
        {
            // The factory builds the native object from all nine arguments and returns a raw
            // pointer that this constructor must release.
            IntPtr thisPtr = _ISubtitleStreamInfoFactoryMethods.CreateInstance(_objRef_global__FFmpegInteropX_ISubtitleStreamInfoFactory, name, language, codecName, disposition, isDefault, isForced, track, isExternal, streamIndex);
            // The finally block releases that raw pointer even when wrapping it throws.
            try
            {
                _inner = WinRT.ComWrappersSupport.GetObjectReferenceForInterface(thisPtr, ABI.FFmpegInteropX.ISubtitleStreamInfoMethods.IID, false);
            }
            finally
            {
                WinRT.MarshalInspectable<object>.DisposeAbi(thisPtr);
            }
            // Must come after _inner is assigned, because ThisPtr reads it.
            WinRT.ComWrappersSupport.RegisterObjectForInterface(this, ThisPtr);
            WinRT.ComWrappersHelper.Init(_inner, false);
        }
        /// <summary>
        /// Creates a <see cref="global::FFmpegInteropX.SubtitleStreamInfo"/> from the native pointers for the object and default interface.
        /// </summary>
        /// <param name="thisPtr">Pointer to the current type representing <see cref="global::FFmpegInteropX.SubtitleStreamInfo"/>.</param>
        public static SubtitleStreamInfo FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : (SubtitleStreamInfo)WinRT.MarshalInspectable<global::FFmpegInteropX.SubtitleStreamInfo>.FromAbi(thisPtr);
        /// <summary>
        /// Initializes a new instance of the <see cref="global::FFmpegInteropX.SubtitleStreamInfo"/> class dynamically.
        /// </summary>
        /// <param name="objRef">Object reference with dynamic type information.</param>
        /// <remarks>This constructor is used when the actual type is defined dynamically at runtime and differs from the projection.</remarks>
        internal SubtitleStreamInfo(WinRT.IObjectReference objRef)
        {
            // Queries objRef for the subtitle interface rather than storing it as given, so _inner
            // holds that interface whichever one objRef was for.
            _inner = objRef.As(ABI.FFmpegInteropX.ISubtitleStreamInfoMethods.IID);
        }
        /// <summary>
        /// Compares native pointers, not managed references: two wrappers over one native object
        /// are equal, and two nulls are equal because both become IntPtr.Zero.
        /// </summary>
        public static bool operator ==(SubtitleStreamInfo x, SubtitleStreamInfo y) => (x is null ? IntPtr.Zero : x.ThisPtr) == (y is null ? IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(SubtitleStreamInfo x, SubtitleStreamInfo y) => !(x == y);
        public bool Equals(SubtitleStreamInfo other) => this == other;
        public override bool Equals(object obj) => obj is SubtitleStreamInfo that && this == that;
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        IObjectReference IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Created on first request; CompareExchange keeps the first stored dictionary and a losing
        /// thread's copy is dropped.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Bitrate and the other stream-interface properties below go through the stream interface
        /// reference, so the first such read triggers its query; nothing is cached here, so every
        /// read is a fresh native call.
        /// </summary>
        public long Bitrate
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_Bitrate(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        public string CodecName
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_CodecName(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        public StreamDisposition Disposition
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_Disposition(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        public bool IsDefault
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_IsDefault(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        /// <summary>
        /// IsExternal, IsForced and SubtitleTrack use _inner directly and need no extra query.
        /// </summary>
        public bool IsExternal
        {
            get => ABI.FFmpegInteropX.ISubtitleStreamInfoMethods.get_IsExternal(_objRef_global__FFmpegInteropX_ISubtitleStreamInfo);
        }

        public bool IsForced
        {
            get => ABI.FFmpegInteropX.ISubtitleStreamInfoMethods.get_IsForced(_objRef_global__FFmpegInteropX_ISubtitleStreamInfo);
        }

        public string Language
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_Language(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        public string Name
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_Name(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        public int StreamIndex
        {
            get => ABI.FFmpegInteropX.IStreamInfoMethods.get_StreamIndex(_objRef_global__FFmpegInteropX_IStreamInfo);
        }

        public Windows.Media.Core.TimedMetadataTrack SubtitleTrack
        {
            get => ABI.FFmpegInteropX.ISubtitleStreamInfoMethods.get_SubtitleTrack(_objRef_global__FFmpegInteropX_ISubtitleStreamInfo);
        }
        private bool IsOverridableInterface(Guid iid) => false;
        /// <summary>
        /// IsOverridableInterface is always false, so every request other than IInspectable is
        /// passed to the native object; a non-negative HRESULT from TryAs means ppv holds the
        /// interface, anything else returns NotHandled.
        /// </summary>
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            // IInspectable is left NotHandled so the runtime answers it itself.
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
