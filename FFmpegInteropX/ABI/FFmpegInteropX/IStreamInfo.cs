/*
 * Projects the native stream-info interface into managed code, in both directions. Each property
 * getter called from managed code reads its value through the object's reference for IStreamInfo.
 * Each Do_Abi_ method is an entry point that native code calls when the object behind its pointer
 * is a managed IStreamInfo. These entry points share one pattern: clear the output, look up the
 * managed object, read the property, and write the result in native layout. Any exception is
 * turned into error info and an HRESULT.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// The runtime uses this interface when a WinRT object is cast dynamically to IStreamInfo. The
    /// Guid is the native interface ID and must match it exactly.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("35E44732-DB3C-5227-B3F2-DC160D97F11F")]
    unsafe interface IStreamInfo : global::FFmpegInteropX.IStreamInfo
    {
        global::System.Int64 global::FFmpegInteropX.IStreamInfo.Bitrate
        {
            // Every managed getter takes the object reference for IStreamInfo and passes it to
            // IStreamInfoMethods, which makes the native call.
            get => IStreamInfoMethods.get_Bitrate(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_Bitrate_4(IntPtr thisPtr, long* value)
        {
            long __value = default;
            *value = default;
            try
            {
                // FindObject finds the managed implementation behind thisPtr. The result is
                // written out only after the getter returns normally.
                __value = global::WinRT.ComWrappersSupport.FindObject<global::FFmpegInteropX.IStreamInfo>(thisPtr).Bitrate;
                *value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        string global::FFmpegInteropX.IStreamInfo.CodecName
        {
            get => IStreamInfoMethods.get_CodecName(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        global::FFmpegInteropX.StreamDisposition global::FFmpegInteropX.IStreamInfo.Disposition
        {
            get => IStreamInfoMethods.get_Disposition(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_Disposition_3(IntPtr thisPtr, global::FFmpegInteropX.StreamDisposition* value)
        {
            global::FFmpegInteropX.StreamDisposition __value = default;
            *(int*)value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::FFmpegInteropX.IStreamInfo>(thisPtr).Disposition;
                *(int*)value = (int)__value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        bool global::FFmpegInteropX.IStreamInfo.IsDefault
        {
            get => IStreamInfoMethods.get_IsDefault(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_IsDefault_5(IntPtr thisPtr, byte* value)
        {
            bool __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::FFmpegInteropX.IStreamInfo>(thisPtr).IsDefault;
                *value = (byte)(__value ? 1 : 0);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        string global::FFmpegInteropX.IStreamInfo.Language
        {
            get => IStreamInfoMethods.get_Language(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        string global::FFmpegInteropX.IStreamInfo.Name
        {
            get => IStreamInfoMethods.get_Name(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        global::System.Int32 global::FFmpegInteropX.IStreamInfo.StreamIndex
        {
            get => IStreamInfoMethods.get_StreamIndex(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.IStreamInfo).TypeHandle));
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_get_StreamIndex_6(IntPtr thisPtr, int* value)
        {
            int __value = default;
            *value = default;
            try
            {
                __value = global::WinRT.ComWrappersSupport.FindObject<global::FFmpegInteropX.IStreamInfo>(thisPtr).StreamIndex;
                *value = __value;
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// IStreamInfoMethods exposes this through a forwarding property.
        /// </summary>
        public static readonly IntPtr AbiToProjectionVftablePtr;
    }
}
namespace ABI.FFmpegInteropX
{
    using FFmpegInteropX;

    public static unsafe partial class IStreamInfoMethods
    {
        public static IntPtr AbiToProjectionVftablePtr => IStreamInfo.AbiToProjectionVftablePtr;
    }
}
