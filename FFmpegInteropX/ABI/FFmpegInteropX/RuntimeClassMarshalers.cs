/*
 * Converts six media-related classes between their managed wrappers and raw native interface
 * pointers, one object or a whole array at a time, and releases what those conversions produce.
 * Each class gets the same static struct. CreateMarshaler or CreateMarshaler2 builds a reference
 * whose raw pointer GetAbi reads while a native call runs. FromManaged hands out a pointer that
 * the receiver then owns, and FromAbi turns an incoming pointer back into a managed object. Every
 * create or FromManaged call needs its matching Dispose method afterwards, and each struct has a
 * factory attribute whose CreateInstance wraps an existing native reference in a managed object.
 */
using System;
using System.ComponentModel;
using WinRT;
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Holds no state; every member passes straight through to the C#/WinRT marshaling helpers,
    /// typed for the media source class and keyed by its interface identifier.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct FFmpegMediaSource
    {
        /// <summary>
        /// A null object yields a null reference, which GetAbi then maps to a zero pointer. The
        /// true argument lets the helper reuse the native reference when obj already wraps one,
        /// instead of building a new wrapper. Release the result with DisposeMarshaler.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::FFmpegInteropX.FFmpegMediaSource obj) => obj is not null ? MarshalInspectable<global::FFmpegInteropX.FFmpegMediaSource>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IFFmpegMediaSourceMethods.IID, true) : null;
        /// <summary>
        /// Returns a value-type reference instead of an IObjectReference object. Unlike
        /// CreateMarshaler it does not test obj for null itself; FromManaged does that test before
        /// calling it.
        /// </summary>
        public static ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.FFmpegMediaSource obj) => MarshalInspectable<object>.CreateMarshaler2(obj, IFFmpegMediaSourceMethods.IID, true);

        /// <summary>
        /// The pointer read here is borrowed from the marshaler, so it stays valid only until that
        /// marshaler is disposed. The null check matches the null result CreateMarshaler gives for
        /// a null object.
        /// </summary>
        public static nint GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : MarshalInterfaceHelper<object>.GetAbi(value);
        /// <summary>
        /// Delegates to the projected class, which wraps the incoming native pointer in a managed
        /// object. Nothing in this method releases the incoming pointer, so the caller's own
        /// reference is left as it was.
        /// </summary>
        public static global::FFmpegInteropX.FFmpegMediaSource FromAbi(nint thisPtr) => global::FFmpegInteropX.FFmpegMediaSource.FromAbi(thisPtr);
        /// <summary>
        /// Detach gives the new reference to the caller, who then owns it and must release it with
        /// DisposeAbi. A null object becomes the zero pointer, with no reference taken. Example:
        /// one FromManaged call followed by one DisposeAbi on the returned pointer balances the
        /// single reference taken.
        /// </summary>
        public static nint FromManaged(global::FFmpegInteropX.FFmpegMediaSource obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (nint)0;
        /// <summary>
        /// Builds one marshaler per element through CreateMarshaler2. The returned array keeps
        /// those references alive until DisposeMarshalerArray runs, and GetAbiArray reads the
        /// native pointer block from it.
        /// </summary>
        public static MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.FFmpegMediaSource[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        /// <summary>
        /// box carries the marshaler array produced by CreateMarshalerArray. The returned length
        /// and data pointer borrow from that array and are valid only until it is disposed.
        /// </summary>
        public static (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.GetAbiArray(box);
        /// <summary>
        /// Converts each element pointer of the native array held in box with FromAbi, giving a
        /// managed array with one entry per native element.
        /// </summary>
        public static global::FFmpegInteropX.FFmpegMediaSource[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Fills an existing managed array from the native array in box, using the same per-element
        /// FromAbi conversion as FromAbiArray rather than allocating a new array.
        /// </summary>
        public static void CopyAbiArray(global::FFmpegInteropX.FFmpegMediaSource[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Fills a newly allocated native pointer block through FromManaged, so each non-null
        /// element contributes an owned reference and each null element a zero entry.
        /// DisposeAbiArray releases the whole block.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.FFmpegMediaSource[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.FromManagedArray(array, (o) => FromManaged(o));
        /// <summary>
        /// Undoes CreateMarshaler. Dispose each marshaler once, after the native call that used its
        /// pointer has returned, because GetAbi's pointer is no longer valid afterwards.
        /// </summary>
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.FFmpegMediaSource>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases the reference handed out by FromManaged. DisposeAbiArray does the same for
        /// every entry of a FromManagedArray block and also frees the block itself.
        /// </summary>
        public static void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// The runtime uses this when it needs a managed wrapper for a native object of this class.
    /// CreateInstance passes the object's existing reference to the wrapper's constructor, so no
    /// new native object is created.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class FFmpegMediaSourceRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(IInspectable inspectable) => new global::FFmpegInteropX.FFmpegMediaSource(inspectable.ObjRef);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Same static marshaling members as the media source helpers, specialized for FormatInfo and
    /// keyed by IFormatInfoMethods.IID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct FormatInfo
    {
        public static IObjectReference CreateMarshaler(global::FFmpegInteropX.FormatInfo obj) => obj is not null ? MarshalInspectable<global::FFmpegInteropX.FormatInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IFormatInfoMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.FormatInfo obj) => MarshalInspectable<object>.CreateMarshaler2(obj, IFormatInfoMethods.IID, true);

        public static nint GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::FFmpegInteropX.FormatInfo FromAbi(nint thisPtr) => global::FFmpegInteropX.FormatInfo.FromAbi(thisPtr);
        public static nint FromManaged(global::FFmpegInteropX.FormatInfo obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (nint)0;
        public static MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.FormatInfo[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.GetAbiArray(box);
        public static global::FFmpegInteropX.FormatInfo[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.FromAbiArray(box, FromAbi);
        /// <summary>
        /// Inside this namespace FormatInfo.FromAbi resolves to this struct's own FromAbi, which
        /// calls the projected class. The result therefore matches the other CopyAbiArray helpers.
        /// </summary>
        public static void CopyAbiArray(global::FFmpegInteropX.FormatInfo[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.CopyAbiArray(array, box, FormatInfo.FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.FormatInfo[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.FormatInfo>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Wraps native format objects handed to managed code, reusing their reference as the media
    /// source factory does.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class FormatInfoRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(IInspectable inspectable) => new global::FFmpegInteropX.FormatInfo(inspectable.ObjRef);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Same marshaling members for audio stream objects, keyed by IAudioStreamInfoMethods.IID, so
    /// every pointer handed out is for that interface.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct AudioStreamInfo
    {
        public static IObjectReference CreateMarshaler(global::FFmpegInteropX.AudioStreamInfo obj) => obj is not null ? MarshalInspectable<global::FFmpegInteropX.AudioStreamInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IAudioStreamInfoMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.AudioStreamInfo obj) => MarshalInspectable<object>.CreateMarshaler2(obj, IAudioStreamInfoMethods.IID, true);

        public static nint GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::FFmpegInteropX.AudioStreamInfo FromAbi(nint thisPtr) => global::FFmpegInteropX.AudioStreamInfo.FromAbi(thisPtr);
        public static nint FromManaged(global::FFmpegInteropX.AudioStreamInfo obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (nint)0;
        public static MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.AudioStreamInfo[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.GetAbiArray(box);
        public static global::FFmpegInteropX.AudioStreamInfo[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::FFmpegInteropX.AudioStreamInfo[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Example: for an array of three entries whose middle one is null, the native block holds
        /// an owned pointer, a zero, and an owned pointer. DisposeAbiArray later releases the two
        /// real references.
        /// </summary>
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.AudioStreamInfo[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.AudioStreamInfo>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Gives audio stream objects coming from native code a managed wrapper built on their existing
    /// reference.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class AudioStreamInfoRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(IInspectable inspectable) => new global::FFmpegInteropX.AudioStreamInfo(inspectable.ObjRef);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Same marshaling members for chapter objects, keyed by IChapterInfoMethods.IID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct ChapterInfo
    {
        public static IObjectReference CreateMarshaler(global::FFmpegInteropX.ChapterInfo obj) => obj is not null ? MarshalInspectable<global::FFmpegInteropX.ChapterInfo>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, IChapterInfoMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.ChapterInfo obj) => MarshalInspectable<object>.CreateMarshaler2(obj, IChapterInfoMethods.IID, true);

        public static nint GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::FFmpegInteropX.ChapterInfo FromAbi(nint thisPtr) => global::FFmpegInteropX.ChapterInfo.FromAbi(thisPtr);
        public static nint FromManaged(global::FFmpegInteropX.ChapterInfo obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (nint)0;
        /// <summary>
        /// For an array passed into a native call, the order is CreateMarshalerArray, then
        /// GetAbiArray for the call, then DisposeMarshalerArray. Put the dispose in a finally block
        /// so the element references are released even when the call throws.
        /// </summary>
        public static MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.ChapterInfo[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.GetAbiArray(box);
        public static global::FFmpegInteropX.ChapterInfo[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::FFmpegInteropX.ChapterInfo[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.ChapterInfo[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        /// <summary>
        /// Releases every element marshaler held by the array from CreateMarshalerArray. Any
        /// pointer block read from it by GetAbiArray must not be used after this.
        /// </summary>
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.ChapterInfo>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Builds managed chapter wrappers around native chapter objects, reusing the reference they
    /// already carry.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class ChapterInfoRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(IInspectable inspectable) => new global::FFmpegInteropX.ChapterInfo(inspectable.ObjRef);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Same marshaling members for text encoding objects, keyed by ICharacterEncodingMethods.IID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CharacterEncoding
    {
        /// <summary>
        /// The generic argument here is the projected class. CreateMarshaler2 and the dispose
        /// helpers use object instead, since they only create or release references.
        /// </summary>
        public static IObjectReference CreateMarshaler(global::FFmpegInteropX.CharacterEncoding obj) => obj is not null ? MarshalInspectable<global::FFmpegInteropX.CharacterEncoding>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ICharacterEncodingMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.CharacterEncoding obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICharacterEncodingMethods.IID, true);

        public static nint GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::FFmpegInteropX.CharacterEncoding FromAbi(nint thisPtr) => global::FFmpegInteropX.CharacterEncoding.FromAbi(thisPtr);
        /// <summary>
        /// Zero is returned for null without touching the marshaling helpers, so callers can pass
        /// an unset encoding straight through.
        /// </summary>
        public static nint FromManaged(global::FFmpegInteropX.CharacterEncoding obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (nint)0;
        public static MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.CharacterEncoding[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.GetAbiArray(box);
        public static global::FFmpegInteropX.CharacterEncoding[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::FFmpegInteropX.CharacterEncoding[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.CharacterEncoding[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.CharacterEncoding>.DisposeMarshalerArray(array);
        public static void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Builds managed encoding wrappers from native encoding objects using their existing
    /// reference.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CharacterEncodingRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        public override object CreateInstance(IInspectable inspectable) => new global::FFmpegInteropX.CharacterEncoding(inspectable.ObjRef);
    }
}
namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// Same marshaling members for codec-required event arguments, keyed by
    /// ICodecRequiredEventArgsMethods.IID.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public struct CodecRequiredEventArgs
    {
        public static IObjectReference CreateMarshaler(global::FFmpegInteropX.CodecRequiredEventArgs obj) => obj is not null ? MarshalInspectable<global::FFmpegInteropX.CodecRequiredEventArgs>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, ICodecRequiredEventArgsMethods.IID, true) : null;
        public static ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.CodecRequiredEventArgs obj) => MarshalInspectable<object>.CreateMarshaler2(obj, ICodecRequiredEventArgsMethods.IID, true);

        public static nint GetAbi(IObjectReference value) => value is null ? IntPtr.Zero : MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::FFmpegInteropX.CodecRequiredEventArgs FromAbi(nint thisPtr) => global::FFmpegInteropX.CodecRequiredEventArgs.FromAbi(thisPtr);
        public static nint FromManaged(global::FFmpegInteropX.CodecRequiredEventArgs obj) => obj is not null ? CreateMarshaler2(obj).Detach() : (nint)0;
        public static MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.CodecRequiredEventArgs[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.GetAbiArray(box);
        public static global::FFmpegInteropX.CodecRequiredEventArgs[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::FFmpegInteropX.CodecRequiredEventArgs[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.CodecRequiredEventArgs[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(IObjectReference value) => MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.CodecRequiredEventArgs>.DisposeMarshalerArray(array);
        /// <summary>
        /// A pointer from FromManaged must go here, not to DisposeMarshaler, which expects the
        /// reference object returned by CreateMarshaler.
        /// </summary>
        public static void DisposeAbi(nint abi) => MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class CodecRequiredEventArgsRcwFactoryAttribute : WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Takes over the inspectable's existing object reference instead of copying the native
        /// object, so the managed wrapper points at the same native instance.
        /// </summary>
        public override object CreateInstance(IInspectable inspectable) => new global::FFmpegInteropX.CodecRequiredEventArgs(inspectable.ObjRef);
    }
}
