/*
 * Marshals MediaSourceConfig between its managed projection and native interface pointers for
 * every call that passes one to the native library. CreateMarshaler and CreateMarshaler2 make
 * references that the caller keeps for the call. FromManaged makes a pointer whose ownership
 * passes to the receiver. FromAbi wraps pointers coming back. Each creation path has its own
 * Dispose counterpart, the array forms work element by element, and the RCW factory attribute
 * builds the managed object for native MediaSourceConfig instances.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using WinRT;

namespace ABI.FFmpegInteropX
{
    using FFmpegInteropX;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct MediaSourceConfig
    {
        /// <summary>
        /// Returns null for a null config. Otherwise it returns an IObjectReference bound to the
        /// interface that IMediaSourceConfigMethods.IID names.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::FFmpegInteropX.MediaSourceConfig obj) { if (obj is null) { return null; }
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.MediaSourceConfig>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(
                obj,
                ABI.FFmpegInteropX.IMediaSourceConfigMethods.IID);

        }
        /// <summary>
        /// Returns a struct reference instead of a heap object. FromManaged and
        /// CreateMarshalerArray rely on this form.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.MediaSourceConfig obj)
        {
            return global::WinRT.MarshalInspectable<object>.CreateMarshaler2(
                obj,
                ABI.FFmpegInteropX.IMediaSourceConfigMethods.IID);
        }

        /// <summary>
        /// Gives a null native pointer when there is no reference, so a null config reaches native
        /// code as null.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static unsafe global::FFmpegInteropX.MediaSourceConfig FromAbi(nint thisPtr)
        {
            return global::FFmpegInteropX.MediaSourceConfig.FromAbi(thisPtr);
        }

        /// <summary>
        /// Detaching the value means this method keeps no reference. Whoever receives the pointer
        /// must free it with DisposeAbi, unless the config was null and the pointer is zero.
        /// </summary>
        public static nint FromManaged(global::FFmpegInteropX.MediaSourceConfig obj) => obj is null ? default : CreateMarshaler2(obj).Detach();

        /// <summary>
        /// Makes one CreateMarshaler2 reference for each config in the array. DisposeMarshalerArray
        /// must free the whole set afterwards.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.MediaSourceConfig[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.GetAbiArray(box);
        public static unsafe global::FFmpegInteropX.MediaSourceConfig[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::FFmpegInteropX.MediaSourceConfig[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.MediaSourceConfig[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Frees only what CreateMarshaler returned. Pointers from FromManaged must go to
        /// DisposeAbi instead.
        /// </summary>
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.MediaSourceConfig>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class MediaSourceConfigRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// When the runtime projects a native MediaSourceConfig, this wraps the inspectable's
        /// object reference in the managed class.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) =>
            new global::FFmpegInteropX.MediaSourceConfig(inspectable.ObjRef);
    }
}
