/*
 * Builds the list of display targets and attaches friendly names, HDR state and GPU ownership to
 * them. Enumerate walks the monitors, joins each one to a QueryConfig map keyed by GDI device
 * name, sorts the primary monitor first, assigns Index and keeps the currently loaded gamma ramp
 * as the baseline. DetectGpus then fills GpuName and Vendor on the targets it is given, and
 * RefreshFlags reuses QueryConfig to update only the HDR flags. DetectGpus and QueryConfig swallow
 * exceptions and return whatever they had gathered up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace LCColor
{
    internal static class DisplayManager
    {
        // Enumera os adaptadores (placas de vídeo) e quais monitores cada um controla
        public static List<GpuInfo> DetectGpus(List<DisplayTarget> targets)
        {
            List<GpuInfo> gpus = new List<GpuInfo>();
            try
            {
                // Scans at most 32 adapter indexes and stops at the first index the enumeration
                // rejects.
                for (uint i = 0; i < 32; i++)
                {
                    Native.DISPLAY_DEVICE dd = new Native.DISPLAY_DEVICE();
                    dd.cb = Marshal.SizeOf(typeof(Native.DISPLAY_DEVICE));
                    if (!Native.EnumDisplayDevices(null, i, ref dd, 0)) break;
                    // ignora drivers de espelhamento (flag 0x8)
                    if ((dd.StateFlags & 8) != 0) continue;

                    // Entries are grouped by description string, so two adapters with the same
                    // description merge into one GpuInfo whose Displays holds devices from both.
                    GpuInfo gpu = gpus.FirstOrDefault(x => x.Name == dd.DeviceString);
                    if (gpu == null)
                    {
                        gpu = new GpuInfo { Name = dd.DeviceString, Vendor = GpuInfo.VendorFromId(dd.DeviceID) };
                        gpus.Add(gpu);
                    }
                    // anexado ao desktop (flag 0x1)
                    if ((dd.StateFlags & 1) != 0)
                    {
                        gpu.Displays.Add(dd.DeviceName);
                        // The match is case-insensitive. Detached devices and devices without a
                        // target leave GpuName and Vendor unchanged.
                        DisplayTarget t = targets.FirstOrDefault(x => string.Equals(x.DeviceName, dd.DeviceName, StringComparison.OrdinalIgnoreCase));
                        if (t != null) { t.GpuName = dd.DeviceString; t.Vendor = gpu.Vendor; }
                    }
                }
            }
            catch { }
            return gpus;
        }

        // Lista os monitores ativos segundo o Windows (só os anexados ao desktop)
        public static List<DisplayTarget> Enumerate()
        {
            List<DisplayTarget> list = new List<DisplayTarget>();
            Dictionary<string, ConfigInfo> cfg = QueryConfig();

            // Returning true keeps the enumeration going. Monitors whose info query fails are left
            // out of the list.
            Native.MonitorEnumProc proc = delegate (IntPtr hMon, IntPtr hdc, ref Native.RECT r, IntPtr d)
            {
                Native.MONITORINFOEX mi = new Native.MONITORINFOEX();
                mi.cbSize = Marshal.SizeOf(typeof(Native.MONITORINFOEX));
                if (Native.GetMonitorInfo(hMon, ref mi))
                {
                    DisplayTarget t = new DisplayTarget();
                    t.HMonitor = hMon;
                    t.DeviceName = mi.szDevice;
                    t.Primary = (mi.dwFlags & Native.MONITORINFOF_PRIMARY) != 0;
                    ConfigInfo c;
                    // A monitor missing from the config map keeps a null FriendlyName and false
                    // HDR flags.
                    if (cfg.TryGetValue(mi.szDevice, out c))
                    {
                        t.FriendlyName = c.Friendly;
                        t.HdrSupported = c.HdrSupported;
                        t.HdrEnabled = c.HdrEnabled;
                    }
                    list.Add(t);
                }
                return true;
            };
            Native.EnumDisplayMonitors(IntPtr.Zero, IntPtr.Zero, proc, IntPtr.Zero);
            // The delegate must stay reachable until the native enumeration returns, or the
            // collector could free it while native code still holds its function pointer.
            GC.KeepAlive(proc);

            // The primary monitor comes first and the rest follow by device name, ignoring case;
            // with DISPLAY2 as primary the order is DISPLAY2, DISPLAY1, DISPLAY3.
            list.Sort((a, b) => a.Primary == b.Primary ? string.Compare(a.DeviceName, b.DeviceName, StringComparison.OrdinalIgnoreCase) : (a.Primary ? -1 : 1));
            for (int i = 0; i < list.Count; i++)
            {
                // Index is set after sorting, so it matches the target's position in the returned
                // list.
                list[i].Index = i;
                ushort[] r = Gamma.Read(list[i].DeviceName);
                list[i].GammaReadable = (r != null);
                // When the ramp cannot be read, the identity ramp stands in as the baseline and
                // GammaReadable records that nothing was read.
                list[i].OriginalRamp = r ?? Gamma.Identity();
            }
            return list;
        }

        // Atualiza o estado HDR de cada monitor SEM tocar nas ramps de gama (chamada periódica)
        public static void RefreshFlags(List<DisplayTarget> targets)
        {
            Dictionary<string, ConfigInfo> cfg = QueryConfig();
            foreach (DisplayTarget t in targets)
            {
                ConfigInfo c;
                if (cfg.TryGetValue(t.DeviceName, out c))
                {
                    t.HdrSupported = c.HdrSupported;
                    t.HdrEnabled = c.HdrEnabled;
                }
            }
        }

        private sealed class ConfigInfo
        {
            public string Friendly;
            public bool HdrSupported;
            public bool HdrEnabled;
        }

        /// <summary>
        /// Sizes the buffers first and then queries only active paths, keyed by the GDI source name
        /// that MONITORINFOEX.szDevice also uses, so the two enumerations can be joined.
        /// </summary>
        private static Dictionary<string, ConfigInfo> QueryConfig()
        {
            Dictionary<string, ConfigInfo> map = new Dictionary<string, ConfigInfo>(StringComparer.OrdinalIgnoreCase);
            try
            {
                uint pathCount, modeCount;
                int r = Native.GetDisplayConfigBufferSizes(Native.QDC_ONLY_ACTIVE_PATHS, out pathCount, out modeCount);
                if (r != Native.ERROR_SUCCESS) return map;

                Native.DISPLAYCONFIG_PATH_INFO[] paths = new Native.DISPLAYCONFIG_PATH_INFO[pathCount];
                Native.DISPLAYCONFIG_MODE_INFO[] modes = new Native.DISPLAYCONFIG_MODE_INFO[modeCount];
                // The query can lower pathCount, and the loop uses the returned count.
                r = Native.QueryDisplayConfig(Native.QDC_ONLY_ACTIVE_PATHS, ref pathCount, paths, ref modeCount, modes, IntPtr.Zero);
                if (r != Native.ERROR_SUCCESS) return map;

                for (int i = 0; i < pathCount; i++)
                {
                    Native.DISPLAYCONFIG_SOURCE_DEVICE_NAME src = new Native.DISPLAYCONFIG_SOURCE_DEVICE_NAME();
                    src.header.type = Native.DISPLAYCONFIG_DEVICE_INFO_GET_SOURCE_NAME;
                    src.header.size = (uint)Marshal.SizeOf(typeof(Native.DISPLAYCONFIG_SOURCE_DEVICE_NAME));
                    src.header.adapterId = paths[i].sourceInfo.adapterId;
                    src.header.id = paths[i].sourceInfo.id;
                    // Without a GDI name the path cannot be joined to a monitor, so it is skipped.
                    if (Native.DisplayConfigGetDeviceInfo(ref src) != Native.ERROR_SUCCESS || string.IsNullOrEmpty(src.viewGdiDeviceName)) continue;

                    ConfigInfo ci = new ConfigInfo();

                    Native.DISPLAYCONFIG_TARGET_DEVICE_NAME tgt = new Native.DISPLAYCONFIG_TARGET_DEVICE_NAME();
                    tgt.header.type = Native.DISPLAYCONFIG_DEVICE_INFO_GET_TARGET_NAME;
                    tgt.header.size = (uint)Marshal.SizeOf(typeof(Native.DISPLAYCONFIG_TARGET_DEVICE_NAME));
                    tgt.header.adapterId = paths[i].targetInfo.adapterId;
                    tgt.header.id = paths[i].targetInfo.id;
                    // The friendly name comes from the target side of the path; if the lookup
                    // fails, Friendly stays null.
                    if (Native.DisplayConfigGetDeviceInfo(ref tgt) == Native.ERROR_SUCCESS) ci.Friendly = tgt.monitorFriendlyDeviceName;

                    Native.DISPLAYCONFIG_GET_ADVANCED_COLOR_INFO adv = new Native.DISPLAYCONFIG_GET_ADVANCED_COLOR_INFO();
                    adv.header.type = Native.DISPLAYCONFIG_DEVICE_INFO_GET_ADVANCED_COLOR_INFO;
                    adv.header.size = (uint)Marshal.SizeOf(typeof(Native.DISPLAYCONFIG_GET_ADVANCED_COLOR_INFO));
                    adv.header.adapterId = paths[i].targetInfo.adapterId;
                    adv.header.id = paths[i].targetInfo.id;
                    if (Native.DisplayConfigGetDeviceInfo(ref adv) == Native.ERROR_SUCCESS)
                    {
                        // Bit 0 of the value gives HDR support and bit 1 gives whether it is
                        // enabled; if the call fails, both stay false.
                        ci.HdrSupported = (adv.value & 0x1) != 0;
                        ci.HdrEnabled = (adv.value & 0x2) != 0;
                    }

                    // The first path for a source wins. When several paths share one source, the
                    // later ones are ignored.
                    if (!map.ContainsKey(src.viewGdiDeviceName)) map[src.viewGdiDeviceName] = ci;
                }
            }
            catch { }
            return map;
        }
    }
}
