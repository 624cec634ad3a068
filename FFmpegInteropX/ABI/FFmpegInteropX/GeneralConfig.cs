/*
 * Converts GeneralConfig instances between their managed projection and native interface pointers
 * for calls into and out of the native library. Managed code hands an object out with
 * CreateMarshaler or CreateMarshaler2, or with FromManaged when the receiver will own the pointer.
 * Native pointers come back through FromAbi. Every reference created must be freed by the Dispose
 * method that matches how it was made. Array forms apply the same per-item conversion, and the RCW
 * factory attribute wraps native GeneralConfig instances as they arrive.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using WinRT;

namespace ABI.FFmpegInteropX
{
    using FFmpegInteropX;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct GeneralConfig
    {
        /// <summary>
        /// Null input returns null at once, with no native call. A non-null input yields a
        /// reference held on the interface whose IID is IGeneralConfigMethods.IID.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::FFmpegInteropX.GeneralConfig obj) { if (obj is null) { return null; }
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.GeneralConfig>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(
                obj,
                ABI.FFmpegInteropX.IGeneralConfigMethods.IID);

        }
        /// <summary>
        /// This lighter variant returns a struct-based reference, and it is the form used by
        /// FromManaged and by the array builder.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.GeneralConfig obj)
        {
            return global::WinRT.MarshalInspectable<object>.CreateMarshaler2(
                obj,
                ABI.FFmpegInteropX.IGeneralConfigMethods.IID);
        }

        /// <summary>
        /// A null reference gives a default (zero) pointer, so native code receives a null
        /// interface.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static unsafe global::FFmpegInteropX.GeneralConfig FromAbi(nint thisPtr)
        {
            return global::FFmpegInteropX.GeneralConfig.FromAbi(thisPtr);
        }

        /// <summary>
        /// After Detach the caller owns the reference count and must release it through DisposeAbi.
        /// A null config gives zero and needs no release.
        /// </summary>
        public static nint FromManaged(global::FFmpegInteropX.GeneralConfig obj) => obj is null ? default : CreateMarshaler2(obj).Detach();

        /// <summary>
        /// Builds one CreateMarshaler2 reference per item, and all of them are freed together by
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.GeneralConfig[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.GetAbiArray(box);
        public static unsafe global::FFmpegInteropX.GeneralConfig[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::FFmpegInteropX.GeneralConfig[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.GeneralConfig[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.FromManagedArray(array, (o) => FromManaged(o));

        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.GeneralConfig>.DisposeMarshalerArray(array);
        /// <summary>
        /// Releases a pointer that FromManaged produced. Passing it a pointer still owned by
        /// someone else would drop a reference that is not this caller's.
        /// </summary>
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class GeneralConfigRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the native object's existing reference in a new managed GeneralConfig when the
        /// runtime creates the projection for this runtime class.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) =>
            new global::FFmpegInteropX.GeneralConfig(inspectable.ObjRef);
    }
}
