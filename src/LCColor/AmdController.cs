/*
 * Opens one ADL2 context when constructed and shares it, through _ctx, with every later call.
 * Attach walks the adapter list and keeps present adapters with the matching vendor ID whose
 * display name equals a DisplayTarget's DeviceName. For each match it records the first connected
 * and mapped logical display, plus the driver's saturation and hue ranges, on that target.
 * SetSaturation and SetHue turn a UI value into a driver value and write it through Set, and
 * Restore writes back the values read during Attach. Failures are stored in Error or swallowed
 * rather than thrown, so callers must check Available and the return of Attach.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
 
namespace LCColor
{
    // Controlador AMD ADL2 — ajuste de "Digital Vibrance" (Saturation) e "Hue"
    // por monitor, via driver, NA GPU. Usa ADL2_Main_Control_Create.
    internal sealed class AmdController : IDisposable
    {
        private const int COLOR_SATURATION = 4;  // ADL_DISPLAY_COLOR saturation
        private const int COLOR_HUE = 8;
        /// <summary>
        /// Compared with AdapterInfo.iVendorID in Attach; adapters with any other vendor ID are
        /// skipped and not counted.
        /// </summary>
        private const int AMD_VENDOR = 1002;

        // Buffers do ADL são alocados por este callback (CoTaskMem) e
        // liberados com Marshal.FreeCoTaskMem.
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr AllocFn(int size);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Main_Control_Create(
            [MarshalAs(UnmanagedType.FunctionPtr)] AllocFn pfnAlloc, int enumConnectedAdapters, out IntPtr context);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Main_Control_Destroy(IntPtr context);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Adapter_NumberOfAdapters_Get(IntPtr context, out int n);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Adapter_AdapterInfo_Get(IntPtr context, IntPtr info, int size);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Display_DisplayInfo_Get(
            IntPtr context, int adapter, out int num, out IntPtr info, int force);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Display_Color_Get(IntPtr context, int adapter, int display, int type,
            out int cur, out int def, out int min, out int max, out int step);

        [DllImport("atiadlxx.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ADL2_Display_Color_Set(IntPtr context, int adapter, int display, int type, int value);

        /// <summary>
        /// Kept in a static field so the delegate handed to ADL2_Main_Control_Create stays
        /// reachable while native code may still call it; if the garbage collector took the
        /// delegate, the driver would call into freed code. Attach frees blocks made by this
        /// allocator with FreeCoTaskMem.
        /// </summary>
        private static readonly AllocFn Alloc = size => Marshal.AllocCoTaskMem(size);

        /// <summary>
        /// IntPtr.Zero means no context; Dispose checks this and resets it, so a second Dispose
        /// does nothing.
        /// </summary>
        private IntPtr _ctx;   // contexto ADL2

        public bool Available { get; private set; }
        /// <summary>
        /// Incremented for every present adapter with the matching vendor ID, matched or not, and
        /// never reset, so it accumulates across repeated Attach calls.
        /// </summary>
        public int AmdAdapters { get; private set; }
        public string Error { get; private set; }

        public AmdController()
        {
            // The DllImport entry points resolve on first call, so a machine without atiadlxx.dll
            // lands in the DllNotFoundException catch here instead of failing when the type loads.
            try
            {
                // EnumConnectedAdapters = 1: só os que estão conectados.
                if (ADL2_Main_Control_Create(Alloc, 1, out _ctx) != 0 || _ctx == IntPtr.Zero)
                { Error = "ADL não inicializou"; return; }
                // Set only after the driver returned success and a non-zero context; Attach
                // returns false while this is false.
                Available = true;
            }
            catch (DllNotFoundException) { Error = "Driver AMD não encontrado"; }
            catch (Exception ex) { Error = ex.Message; }
        }

        // Casa cada display AMD conectado com o DISPLAY*** do GDI e descobre
        // quais suportam Digital Vibrance e Hue (e a escala real de cada um).
        public bool Attach(List<DisplayTarget> targets)
        {
            if (!Available) return false;
            bool any = false;
            IntPtr buffer = IntPtr.Zero;
            try
            {
                int n;
                // A failed count or zero adapters returns before allocating, so the finally block
                // sees a zero buffer and frees nothing.
                if (ADL2_Adapter_NumberOfAdapters_Get(_ctx, out n) != 0 || n <= 0) return false;
                int size = Marshal.SizeOf(typeof(AdapterInfo));
                buffer = Marshal.AllocHGlobal(size * n);
                // Zero-filled so any field the driver leaves unwritten reads as 0 or an empty
                // string rather than leftover heap bytes.
                for (int z = 0; z < size * n; z++) Marshal.WriteByte(buffer, z, 0);
                if (ADL2_Adapter_AdapterInfo_Get(_ctx, buffer, size * n) != 0) return false;

                for (int i = 0; i < n; i++)
                {
                    // Offsets are computed in 64 bits, with size as the stride, so the struct
                    // layout must match the native one exactly.
                    AdapterInfo a = (AdapterInfo)Marshal.PtrToStructure(
                        new IntPtr(buffer.ToInt64() + (long)i * size), typeof(AdapterInfo));
                    if (a.iVendorID != AMD_VENDOR || a.iPresent == 0) continue;
                    AmdAdapters++;

                    // liga o adaptador ao alvo DISPLAY*** da mesma placa
                    DisplayTarget t = targets.FirstOrDefault(x =>
                        string.Equals(x.DeviceName, a.strDisplayName, StringComparison.OrdinalIgnoreCase));
                    // A negative AmdAdapter is treated as unbound; once a target is bound, later
                    // adapter entries with the same display name leave it alone.
                    if (t == null || t.AmdAdapter >= 0) continue;

                    int nDisp; IntPtr dInfo;
                    // The display list is allocated by the driver through Alloc and must be
                    // released with FreeCoTaskMem, which the finally below does even if
                    // marshalling throws.
                    if (ADL2_Display_DisplayInfo_Get(_ctx, a.iAdapterIndex, out nDisp, out dInfo, 0) != 0 || dInfo == IntPtr.Zero)
                        continue;
                    try
                    {
                        int dSize = Marshal.SizeOf(typeof(DisplayInfo));
                        for (int d = 0; d < nDisp; d++)
                        {
                            DisplayInfo di = (DisplayInfo)Marshal.PtrToStructure(
                                new IntPtr(dInfo.ToInt64() + (long)d * dSize), typeof(DisplayInfo));
                            bool connected = (di.iInfoValue & 0x3) == 0x3; // connected | mapped
                            // Only a display whose logical adapter is this adapter binds, and the
                            // break keeps the first such display.
                            if (!connected || di.iLogicalAdapter != a.iAdapterIndex) continue;
                            t.AmdAdapter = a.iAdapterIndex;
                            t.AmdDisplay = di.iLogical;
                            break;
                        }
                    }
                    finally { Marshal.FreeCoTaskMem(dInfo); }

                    // No connected, mapped display was found for this adapter, so the color ranges
                    // are not queried.
                    if (t.AmdAdapter < 0) continue;

                    int cur, def, min, max, step;
                    // A range with max not above min is treated as unsupported. Original and
                    // current both start from the driver's current value, which Restore later
                    // writes back.
                    if (ADL2_Display_Color_Get(_ctx, t.AmdAdapter, t.AmdDisplay, COLOR_SATURATION,
                            out cur, out def, out min, out max, out step) == 0 && max > min)
                    { t.AmdSatSupported = true; t.AmdSatMin = min; t.AmdSatMax = max;
                      t.AmdSatDefault = def; t.AmdSatOriginal = t.AmdSatCurrent = cur; any = true; }

                    if (ADL2_Display_Color_Get(_ctx, t.AmdAdapter, t.AmdDisplay, COLOR_HUE,
                            out cur, out def, out min, out max, out step) == 0 && max > min)
                    { t.AmdHueSupported = true; t.AmdHueMin = min; t.AmdHueMax = max;
                      t.AmdHueOriginal = t.AmdHueCurrent = cur; any = true; }
                }
            }
            catch (Exception ex) { Error = ex.Message; }
            finally { if (buffer != IntPtr.Zero) Marshal.FreeHGlobal(buffer); }
            // True only if at least one target gained saturation or hue support; a matched display
            // without either leaves it false.
            return any;
        }

        // 0% => menor saturação da escala do driver, 50% => valor original,
        // 100% => maior saturação. Interpolação linear nos ramos baixo/alto.
        public void SetSaturation(DisplayTarget t, double pct)
        {
            if (!t.AmdSatSupported) return;
            pct = SaturationModel.DriverPart(pct);
            double v = t.AmdSatOriginal;   // 50% mapeia PARA o valor original real (não o default do driver)
            // Example with min 0, original 100 and max 200: pct 25 gives 0 + 100 × 0.5 = 50, and
            // pct 75 gives 100 + 100 × 0.5 = 150.
            double target = pct <= 50 ? t.AmdSatMin + (v - t.AmdSatMin) * (pct / 50.0) : v + (t.AmdSatMax - v) * ((pct - 50) / 50.0);
            Set(t, COLOR_SATURATION, (int)Math.Round(target), ref t.AmdSatCurrent);
        }

        public void SetHue(DisplayTarget t, double degrees)
        {
            if (!t.AmdHueSupported) return;
            // Clamps into the driver's range before rounding; with a range of −30..30, 45 degrees
            // becomes 30.
            int v = (int)Math.Round(Math.Max(t.AmdHueMin, Math.Min(t.AmdHueMax, degrees)));
            Set(t, COLOR_HUE, v, ref t.AmdHueCurrent);
        }

        /// <summary>
        /// Skips the driver call when the value equals the cached one, so repeated slider events
        /// cost nothing. The cache changes only on a zero return code, so a failed write is retried
        /// on the next call. Exceptions are swallowed.
        /// </summary>
        private void Set(DisplayTarget t, int type, int value, ref int current)
        {
            if (value == current) return;
            try { if (ADL2_Display_Color_Set(_ctx, t.AmdAdapter, t.AmdDisplay, type, value) == 0) current = value; }
            catch { }
        }

        /// <summary>
        /// Writes back the values captured in Attach; targets without support for a setting are
        /// untouched.
        /// </summary>
        public void Restore(DisplayTarget t)
        {
            if (t.AmdSatSupported && t.AmdSatCurrent != t.AmdSatOriginal)
                Set(t, COLOR_SATURATION, t.AmdSatOriginal, ref t.AmdSatCurrent);
            if (t.AmdHueSupported && t.AmdHueCurrent != t.AmdHueOriginal)
                Set(t, COLOR_HUE, t.AmdHueOriginal, ref t.AmdHueCurrent);
        }

        /// <summary>
        /// Does not write colors back; call Restore per target first if the originals should
        /// return. Afterwards Available is false and Attach returns false.
        /// </summary>
        public void Dispose()
        {
            if (_ctx == IntPtr.Zero) return;
            try { ADL2_Main_Control_Destroy(_ctx); } catch { }
            _ctx = IntPtr.Zero;
            Available = false;
        }

        // Estruturas no ANSI: o SDK usa char* de 1 byte.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct AdapterInfo
        {
            /// <summary>
            /// Field order and the fixed 256-character ANSI strings decide Marshal.SizeOf, which
            /// Attach uses as the stride through the adapter array.
            /// </summary>
            public int iSize;
            public int iAdapterIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strUDID;
            public int iBusNumber;
            public int iDeviceNumber;
            public int iFunctionNumber;
            public int iVendorID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strAdapterName;
            /// <summary>
            /// Matched case-insensitively against DisplayTarget.DeviceName to bind an adapter to a
            /// target.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strDisplayName;
            public int iPresent;
            public int iExist;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strDriverPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strDriverPathExt;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strPNPString;
            public int iOSDisplayIndex;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct DisplayInfo
        {
            /// <summary>
            /// Same layout rule as AdapterInfo: its size is the stride through the driver's display
            /// list.
            /// </summary>
            public int iLogical;
            public int iPhysical;
            public int iLogicalAdapter;
            public int iPhysicalAdapter;
            public int iController;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] public string strManufacturer;
            public int iType;
            public int iOutputType;
            public int iConnector;
            public int iInfoMask;
            /// <summary>
            /// Attach requires both low bits set, for connected and mapped.
            /// </summary>
            public int iInfoValue;
        }
    }
}
