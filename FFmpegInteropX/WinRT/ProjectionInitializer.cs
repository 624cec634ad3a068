/*
 * Registers this assembly with C#/WinRT's ComWrappers support exactly once, before any other code
 * in the module runs, so later marshaling can find the projected types it declares.
 */
using global::System;
using global::System.Diagnostics;
using global::System.Runtime.CompilerServices;
using global::WinRT.Interop;

#pragma warning disable
#nullable enable

#pragma warning disable CSWINRT3001
namespace WinRT
{
    internal static class ProjectionInitializer
    {
        // ModuleInitializer is run as the startup method.
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        public static void InitalizeProjection()
        {
            // Opt into the cswinrt metadata-based activation.
            ComWrappersSupport.RegisterProjectionAssembly(typeof(ProjectionInitializer).Assembly);
        }
    }
}
