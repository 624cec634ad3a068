/*
 * Lets a native object be used as a managed ILogProvider, and lets a managed ILogProvider receive
 * log calls from native code. Calls from managed code are forwarded through the object's reference
 * for this interface. Native calls arrive at Do_Abi_Log_0, which finds the managed object and
 * passes the call on.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace ABI.FFmpegInteropX
{
    /// <summary>
    /// DynamicInterfaceCastableImplementation lets a WinRT object be cast to ILogProvider at
    /// runtime without implementing it directly. The Guid must match the native interface ID.
    /// </summary>
    [global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
    [global::System.Runtime.InteropServices.Guid("CD544F81-719D-5E0F-A1C4-079ECBA50DDC")]
    unsafe interface ILogProvider : global::FFmpegInteropX.ILogProvider
    {
        void global::FFmpegInteropX.ILogProvider.Log(global::FFmpegInteropX.LogLevel level, string message)
        {
            ILogProviderMethods.Log(((global::WinRT.IWinRTObject)this).GetObjectReferenceForType(typeof(global::FFmpegInteropX.ILogProvider).TypeHandle),level, message);
        }
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Log_0(IntPtr thisPtr, global::FFmpegInteropX.LogLevel level, IntPtr message)
        {
            try
            {
                global::WinRT.ComWrappersSupport.FindObject<global::FFmpegInteropX.ILogProvider>(thisPtr).Log(level, global::WinRT.MarshalString.FromAbi(message));
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }
            return 0;
        }
        /// <summary>
        /// ILogProviderMethods exposes this value through a forwarding property.
        /// </summary>
        public static readonly IntPtr AbiToProjectionVftablePtr;
    }
}
namespace ABI.FFmpegInteropX
{
    using FFmpegInteropX;

    public static unsafe partial class ILogProviderMethods
    {
        public static IntPtr AbiToProjectionVftablePtr => ILogProvider.AbiToProjectionVftablePtr;
    }
}
