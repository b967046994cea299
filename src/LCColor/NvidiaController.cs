/*
 * Controls digital vibrance and hue through NVAPI by resolving each function with
 * nvapi_QueryInterface and wrapping the returned pointers as delegates. The constructor resolves
 * every entry point and initialises the library, then sets Available or an Error message. Attach
 * maps a display's GDI name to a driver handle, stores the vibrance range and current value on the
 * DisplayTarget, and reads hue only when vibrance attached, because hue reuses that handle. The
 * extended get/set pair is preferred over the basic pair. SetLevel and SetHue skip the call when
 * the target already holds the requested value, and Restore writes back the values captured at
 * attach time.
 */
using System;
using System.Runtime.InteropServices;

namespace LCColor
{
    // Digital Vibrance e matiz usando a NVAPI (nvapi64.dll), resolvendo as funções pelo QueryInterface
    internal sealed class NvidiaController
    {
        /// <summary>
        /// Sequential layout makes the fields marshal in declared order, matching the structure the
        /// driver fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DvcInfo { public uint version; public int current; public int min; public int max; }

        [StructLayout(LayoutKind.Sequential)]
        private struct DvcInfoEx { public uint version; public int current; public int min; public int max; public int def; }

        [DllImport("nvapi64.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "nvapi_QueryInterface")]
        private static extern IntPtr QueryInterface(uint id);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int InitializeFn();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetAssocFn([MarshalAs(UnmanagedType.LPStr)] string name, out IntPtr handle);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetDvcFn(IntPtr h, uint output, ref DvcInfo info);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int SetDvcFn(IntPtr h, uint output, int level);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetDvcExFn(IntPtr h, uint output, ref DvcInfoEx info);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int SetDvcExFn(IntPtr h, uint output, ref DvcInfoEx info);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int GetHueFn(IntPtr h, uint output, ref HueInfo info);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int SetHueFn(IntPtr h, uint output, int angle);

        [StructLayout(LayoutKind.Sequential)]
        private struct HueInfo { public uint version; public int current; public int def; }

        /// <summary>
        /// Each delegate stays null when its function could not be resolved, so each caller checks
        /// the delegates it needs before using them.
        /// </summary>
        private GetAssocFn _assoc;
        private GetDvcFn _get;
        private SetDvcFn _set;
        private GetDvcExFn _getEx;
        private SetDvcExFn _setEx;
        private GetHueFn _getHue;
        private SetHueFn _setHue;

        public bool Available { get; private set; }
        public string Error { get; private set; }

        public NvidiaController()
        {
            try
            {
                // Every id is resolved on its own, and a missing function gives null instead of an
                // exception.
                InitializeFn init = Fn<InitializeFn>(0x0150E828);
                _assoc = Fn<GetAssocFn>(0x35C29134);
                _get = Fn<GetDvcFn>(0x4085DE45);
                _set = Fn<SetDvcFn>(0x172409B4);
                _getEx = Fn<GetDvcExFn>(0x0E45002D);
                _setEx = Fn<SetDvcExFn>(0x4A82C2B1);
                _getHue = Fn<GetHueFn>(0x95B64341);
                _setHue = Fn<SetHueFn>(0xF5A0F22C);

                // Initialisation needs only the init and association functions plus at least one
                // getter. Setters are checked in pairs later, when a display is attached.
                if (init == null || _assoc == null || (_get == null && _getEx == null)) { Error = "NVAPI incompleta"; return; }
                int r = init();
                if (r != 0) { Error = "NvAPI_Initialize retornou " + r; return; }
                Available = true;
            }
            catch (DllNotFoundException) { Error = "Driver NVIDIA não encontrado"; }
            catch (Exception ex) { Error = ex.Message; }
        }

        /// <summary>
        /// A zero pointer from QueryInterface becomes null, which the null checks in the
        /// constructor and attach methods rely on.
        /// </summary>
        private static T Fn<T>(uint id) where T : class
        {
            IntPtr p = QueryInterface(id);
            return p == IntPtr.Zero ? null : Marshal.GetDelegateForFunctionPointer(p, typeof(T)) as T;
        }

        public bool Attach(DisplayTarget t)
        {
            bool ok = AttachVibrance(t);
            if (ok) AttachHue(t);
            return ok;
        }

        private void AttachHue(DisplayTarget t)
        {
            if (_getHue == null || _setHue == null) return;
            try
            {
                HueInfo h = new HueInfo();
                // The version packs the struct size with version 1 in the upper 16 bits: HueInfo
                // is 12 bytes, so the value is 0x1000C.
                h.version = (uint)(Marshal.SizeOf(typeof(HueInfo)) | (1 << 16));
                if (_getHue(t.NvHandle, 0, ref h) == 0)
                {
                    t.NvHueSupported = true;
                    t.NvHueOriginal = t.NvHueCurrent = h.current;
                }
            }
            catch { }
        }

        public bool SetHue(DisplayTarget t, double degrees)
        {
            if (!t.NvHueSupported) return false;
            // Brings any angle into 0..359: -30 becomes 330 and 370 becomes 10.
            int deg = ((int)Math.Round(degrees) % 360 + 360) % 360;
            if (deg == t.NvHueCurrent) return true;
            try
            {
                if (_setHue(t.NvHandle, 0, deg) == 0) { t.NvHueCurrent = deg; return true; }
            }
            catch { }
            return false;
        }

        private bool AttachVibrance(DisplayTarget t)
        {
            if (!Available) return false;
            try
            {
                IntPtr h;
                // A nonzero status or a zero handle means the GDI name has no NVAPI display, so
                // nothing is attached.
                if (_assoc(t.DeviceName, out h) != 0 || h == IntPtr.Zero) return false;

                if (_getEx != null && _setEx != null)
                {
                    DvcInfoEx info = new DvcInfoEx();
                    info.version = (uint)(Marshal.SizeOf(typeof(DvcInfoEx)) | (1 << 16));
                    // An empty or inverted range is treated as unsupported, and the basic pair is
                    // tried next.
                    if (_getEx(h, 0, ref info) == 0 && info.max > info.min)
                    {
                        t.NvHandle = h; t.NvUseEx = true;
                        t.NvMin = info.min; t.NvMax = info.max;
                        // A driver default outside the range falls back to the minimum.
                        t.NvDefault = (info.def >= info.min && info.def <= info.max) ? info.def : info.min;
                        t.NvOriginal = t.NvCurrent = info.current;
                        return true;
                    }
                }
                if (_get != null && _set != null)
                {
                    DvcInfo info = new DvcInfo();
                    info.version = (uint)(Marshal.SizeOf(typeof(DvcInfo)) | (1 << 16));
                    if (_get(h, 0, ref info) == 0 && info.max > info.min)
                    {
                        t.NvHandle = h; t.NvUseEx = false;
                        // The basic struct has no default field, so the minimum is used instead.
                        t.NvMin = info.min; t.NvMax = info.max; t.NvDefault = info.min;
                        t.NvOriginal = t.NvCurrent = info.current;
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }

        // Converte o valor relativo de vibração (0-100) que o app guarda num nível absoluto do driver (50 = valor original)
        public static int LevelFor(DisplayTarget t, double pct)
        {
            pct = SaturationModel.DriverPart(pct);
            double u;
            double orig = t.NvOriginal;
            if (pct <= 50.0) u = t.NvMin + (orig - t.NvMin) * (pct / 50.0);
            else u = orig + (t.NvMax - orig) * ((pct - 50.0) / 50.0);
            return (int)Math.Round(u);
        }

        public bool SetLevel(DisplayTarget t, int level)
        {
            if (!t.NvAttached) return false;
            // Clamping to the range captured at attach keeps the comparison with NvCurrent and the
            // driver call inside valid levels.
            if (level < t.NvMin) level = t.NvMin;
            if (level > t.NvMax) level = t.NvMax;
            if (level == t.NvCurrent) return true;
            try
            {
                int r;
                if (t.NvUseEx)
                {
                    DvcInfoEx info = new DvcInfoEx();
                    info.version = (uint)(Marshal.SizeOf(typeof(DvcInfoEx)) | (1 << 16));
                    // The extended setter receives the stored range and default together with the
                    // new current level.
                    info.current = level; info.min = t.NvMin; info.max = t.NvMax; info.def = t.NvDefault;
                    r = _setEx(t.NvHandle, 0, ref info);
                }
                else
                {
                    r = _set(t.NvHandle, 0, level);
                }
                // NvCurrent changes only when the driver reports success, so a failed level is
                // tried again on the next call.
                if (r == 0) { t.NvCurrent = level; return true; }
            }
            catch { }
            return false;
        }

        public void Restore(DisplayTarget t)
        {
            // Vibrance goes through SetLevel and its clamp. Hue is written directly with the
            // stored original, bypassing SetHue's normalisation and equality check.
            if (t.NvAttached && t.NvCurrent != t.NvOriginal) SetLevel(t, t.NvOriginal);
            if (t.NvHueSupported && t.NvHueCurrent != t.NvHueOriginal)
            {
                try { if (_setHue(t.NvHandle, 0, t.NvHueOriginal) == 0) t.NvHueCurrent = t.NvHueOriginal; }
                catch { }
            }
        }
    }
}
