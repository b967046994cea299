/*
 * Declares the Win32 constants, entry points and struct layouts for four jobs: reading and writing
 * a display's gamma ramp, finding monitors and their names, talking DDC/CI to physical monitors,
 * and applying a full-screen colour matrix. The calls chain by handle. CreateDC yields a device
 * context for the gamma functions, which DeleteDC releases. An HMONITOR from EnumDisplayMonitors
 * feeds GetMonitorInfo and the dxva2 physical-monitor calls. GetDisplayConfigBufferSizes sizes the
 * arrays for QueryDisplayConfig, whose path adapterId and ids fill the header of each
 * DisplayConfigGetDeviceInfo request. MagInitialize must succeed before
 * MagSetFullscreenColorEffect, and MagUninitialize ends the session.
 */
using System;
using System.Runtime.InteropServices;

namespace LCColor
{
    // Declarações Win32 (user32, gdi32, dxva2, Magnification) usadas por Gamma, DisplayManager,
    // DdcController e Magnifier. Só o que esses arquivos chamam; layouts iguais aos do SDK.
    internal static class Native
    {
        /// <summary>
        /// Success code for the int-returning display-configuration calls; any other value is a
        /// Win32 error code.
        /// </summary>
        public const int ERROR_SUCCESS = 0;
        /// <summary>
        /// Flag for GetDisplayConfigBufferSizes and QueryDisplayConfig, so that only paths
        /// currently driving a display are counted and returned.
        /// </summary>
        public const uint QDC_ONLY_ACTIVE_PATHS = 0x00000002;
        /// <summary>
        /// Bit tested in MONITORINFOEX.dwFlags to pick out the primary monitor.
        /// </summary>
        public const uint MONITORINFOF_PRIMARY = 0x00000001;
        /// <summary>
        /// Request types for header.type. Each must go with the matching DisplayConfigGetDeviceInfo
        /// overload, and header.size must be that struct's Marshal.SizeOf.
        /// </summary>
        public const uint DISPLAYCONFIG_DEVICE_INFO_GET_SOURCE_NAME = 1;
        public const uint DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_NAME = 2;
        public const uint DISPLAYCONFIG_DEVICE_INFO_GET_ADVANCED_COLOR_INFO = 9;

        // ---- gdi32: gama ----
        [DllImport("gdi32.dll", EntryPoint = "CreateDCW", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateDC(string driver, string device, string output, IntPtr initData);

        /// <summary>
        /// Releases a context from CreateDC; every CreateDC needs exactly one DeleteDC.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr dc);

        /// <summary>
        /// The ramp buffer must hold 768 values: 256 red entries, then 256 green, then 256 blue.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool GetDeviceGammaRamp(IntPtr dc, [Out] ushort[] ramp);

        /// <summary>
        /// Takes the same 768-value layout as GetDeviceGammaRamp; returns false when the driver
        /// refuses the ramp.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool SetDeviceGammaRamp(IntPtr dc, ushort[] ramp);

        // ---- user32: monitores ----
        public delegate bool MonitorEnumProc(IntPtr hMon, IntPtr hdc, ref RECT r, IntPtr data);

        /// <summary>
        /// dd.cb must be set to the struct size before the call; devNum counts up from 0 until the
        /// call returns false.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnumDisplayDevicesW", CharSet = CharSet.Unicode)]
        public static extern bool EnumDisplayDevices(string device, uint devNum, ref DISPLAY_DEVICE dd, uint flags);

        /// <summary>
        /// The callback runs once per monitor and returns true to keep enumerating; the delegate
        /// instance must stay referenced until the call returns.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool EnumDisplayMonitors(IntPtr hdc, IntPtr clip, MonitorEnumProc proc, IntPtr data);

        /// <summary>
        /// mi.cbSize must equal Marshal.SizeOf(MONITORINFOEX), or szDevice is not filled.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetMonitorInfoW", CharSet = CharSet.Unicode)]
        public static extern bool GetMonitorInfo(IntPtr hMon, ref MONITORINFOEX mi);

        /// <summary>
        /// The counts returned here size the arrays handed to QueryDisplayConfig.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int GetDisplayConfigBufferSizes(uint flags, out uint pathCount, out uint modeCount);

        /// <summary>
        /// pathCount and modeCount go in as array capacities and come back as the numbers actually
        /// filled; topologyId is IntPtr.Zero with QDC_ONLY_ACTIVE_PATHS.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int QueryDisplayConfig(uint flags, ref uint pathCount, [Out] DISPLAYCONFIG_PATH_INFO[] paths,
            ref uint modeCount, [Out] DISPLAYCONFIG_MODE_INFO[] modes, IntPtr topologyId);

        /// <summary>
        /// These three overloads share one entry point; the header at offset 0 of each struct tells
        /// the function which request it is.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int DisplayConfigGetDeviceInfo(ref DISPLAYCONFIG_SOURCE_DEVICE_NAME info);

        [DllImport("user32.dll")]
        public static extern int DisplayConfigGetDeviceInfo(ref DISPLAYCONFIG_TARGET_DEVICE_NAME info);

        [DllImport("user32.dll")]
        public static extern int DisplayConfigGetDeviceInfo(ref DISPLAYCONFIG_GET_ADVANCED_COLOR_INFO info);

        // ---- dxva2: DDC/CI ----
        [DllImport("dxva2.dll")]
        public static extern bool GetNumberOfPhysicalMonitorsFromHMONITOR(IntPtr hMon, out uint count);

        // [Out] é obrigatório: a struct tem string (não blittable) e sem ele os handles voltam 0.
        [DllImport("dxva2.dll")]
        public static extern bool GetPhysicalMonitorsFromHMONITOR(IntPtr hMon, uint count, [Out] PHYSICAL_MONITOR[] monitors);

        /// <summary>
        /// Releases a handle obtained from GetPhysicalMonitorsFromHMONITOR.
        /// </summary>
        [DllImport("dxva2.dll")]
        public static extern bool DestroyPhysicalMonitor(IntPtr hMonitor);

        /// <summary>
        /// type is an IntPtr so that IntPtr.Zero can skip the VCP type output; current and max are
        /// the monitor's present and maximum values for the code.
        /// </summary>
        [DllImport("dxva2.dll")]
        public static extern bool GetVCPFeatureAndVCPFeatureReply(IntPtr hMonitor, byte code, IntPtr type, out uint current, out uint max);

        /// <summary>
        /// Writes a new value for one VCP code to the physical monitor.
        /// </summary>
        [DllImport("dxva2.dll")]
        public static extern bool SetVCPFeature(IntPtr hMonitor, byte code, uint value);

        // ---- Magnification (Windows 8+) ----
        [DllImport("Magnification.dll")]
        public static extern bool MagInitialize();

        /// <summary>
        /// Ends the session opened by MagInitialize.
        /// </summary>
        [DllImport("Magnification.dll")]
        public static extern bool MagUninitialize();

        /// <summary>
        /// effect.transform must hold exactly 25 floats for the marshaller.
        /// </summary>
        [DllImport("Magnification.dll")]
        public static extern bool MagSetFullscreenColorEffect(ref MAGCOLOREFFECT effect);

        // ---- estruturas ----
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT { public int left, top, right, bottom; }

        /// <summary>
        /// Extended monitor info; szDevice is what ties a monitor to a device-context name.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct MONITORINFOEX
        {
            /// <summary>
            /// Must be set before GetMonitorInfo, as noted there.
            /// </summary>
            public int cbSize;
            public RECT rcMonitor;
            public RECT rcWork;
            /// <summary>
            /// Compare against MONITORINFOF_PRIMARY.
            /// </summary>
            public uint dwFlags;
            /// <summary>
            /// GDI device name of the monitor; usable as the device argument of CreateDC and
            /// comparable with viewGdiDeviceName.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string szDevice;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DISPLAY_DEVICE
        {
            /// <summary>
            /// Must hold the struct size before EnumDisplayDevices.
            /// </summary>
            public int cb;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceString;
            public uint StateFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceKey;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct PHYSICAL_MONITOR
        {
            /// <summary>
            /// Handle used by the VCP calls; must be freed with DestroyPhysicalMonitor.
            /// </summary>
            public IntPtr hPhysicalMonitor;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szPhysicalMonitorDescription;
        }

        // float transform[5][5]
        [StructLayout(LayoutKind.Sequential)]
        public struct MAGCOLOREFFECT
        {
            /// <summary>
            /// The 5×5 matrix stored row by row in 25 floats.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)] public float[] transform;
        }

        /// <summary>
        /// Adapter identifier, copied unchanged from a path into a device-info header.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct LUID { public uint LowPart; public int HighPart; }

        [StructLayout(LayoutKind.Sequential)]
        public struct DISPLAYCONFIG_RATIONAL { public uint Numerator, Denominator; }

        [StructLayout(LayoutKind.Sequential)]
        public struct DISPLAYCONFIG_PATH_SOURCE_INFO
        {
            public LUID adapterId;
            /// <summary>
            /// id is the source id to use with a GET_SOURCE_NAME request.
            /// </summary>
            public uint id, modeInfoIdx, statusFlags;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DISPLAYCONFIG_PATH_TARGET_INFO
        {
            public LUID adapterId;
            /// <summary>
            /// id is the target id to use with GET_TARGET_NAME and GET_ADVANCED_COLOR_INFO
            /// requests.
            /// </summary>
            public uint id, modeInfoIdx, outputTechnology, rotation, scaling;
            public DISPLAYCONFIG_RATIONAL refreshRate;
            public uint scanLineOrdering;
            /// <summary>
            /// A 4-byte BOOL, so it is declared as int to keep the layout.
            /// </summary>
            public int targetAvailable;
            public uint statusFlags;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DISPLAYCONFIG_PATH_INFO
        {
            public DISPLAYCONFIG_PATH_SOURCE_INFO sourceInfo;
            public DISPLAYCONFIG_PATH_TARGET_INFO targetInfo;
            public uint flags;
        }

        // Só buffer: a união de 48 bytes não é lida, mas o tamanho (64) tem de ser exato.
        [StructLayout(LayoutKind.Explicit, Size = 64)]
        public struct DISPLAYCONFIG_MODE_INFO
        {
            /// <summary>
            /// Only the common leading fields are declared.
            /// </summary>
            [FieldOffset(0)] public uint infoType;
            [FieldOffset(4)] public uint id;
            [FieldOffset(8)] public LUID adapterId;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DISPLAYCONFIG_DEVICE_INFO_HEADER
        {
            /// <summary>
            /// One of the DISPLAYCONFIG_DEVICE_INFO_* constants.
            /// </summary>
            public uint type;
            /// <summary>
            /// Size in bytes of the whole request struct, header included.
            /// </summary>
            public uint size;
            /// <summary>
            /// adapterId and id come from the path's sourceInfo or targetInfo, depending on the
            /// request type.
            /// </summary>
            public LUID adapterId;
            public uint id;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DISPLAYCONFIG_SOURCE_DEVICE_NAME
        {
            public DISPLAYCONFIG_DEVICE_INFO_HEADER header;
            /// <summary>
            /// Matches MONITORINFOEX.szDevice for the same display.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string viewGdiDeviceName;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DISPLAYCONFIG_TARGET_DEVICE_NAME
        {
            public DISPLAYCONFIG_DEVICE_INFO_HEADER header;
            public uint flags;
            public uint outputTechnology;
            public ushort edidManufactureId;
            public ushort edidProductCodeId;
            public uint connectorInstance;
            /// <summary>
            /// Monitor name as read from the display, for showing to the user.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] public string monitorFriendlyDeviceName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string monitorDevicePath;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct DISPLAYCONFIG_GET_ADVANCED_COLOR_INFO
        {
            public DISPLAYCONFIG_DEVICE_INFO_HEADER header;
            /// <summary>
            /// Bit field: bit 0 means advanced colour is supported, bit 1 means it is currently
            /// enabled.
            /// </summary>
            public uint value;
            public uint colorEncoding;
            public uint bitsPerColorChannel;
        }
    }
}
