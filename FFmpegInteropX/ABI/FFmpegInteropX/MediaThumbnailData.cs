/*
 * Handles MediaThumbnailData crossing between managed code and the native library as an interface
 * pointer. Managed instances are turned into references by CreateMarshaler or CreateMarshaler2, or
 * into caller-owned pointers by FromManaged. Native pointers become managed objects through
 * FromAbi. Cleanup must use the Dispose method that pairs with the way the reference was created,
 * and the array methods repeat each step per element. The attribute class wraps native thumbnail
 * objects in the managed type when the runtime creates them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using WinRT;

namespace ABI.FFmpegInteropX
{
    using FFmpegInteropX;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaThumbnailData
    {
        /// <summary>
        /// A null thumbnail returns null with no reference taken. Otherwise the reference targets
        /// the interface identified by IMediaThumbnailDataMethods.IID.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::FFmpegInteropX.MediaThumbnailData obj) { if (obj is null) { return null; }
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.MediaThumbnailData>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(
                obj,
                ABI.FFmpegInteropX.IMediaThumbnailDataMethods.IID);

        }
        /// <summary>
        /// A struct-based alternative to CreateMarshaler, and the one used when a pointer is to be
        /// detached or an array built.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.MediaThumbnailData obj)
        {
            return global::WinRT.MarshalInspectable<object>.CreateMarshaler2(
                obj,
                ABI.FFmpegInteropX.IMediaThumbnailDataMethods.IID);
        }

        /// <summary>
        /// Zero stands for a missing reference, so null thumbnail data reaches native code as a
        /// null pointer.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static unsafe global::FFmpegInteropX.MediaThumbnailData FromAbi(nint thisPtr)
        {
            return global::FFmpegInteropX.MediaThumbnailData.FromAbi(thisPtr);
        }

        /// <summary>
        /// Detach moves ownership of the reference into the returned pointer. The receiver must
        /// release it with DisposeAbi, except when null input gives zero.
        /// </summary>
        public static nint FromManaged(global::FFmpegInteropX.MediaThumbnailData obj) => obj is null ? default : CreateMarshaler2(obj).Detach();

        /// <summary>
        /// Every element gets its own CreateMarshaler2 reference, and all of them are held until
        /// DisposeMarshalerArray runs.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.MediaThumbnailData[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.GetAbiArray(box);
        public static unsafe global::FFmpegInteropX.MediaThumbnailData[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::FFmpegInteropX.MediaThumbnailData[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.MediaThumbnailData[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.FromManagedArray(array, (o) => FromManaged(o));

        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaThumbnailData>.DisposeMarshalerArray(array);
        /// <summary>
        /// Frees a pointer made by FromManaged. DisposeAbiArray plays the same role for the result
        /// of FromManagedArray.
        /// </summary>
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaThumbnailDataRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed MediaThumbnailData around the inspectable's object reference when the
        /// runtime must project a native instance of this class.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) =>
            new global::FFmpegInteropX.MediaThumbnailData(inspectable.ObjRef);
    }
}
