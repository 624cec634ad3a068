/*
 * Looks up identity details of a WinUI display area: its DisplayId is turned into a native monitor
 * handle, GetMonitorInfo gives the GDI device name, and that name is the key for further queries
 * through EnumDisplayDevices and WMI. Each public method repeats the lookup itself, so they need
 * no call order and share no state.
 */
using System.Management;
using System.Runtime.InteropServices;
using Microsoft.UI;
using Microsoft.UI.Windowing;

namespace Elravik.WinUI.Devices;

internal static class Monitor
{
    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern bool GetMonitorInfo(nint hMonitor, ref MONITORINFOEX lpmi);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern bool EnumDisplayDevices(
        string lpDevice,
        uint iDevNum,
        ref DISPLAY_DEVICE lpDisplayDevice,
        uint dwFlags);

    public static string GetGDIDeviceName(DisplayArea displayArea)
    {
        var hMonitor = Win32Interop.GetMonitorFromDisplayId(displayArea.DisplayId);
        // Size must hold the struct's byte size before the call, since the native side reads it to
        // know which form to fill, the one with DeviceName.
        var monitorInfo = new MONITORINFOEX { Size = Marshal.SizeOf(typeof(MONITORINFOEX)) };

        // Use pinvoke to access GetMonitorInfo
        GetMonitorInfo(hMonitor, ref monitorInfo);
        return monitorInfo.DeviceName;
    }

    public static string GetMonitorNameWmi(DisplayArea displayArea)
    {
        // Get Monitor GDI name
        var hMonitor = Win32Interop.GetMonitorFromDisplayId(displayArea.DisplayId);
        var monitorInfo = new MONITORINFOEX { Size = Marshal.SizeOf(typeof(MONITORINFOEX)) };

        // Use pinvoke to access GetMonitorInfo
        GetMonitorInfo(hMonitor, ref monitorInfo);
        var gdiName = monitorInfo.DeviceName;

        // WMI Queries
        DISPLAY_DEVICE displayDevice = new DISPLAY_DEVICE { cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE)) };
        // Index 0 under the GDI name returns the first monitor on that adapter; its DeviceID is
        // what the WMI entries are matched against.
        EnumDisplayDevices(gdiName, 0, ref displayDevice, 1);
        string displayDeviceId = displayDevice.DeviceID; // DeviceID from above
        using (ManagementObjectSearcher mos = new ManagementObjectSearcher("Root\\WMI", "SELECT * FROM WmiMonitorID"))
        {
            using ManagementObjectCollection results = mos.Get();
            foreach (ManagementObject mo in results)
            {
                using ManagementObject entry = mo;
                string instanceName = mo["InstanceName"].ToString();
                // Every "_0" is removed and backslashes become '#' before the substring test, so
                // "DISPLAY\ABC\1&2_0" is looked for as "DISPLAY#ABC#1&2"; the first matching entry
                // wins.
                if (displayDeviceId.Contains(instanceName.Replace("_0", "").Replace("\\", "#")))
                {
                    var names = (ushort[])mo["UserFriendlyName"];
                    // Characters are taken until the first zero element; a null array gives
                    // "Unknown".
                    return names == null ? "Unknown" : string.Join("", names.Select(c => (char)c).TakeWhile(c => c != '\0'));
                }
            }
            // Reached when no WMI entry matches.
            return "Generic PnP Monitor";
        }
    }

    public static int GetSettingsIdentityNumber(DisplayArea displayArea)
    {
        var hMonitor = Win32Interop.GetMonitorFromDisplayId(displayArea.DisplayId);
        var monitorInfo = new MONITORINFOEX { Size = Marshal.SizeOf(typeof(MONITORINFOEX)) };
        GetMonitorInfo(hMonitor, ref monitorInfo);
        string gdiName = monitorInfo.DeviceName;

        DISPLAY_DEVICE dd = new DISPLAY_DEVICE { cb = Marshal.SizeOf(typeof(DISPLAY_DEVICE)) };

        int number = 0;
        // A null device name enumerates top-level entries by index until the call returns false;
        // dd is reused and keeps cb from its initializer.
        for (uint z = 0; EnumDisplayDevices(null, z, ref dd, 0); z++)
        {
            if ((dd.StateFlags & 1) != 0) // DISPLAY_DEVICE_ATTACHED_TO_DESKTOP
            {
                // The count covers only desktop-attached entries, so with entries 0 and 2 attached
                // and entry 2 matching, the result is 2.
                number++;
                if (dd.DeviceName.Equals(gdiName, StringComparison.OrdinalIgnoreCase))
                {
                    return number;//   Which number is System/Settings > Display aka Computer Management > Device Manager
                }
            }
        }
        // The GDI name was not among the attached entries.
        return -1;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DISPLAY_DEVICE
    {
        public int cb;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceString;
        public int StateFlags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceID;       // e.g. display\goldstar232\5&abc123&0&uid90112212
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string DeviceKey;

        public void Initialize()
        {
            cb = Marshal.SizeOf<DISPLAY_DEVICE>(this);
        }
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    private struct MONITORINFOEX
    {
        public int Size;
        public RECT Monitor;
        public RECT Work;
        public uint Flags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DeviceName;
    }

    private struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
