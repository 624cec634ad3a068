using global::System;

#pragma warning disable
#nullable enable

#pragma warning disable CSWINRT3001
namespace WinRT.GenericTypeInstantiations
{
    internal static partial class Windows_Foundation_IAsyncOperation_1_Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_SubtitleStreamInfo_
    {
        /// <summary>
        /// Reading Initialized forces the type's static initializer, so Init has run exactly once
        /// before this returns. Callers discard the bool and call this only for that side effect;
        /// repeated or concurrent calls cost only a property read, because the runtime runs a
        /// type's static initializer once.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// The method is unsafe because taking the address of a static method with &amp; produces
        /// an unmanaged function pointer.
        /// </summary>
        private static unsafe bool Init()
        {
            // Binds put_Completed, get_Completed and GetResults for an operation whose result is a
            // read-only list of SubtitleStreamInfo. The second type argument, IntPtr, is the form
            // the result takes at the boundary: a native interface pointer.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.SubtitleStreamInfo>, IntPtr>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            // This is always true; the value exists only so the call can sit in a property
            // initializer.
            return true;
        }

        /// <summary>
        /// A getter-only auto-property with an initializer is set in the static initializer, so
        /// Init runs once per process even under concurrent first use. If Init throws, every later
        /// access to the class throws TypeInitializationException.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_CharacterEncoding
    {
        /// <summary>
        /// This uses the same pattern as above, for a read-only vector of CharacterEncoding; only
        /// the property read matters here.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// The value is evaluated once, so the setup for the CharacterEncoding vector view is in
        /// place after the first EnsureInitialized call.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_SubtitleParser
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // This is the same three-stub binding, for an operation whose single result is a
            // SubtitleParser object passed as an interface pointer.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::FFmpegInteropX.SubtitleParser, IntPtr>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_AudioStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_IAsyncOperation_1_Boolean
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // A WinRT boolean crosses the boundary as one byte, so this instantiation uses byte as
            // the ABI type where object results use IntPtr. For example, a true result arrives as
            // the byte 1 rather than as a pointer.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<bool, byte>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IMapView_2_String__Windows_Foundation_Collections_IVectorView_1_String_
    {
        /// <summary>
        /// This covers the read-only map from string keys to string lists. The map's pairs, and the
        /// iterator over them, are set up by their own classes further down, each initialized
        /// separately.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_SubtitleStreamInfo
    {
        /// <summary>
        /// This covers the read-only vector of SubtitleStreamInfo that the subtitle-list async
        /// operation produces as its result.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_VideoStreamInfo
    {
        /// <summary>
        /// The same pattern for the read-only vector of VideoStreamInfo; its iterable and iterator
        /// classes appear further down.
        /// </summary>
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_EventHandler_1_FFmpegInteropX_CodecRequiredEventArgs
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// Native code invokes this method directly through a function pointer, using the stdcall
        /// convention. It therefore takes only raw pointers and returns an int HRESULT instead of
        /// managed objects.
        /// </summary>
        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr sender, IntPtr args)
        {
            // No exception may leave an UnmanagedCallersOnly method, so everything the handler
            // throws is caught here and reported as a code.
            try
            {
                // The sender is wrapped as a plain object because an EventHandler sender has no
                // fixed type. The args pointer becomes a managed CodecRequiredEventArgs, and
                // Abi_Invoke resolves thisPtr to the managed handler and calls it with both.
                global::ABI.System.EventHandlerMethods<global::FFmpegInteropX.CodecRequiredEventArgs, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInspectable<object>.FromAbi(sender), global::ABI.FFmpegInteropX.CodecRequiredEventArgs.FromAbi(args));
            }
            catch (global::System.Exception __exception__)
            {
                // Stores the exception as the thread's error info, so the native caller can
                // retrieve more than the bare code.
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                // Maps the exception to its HRESULT. A failure HRESULT has its high bit set, so
                // the returned int is negative.
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            // Returns 0, which is S_OK, only when the handler completed normally.
            return 0;
        }

        /// <summary>
        /// The value is evaluated once like the others; Do_Abi_Invoke in this class does not read
        /// it.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_VideoFrame
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the three operation stubs for an async result of type VideoFrame.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::FFmpegInteropX.VideoFrame, IntPtr>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_FrameGrabber
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the three operation stubs for an async result of type FrameGrabber.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::FFmpegInteropX.FrameGrabber, IntPtr>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_FFmpegMediaSource
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the three operation stubs for an async result of type FFmpegMediaSource.
            global::ABI.Windows.Foundation.IAsyncOperationMethods<global::FFmpegInteropX.FFmpegMediaSource, IntPtr>.InitRcwHelper(&put_Completed, &get_Completed, &GetResults);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_ChapterInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_FFmpegInteropX_AudioStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // An iterable has one method, First, which returns an iterator. Only First is bound
            // here; the IIterator class for AudioStreamInfo below binds the methods of the
            // iterator it returns.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::FFmpegInteropX.AudioStreamInfo, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_FFmpegInteropX_CharacterEncoding
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds First for iterating CharacterEncoding values; the iterator it returns is bound
            // by the IIterator CharacterEncoding class.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::FFmpegInteropX.CharacterEncoding, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IVectorView_1_String
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        /// <summary>
        /// The same once-only evaluation, here for the read-only vector of strings.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Boolean
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Sets up the IAsyncOperation<bool> stubs first, because the next line wraps asyncInfo
            // as that interface. The wrapper needs put_Completed, get_Completed and GetResults
            // bound before anything calls them through it.
            _ = global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Boolean.EnsureInitialized();
            try
            {
                // asyncStatus arrives as the enum value itself, so only the operation pointer
                // needs wrapping. The byte type argument matches the boolean ABI form used by the
                // operation class above.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<bool, byte>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<bool>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                // Converts the exception to a failure code, just as the event handler above does.
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            // The handler ran without throwing, so it reports S_OK.
            return 0;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_Windows_Foundation_Collections_IKeyValuePair_2_String__Windows_Foundation_Collections_IVectorView_1_String__
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Iterating the string-to-string-list map yields KeyValuePair entries, each with a
            // string key and a read-only list of strings as its value. Each entry crosses the
            // boundary as an IntPtr.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IReadOnlyList<string>>, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_SubtitleStreamInfo_
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // The operation class must be ready before its interface is wrapped, for the same
            // reason as in the boolean handler.
            _ = global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_Windows_Foundation_Collections_IVectorView_1_FFmpegInteropX_SubtitleStreamInfo_.EnsureInitialized();
            try
            {
                // The result type is IReadOnlyList<SubtitleStreamInfo>, the managed view of a
                // native read-only vector. The operation is wrapped with that full generic type so
                // that its GetResults returns the list.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.SubtitleStreamInfo>, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::System.Collections.Generic.IReadOnlyList<global::FFmpegInteropX.SubtitleStreamInfo>>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            return 0;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_FFmpegInteropX_SubtitleStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds First for iterating SubtitleStreamInfo; its iterator is bound by the matching
            // IIterator class below.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::FFmpegInteropX.SubtitleStreamInfo, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_FFmpegInteropX_SubtitleParser
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Forces the SubtitleParser operation setup before the next line wraps asyncInfo as
            // that operation.
            _ = global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_SubtitleParser.EnsureInitialized();
            try
            {
                // Same dispatch as the other completion handlers: thisPtr identifies the managed
                // handler, and the wrapped operation and status are passed to it.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::FFmpegInteropX.SubtitleParser, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.SubtitleParser>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            return 0;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_FFmpegInteropX_VideoFrame
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Forces the VideoFrame operation setup before the operation pointer is wrapped.
            _ = global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_VideoFrame.EnsureInitialized();
            try
            {
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::FFmpegInteropX.VideoFrame, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.VideoFrame>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            return 0;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_FFmpegInteropX_FFmpegMediaSource
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Forces the FFmpegMediaSource operation setup before the operation pointer is
            // wrapped.
            _ = global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_FFmpegMediaSource.EnsureInitialized();
            try
            {
                // The media-source result is typed as IntPtr at the boundary, like the other
                // object results.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::FFmpegInteropX.FFmpegMediaSource, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FFmpegMediaSource>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            return 0;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_FFmpegInteropX_VideoStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds First for iterating VideoStreamInfo.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::FFmpegInteropX.VideoStreamInfo, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_AsyncOperationCompletedHandler_1_FFmpegInteropX_FrameGrabber
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new global::System.Type[] { typeof(global::System.Runtime.CompilerServices.CallConvStdcall) })]
        private static unsafe int Do_Abi_Invoke(IntPtr thisPtr, IntPtr asyncInfo, global::Windows.Foundation.AsyncStatus asyncStatus)
        {
            // Forces the FrameGrabber operation setup before the operation pointer is wrapped.
            _ = global::WinRT.GenericTypeInstantiations.Windows_Foundation_IAsyncOperation_1_FFmpegInteropX_FrameGrabber.EnsureInitialized();
            try
            {
                // As in the other completion handlers, any exception from the managed handler is
                // caught and converted below.
                global::ABI.Windows.Foundation.AsyncOperationCompletedHandlerMethods<global::FFmpegInteropX.FrameGrabber, IntPtr>.Abi_Invoke(thisPtr, global::WinRT.MarshalInterface<global::Windows.Foundation.IAsyncOperation<global::FFmpegInteropX.FrameGrabber>>.FromAbi(asyncInfo), asyncStatus);
            }
            catch (global::System.Exception __exception__)
            {
                global::WinRT.ExceptionHelpers.SetErrorInfo(__exception__);
                return global::WinRT.ExceptionHelpers.GetHRForException(__exception__);
            }

            return 0;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_FFmpegInteropX_ChapterInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds First for iterating ChapterInfo; the matching iterator class below handles the
            // iterator it returns.
            global::ABI.System.Collections.Generic.IEnumerableMethods<global::FFmpegInteropX.ChapterInfo, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_FFmpegInteropX_CharacterEncoding
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // An iterator's element-typed members are bound here: get_Current returns one element,
            // and GetMany fills a caller-supplied buffer with several elements in one call.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::FFmpegInteropX.CharacterEncoding, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_FFmpegInteropX_AudioStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds get_Current and GetMany for AudioStreamInfo elements, which travel as
            // interface pointers.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::FFmpegInteropX.AudioStreamInfo, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_Windows_Foundation_Collections_IKeyValuePair_2_String__Windows_Foundation_Collections_IVectorView_1_String__
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // The elements of this iterator are the map's key-value pairs, so get_Current yields
            // one KeyValuePair, and GetMany yields a batch of them.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::System.Collections.Generic.KeyValuePair<string, global::System.Collections.Generic.IReadOnlyList<string>>, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterable_1_String
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Strings cross the boundary as string handles, which is why the ABI type is IntPtr
            // here too.
            global::ABI.System.Collections.Generic.IEnumerableMethods<string, IntPtr>.InitRcwHelper(&First);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_FFmpegInteropX_SubtitleStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the two element-typed iterator members for SubtitleStreamInfo.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::FFmpegInteropX.SubtitleStreamInfo, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_FFmpegInteropX_VideoStreamInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the two element-typed iterator members for VideoStreamInfo.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::FFmpegInteropX.VideoStreamInfo, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_FFmpegInteropX_ChapterInfo
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the two element-typed iterator members for ChapterInfo.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<global::FFmpegInteropX.ChapterInfo, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IIterator_1_String
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // Binds the two element-typed iterator members for string elements, using the handle
            // form as the ABI type.
            global::ABI.System.Collections.Generic.IEnumeratorMethods<string, IntPtr>.InitRcwHelper(&get_Current, &GetMany);
            return true;
        }

        private static bool Initialized { get; } = Init();
    }
    internal static partial class Windows_Foundation_Collections_IKeyValuePair_2_String__Windows_Foundation_Collections_IVectorView_1_String_
    {
        public static bool EnsureInitialized()
        {
            return Initialized;
        }

        private static unsafe bool Init()
        {
            // The four type arguments are the key type and its ABI form, then the value type and
            // its ABI form. Here the string key and the string-list value both cross as IntPtr,
            // and get_Key and get_Value are the pair's only two members.
            global::ABI.System.Collections.Generic.KeyValuePairMethods<string, IntPtr, global::System.Collections.Generic.IReadOnlyList<string>, IntPtr>.InitRcwHelper(&get_Key, &get_Value);
            return true;
        }

        /// <summary>
        /// The value is evaluated once, and key-value pairs read through the iterator above rely on
        /// this binding.
        /// </summary>
        private static bool Initialized { get; } = Init();
    }
}
