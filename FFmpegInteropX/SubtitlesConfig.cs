/*
 * Wraps a native subtitle settings object whose properties are read and written straight through
 * to native code, each access being one call on _inner. There is no public constructor: an
 * instance arises from a native pointer through FromAbi or from an existing object reference
 * through the internal constructor. Nothing is stored on the managed side, so a value set here is
 * visible to every other holder of the same native object, and a read reflects the native state at
 * that moment. Equality and hashing follow the native pointer.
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
    [WindowsRuntimeHelperType(typeof(ABI.FFmpegInteropX.SubtitlesConfig))]
    [ABI.FFmpegInteropX.SubtitlesConfigRcwFactory]
    [global::WinRT.ProjectedRuntimeClass(typeof(ISubtitlesConfig))]
    public sealed partial class SubtitlesConfig : ICustomQueryInterface, IWinRTObject, IDynamicInterfaceCastable
    {
        /// <summary>
        /// Native pointer used as this wrapper's identity by equality and hashing; it reads _inner,
        /// so it is only meaningful once _inner is set.
        /// </summary>
        private IntPtr ThisPtr => _inner is null ? ((IWinRTObject)this).NativeObject.ThisPtr : _inner.ThisPtr;
        /// <summary>
        /// Every property goes through this accessor, which is _inner itself, so no further
        /// interface query is needed.
        /// </summary>
        private IObjectReference _objRef_global__FFmpegInteropX_ISubtitlesConfig => _inner;
        /// <summary>
        /// Creates a <see cref="global::FFmpegInteropX.SubtitlesConfig"/> from the native pointers for the object and default interface.
        /// </summary>
        /// <param name="thisPtr">Pointer to the current type representing <see cref="global::FFmpegInteropX.SubtitlesConfig"/>.</param>
        public static SubtitlesConfig FromAbi(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : (SubtitlesConfig)WinRT.MarshalInspectable<global::FFmpegInteropX.SubtitlesConfig>.FromAbi(thisPtr);
        /// <summary>
        /// Initializes a new instance of the <see cref="global::FFmpegInteropX.SubtitlesConfig"/> class dynamically.
        /// </summary>
        /// <param name="objRef">Object reference with dynamic type information.</param>
        /// <remarks>This constructor is used when the actual type is defined dynamically at runtime and differs from the projection.</remarks>
        internal SubtitlesConfig(WinRT.IObjectReference objRef)
        {
            // Queries objRef for the settings interface instead of storing it as given, so every
            // property call below goes through that interface.
            _inner = objRef.As(ABI.FFmpegInteropX.ISubtitlesConfigMethods.IID);
        }
        /// <summary>
        /// Compares native pointers, not managed references: two wrappers over one native object
        /// are equal even if they are different .NET instances, and two nulls are equal because
        /// both become IntPtr.Zero.
        /// </summary>
        public static bool operator ==(SubtitlesConfig x, SubtitlesConfig y) => (x is null ? IntPtr.Zero : x.ThisPtr) == (y is null ? IntPtr.Zero : y.ThisPtr);
        public static bool operator !=(SubtitlesConfig x, SubtitlesConfig y) => !(x == y);
        public bool Equals(SubtitlesConfig other) => this == other;
        public override bool Equals(object obj) => obj is SubtitlesConfig that && this == that;
        /// <summary>
        /// Hashes the same pointer that == compares, so equal wrappers give equal hash codes.
        /// </summary>
        public override int GetHashCode() => ThisPtr.GetHashCode();
        bool IWinRTObject.HasUnwrappableNativeObject => true;
        IObjectReference IWinRTObject.NativeObject => _inner;
        /// <summary>
        /// Created on first request; CompareExchange keeps whichever dictionary was stored first,
        /// so racing threads share one cache and a loser's copy is dropped.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> MakeQueryInterfaceCache()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _queryInterfaceCache, new ConcurrentDictionary<RuntimeTypeHandle, IObjectReference>(), null);
            return _queryInterfaceCache;
        }
        ConcurrentDictionary<RuntimeTypeHandle, IObjectReference> IWinRTObject.QueryInterfaceCache => _queryInterfaceCache ?? MakeQueryInterfaceCache();
        /// <summary>
        /// Same first-one-wins lazy creation as the interface cache.
        /// </summary>
        private ConcurrentDictionary<RuntimeTypeHandle, object> MakeAdditionalTypeData()
        {
            global::System.Threading.Interlocked.CompareExchange(ref _additionalTypeData, new ConcurrentDictionary<RuntimeTypeHandle, object>(), null);
            return _additionalTypeData;
        }
        ConcurrentDictionary<RuntimeTypeHandle, object> IWinRTObject.AdditionalTypeData => _additionalTypeData ?? MakeAdditionalTypeData();
        /// <summary>
        /// Every setter below passes its value to native code unchanged; this wrapper checks no
        /// ranges, so a negative or zero TimeSpan, for example, reaches the native side as given.
        /// </summary>
        public TimeSpan AdditionalSubtitleDuration
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_AdditionalSubtitleDuration(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_AdditionalSubtitleDuration(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        /// <summary>
        /// Bool settings cost one native call per read or write; toggling several means several
        /// separate calls, none grouped by this wrapper.
        /// </summary>
        public bool AutoSelectForcedSubtitles
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_AutoSelectForcedSubtitles(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_AutoSelectForcedSubtitles(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public string DefaultExternalSubtitleStreamName
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_DefaultExternalSubtitleStreamName(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_DefaultExternalSubtitleStreamName(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public string DefaultStreamName
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_DefaultStreamName(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_DefaultStreamName(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        /// <summary>
        /// DefaultSubtitleDelay is a TimeSpan like the durations, and its sign is not checked here
        /// either.
        /// </summary>
        public TimeSpan DefaultSubtitleDelay
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_DefaultSubtitleDelay(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_DefaultSubtitleDelay(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public CharacterEncoding ExternalSubtitleAnsiEncoding
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_ExternalSubtitleAnsiEncoding(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_ExternalSubtitleAnsiEncoding(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public CharacterEncoding ExternalSubtitleEncoding
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_ExternalSubtitleEncoding(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_ExternalSubtitleEncoding(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        /// <summary>
        /// MinimumSubtitleDuration, ModifiedSubtitleDurationGap and
        /// PreventModifiedSubtitleDurationOverlap are stored independently; this wrapper does not
        /// check them against one another, so any combination is passed on.
        /// </summary>
        public TimeSpan MinimumSubtitleDuration
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_MinimumSubtitleDuration(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_MinimumSubtitleDuration(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public TimeSpan ModifiedSubtitleDurationGap
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_ModifiedSubtitleDurationGap(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_ModifiedSubtitleDurationGap(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public bool OverrideSubtitleStyles
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_OverrideSubtitleStyles(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_OverrideSubtitleStyles(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public bool PreventModifiedSubtitleDurationOverlap
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_PreventModifiedSubtitleDurationOverlap(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_PreventModifiedSubtitleDurationOverlap(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        /// <summary>
        /// Region and style are WinRT objects; the getter returns a managed wrapper for whatever
        /// object the native side holds at the time of the call.
        /// </summary>
        public Windows.Media.Core.TimedTextRegion SubtitleRegion
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_SubtitleRegion(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_SubtitleRegion(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public Windows.Media.Core.TimedTextStyle SubtitleStyle
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_SubtitleStyle(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_SubtitleStyle(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }

        public bool UseEmbeddedSubtitleFonts
        {
            get => ABI.FFmpegInteropX.ISubtitlesConfigMethods.get_UseEmbeddedSubtitleFonts(_objRef_global__FFmpegInteropX_ISubtitlesConfig);
            set => ABI.FFmpegInteropX.ISubtitlesConfigMethods.set_UseEmbeddedSubtitleFonts(_objRef_global__FFmpegInteropX_ISubtitlesConfig, value);
        }
        /// <summary>
        /// Always false, so no interface is reserved for managed overriding and every request other
        /// than IInspectable goes to the native object.
        /// </summary>
        private bool IsOverridableInterface(Guid iid) => false;
        CustomQueryInterfaceResult ICustomQueryInterface.GetInterface(ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            // IInspectable is left NotHandled so the runtime answers it itself rather than the
            // native object.
            if (IsOverridableInterface(iid) || WinRT.Interop.IID.IID_IInspectable == iid)
            {
                return CustomQueryInterfaceResult.NotHandled;
            }
            // A non-negative HRESULT from TryAs means the native object supports the interface and
            // ppv holds its pointer; any failure ends as NotHandled.
            if (((IWinRTObject)this).NativeObject.TryAs(iid, out ppv) >= 0)
            {
                return CustomQueryInterfaceResult.Handled;
            }
            return CustomQueryInterfaceResult.NotHandled;
        }
    }
}
