/*
 * Moves FrameGrabber objects between their managed form and raw native interface pointers so they
 * can be passed to and from the native media library. Outgoing objects go through CreateMarshaler,
 * CreateMarshaler2 or FromManaged, and incoming pointers are wrapped by FromAbi. Each path that
 * takes a reference has a matching Dispose method that must later release it. The array methods
 * repeat the single-object conversion for each element, and the attribute class builds the managed
 * wrapper when the runtime meets a native FrameGrabber.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using WinRT;

namespace ABI.FFmpegInteropX
{
    using FFmpegInteropX;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public struct FrameGrabber
    {
        /// <summary>
        /// A null object gives a null reference instead of a marshaler, so callers must check for
        /// null before reading a pointer from the result. Otherwise the reference is taken for the
        /// interface named by IFrameGrabberMethods.IID.
        /// </summary>
        public static unsafe global::WinRT.IObjectReference CreateMarshaler(global::FFmpegInteropX.FrameGrabber obj) { if (obj is null) { return null; }
            return global::WinRT.MarshalInspectable<global::FFmpegInteropX.FrameGrabber>.CreateMarshaler<global::WinRT.Interop.IUnknownVftbl>(
                obj,
                ABI.FFmpegInteropX.IFrameGrabberMethods.IID);

        }
        /// <summary>
        /// Returns a value-type reference for the same interface, so no heap IObjectReference is
        /// allocated as in CreateMarshaler.
        /// </summary>
        public static global::WinRT.ObjectReferenceValue CreateMarshaler2(global::FFmpegInteropX.FrameGrabber obj)
        {
            return global::WinRT.MarshalInspectable<object>.CreateMarshaler2(
                obj,
                ABI.FFmpegInteropX.IFrameGrabberMethods.IID);
        }

        /// <summary>
        /// A null reference maps to a zero pointer, which mirrors the null result of
        /// CreateMarshaler.
        /// </summary>
        public static unsafe nint GetAbi(global::WinRT.IObjectReference value) => value is null ? default : global::WinRT.MarshalInterfaceHelper<object>.GetAbi(value);
        public static unsafe global::FFmpegInteropX.FrameGrabber FromAbi(nint thisPtr)
        {
            return global::FFmpegInteropX.FrameGrabber.FromAbi(thisPtr);
        }

        /// <summary>
        /// Detach gives the reference to the caller, so the pointer returned here is not released
        /// by this method and must later go to DisposeAbi. A null object returns zero and owns
        /// nothing.
        /// </summary>
        public static nint FromManaged(global::FFmpegInteropX.FrameGrabber obj) => obj is null ? default : CreateMarshaler2(obj).Detach();

        /// <summary>
        /// Each element goes through CreateMarshaler2, so the whole array must be released with
        /// DisposeMarshalerArray.
        /// </summary>
        public static unsafe MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.MarshalerArray CreateMarshalerArray(global::FFmpegInteropX.FrameGrabber[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.CreateMarshalerArray2(array, (o) => CreateMarshaler2(o));
        public static unsafe (int length, nint data) GetAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.GetAbiArray(box);
        public static unsafe global::FFmpegInteropX.FrameGrabber[] FromAbiArray(object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.FromAbiArray(box, FromAbi);
        public static unsafe void CopyAbiArray(global::FFmpegInteropX.FrameGrabber[] array, object box) => MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.CopyAbiArray(array, box, FromAbi);
        public static (int length, nint data) FromManagedArray(global::FFmpegInteropX.FrameGrabber[] array) => MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.FromManagedArray(array, (o) => FromManaged(o));

        /// <summary>
        /// Each release method pairs with one creation path: this one with CreateMarshaler,
        /// DisposeAbi with FromManaged, and DisposeAbiArray with FromManagedArray.
        /// </summary>
        public static unsafe void DisposeMarshaler(global::WinRT.IObjectReference value) => global::WinRT.MarshalInspectable<object>.DisposeMarshaler(value);
        public static unsafe void DisposeMarshalerArray(global::WinRT.MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.MarshalerArray array) => MarshalInterfaceHelper<global::FFmpegInteropX.FrameGrabber>.DisposeMarshalerArray(array);
        public static unsafe void DisposeAbi(nint abi) => global::WinRT.MarshalInspectable<object>.DisposeAbi(abi);

        public static unsafe void DisposeAbiArray(object box) => global::WinRT.MarshalInspectable<object>.DisposeAbiArray(box);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class FrameGrabberRcwFactoryAttribute : global::WinRT.WinRTImplementationTypeRcwFactoryAttribute
    {
        /// <summary>
        /// Builds the managed FrameGrabber on the inspectable's existing object reference when the
        /// runtime needs a wrapper for a native instance of this class.
        /// </summary>
        public override object CreateInstance(global::WinRT.IInspectable inspectable) =>
            new global::FFmpegInteropX.FrameGrabber(inspectable.ObjRef);
    }
}
