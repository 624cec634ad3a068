/*
 * Converts the projected AudioConfig between its managed wrapper and the native interface pointer,
 * both singly and in arrays, and releases what those conversions create. In CreateMarshaler,
 * GetAbi and FromManaged, a null input yields null or a zero pointer instead of a call. The
 * attribute class lets the runtime build a managed AudioConfig around a native object it receives.
 */
using global::System;

#pragma warning disable
#nullable enable
namespace ABI.FFmpegInteropX
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct AudioConfig
    {
        /// <summary>
        /// Wraps obj as the interface identified by IAudioConfigMethods.IID. The returned reference
        /// is released through DisposeMarshaler.
        /// </summary>
        public static global::WinRT.IObjectReference CreateMarshaler(global::FFmpegInteropX.AudioConfig obj) => obj is not null ? global::WinRT.MarshalInspectable<global::FFmpegInteropX.AudioConfig>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(obj, global::ABI.FFmpegInteropX.IAudioConfigMethods.IID, true) : null;
        /// <summary>
        /// This is the value-type variant used by FromManaged and the array path. FromManaged
        /// checks for null before calling it.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.AudioConfig obj) => global::WinRT.MarshalInspectable<object>.CreateMarshaler2(obj, global::ABI.FFmpegInteropX.IAudioConfigMethods.IID, true);
        public static IntPtr GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static global::FFmpegInteropX.AudioConfig FromAbi(IntPtr thisPtr) => global::FFmpegInteropX.AudioConfig.FromAbi(thisPtr);
        /// <summary>
        /// Detach moves the reference out of the marshaler to the caller, who then owns it and
        /// frees it with DisposeAbi. For example, FromManaged(null) returns IntPtr.Zero.
        /// </summary>
        public static IntPtr FromManaged(global::FFmpegInteropX.AudioConfig obj) => obj is not null ? CreateMarshaler2(obj).Detach() : default;
        /// <summary>
        /// Each element is converted with CreateMarshaler2, and the result is freed with
        /// DisposeMarshalerArray.
        /// </summary>
        public static global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.AudioConfig[] array) => global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static (int length, IntPtr data) GetAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.GetAbiArray(box);
        public static global::FFmpegInteropX.AudioConfig[] FromAbiArray(object box) => global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.FromAbiArray(box, FromAbi);
        public static void CopyAbiArray(global::FFmpegInteropX.AudioConfig[] array, object box) => global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.CopyAbiArray(array, box, FromAbi);
        /// <summary>
        /// Each element goes through FromManaged, so a null entry becomes a zero pointer.
        /// </summary>
        public static (int length, IntPtr data) FromManagedArray(global::FFmpegInteropX.AudioConfig[] array) => global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.FromManagedArray(array, (o) => FromManaged(o));
        public static void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.MarshalerArray array) => global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.AudioConfig>.DisposeMarshalerArray(array);
        public static void DisposeAbi(IntPtr abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);
        public static void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }
}
namespace ABI.FFmpegInteropX
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class AudioConfigRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Wraps the inspectable's existing object reference in a new managed AudioConfig instead
        /// of creating another native object.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable)
        {
            return new global::FFmpegInteropX.AudioConfig(inspectable.ObjRef);
        }
    }
}
