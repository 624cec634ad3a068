/*
 * Connects the CodecRequired event on the codec-checker statics to its native add and remove
 * methods. One event source is kept for each managed object, in a weak table that is created
 * lazily the first time the event is used.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using WinRT;
using WinRT.Interop;
using System.Threading;

namespace ABI.FFmpegInteropX
{
    internal static partial class ICodecCheckerStaticsMethods
    {
        /// <summary>
        /// Runs the generic-type setup for EventHandler&lt;CodecRequiredEventArgs&gt; before any
        /// event source can exist, then creates and publishes the shared table.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::System.EventHandler<global::FFmpegInteropX.CodecRequiredEventArgs>>> MakeCodecRequiredTable()
        {
            global::WinRT.GenericTypeInstantiations.Windows_Foundation_EventHandler_1_FFmpegInteropX_CodecRequiredEventArgs.EnsureInitialized();
            // CompareExchange stores the new table only if none is present yet. When two threads
            // race, both read the winning table from the field on the next line and the other
            // table is dropped.
            _ = global::System.Threading.Interlocked.CompareExchange(ref _CodecRequired_, new global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::System.EventHandler<global::FFmpegInteropX.CodecRequiredEventArgs>>>(), null);
            return _CodecRequired_;

        }
        /// <summary>
        /// A fast path that skips table creation once the field is set.
        /// </summary>
        private static global::System.Runtime.CompilerServices.ConditionalWeakTable<object, ABI.WinRT.Interop.EventSource<global::System.EventHandler<global::FFmpegInteropX.CodecRequiredEventArgs>>> _CodecRequired => _CodecRequired_ ?? MakeCodecRequiredTable();
        internal static unsafe ABI.WinRT.Interop.EventSource<global::System.EventHandler<global::FFmpegInteropX.CodecRequiredEventArgs>> Get_CodecRequired2(global::WinRT.IObjectReference _obj, object _thisObj)
        {
            // GetValue runs the factory only once per _thisObj, so every subscriber to the same
            // object shares one event source. The entry is freed when that object is collected.
            return _CodecRequired.GetValue(_thisObj, (key) => {
            var ThisPtr = _obj.ThisPtr;
            // Slots 0 to 5 of an IInspectable vtable hold the inherited methods, so slots 6 and 7
            // are this interface's first two methods, used here as the add and remove handlers.
            // The remove method takes the token that add returned.
            return new ABI.WinRT.Interop.EventHandlerEventSource<global::FFmpegInteropX.CodecRequiredEventArgs>(_obj,
                (delegate* unmanaged[Stdcall]<IntPtr, IntPtr, global::WinRT.EventRegistrationToken*, int>)(*(void***)ThisPtr)[6],
                (delegate* unmanaged[Stdcall]<IntPtr, global::WinRT.EventRegistrationToken, int>)(*(void***)ThisPtr)[7]);
            });
        }
    }
}
