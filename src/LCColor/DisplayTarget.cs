/*
 * Holds one monitor's identity and, for each adjustment path, the values kept for it: gamma ramps,
 * AMD saturation and hue, NVAPI settings, a DDC handle and sharpness. Each group pairs support
 * flags with original and current values. Apart from NvAttached and Label it only stores data.
 */
using System;

namespace LCColor
{
    // Um monitor com a GPU que o atende e o estado dos ajustes de cor aplicados a ele.
    sealed class DisplayTarget
    {
        public int Index;
        public string DeviceName;     // \\.\DISPLAY1
        public string GpuName;
        public GpuVendor Vendor;
        public string FriendlyName;
        public IntPtr HMonitor;
        public bool Primary;
        public bool HdrSupported;
        public bool HdrEnabled;

        // ---- gamma ----
        public ushort[] OriginalRamp;
        public ushort[] LastRamp;
        public bool GammaModified;
        public bool GammaReadable;

        // ---- saturação/matiz por monitor (AMD) ----
        public bool AmdSatSupported;
        public bool AmdHueSupported;
        public int AmdSatMin, AmdSatMax, AmdSatDefault, AmdSatOriginal, AmdSatCurrent;
        public int AmdHueMin, AmdHueMax, AmdHueOriginal, AmdHueCurrent;
        /// <summary>
        /// Both start at -1 rather than 0 until assigned.
        /// </summary>
        public int AmdAdapter = -1, AmdDisplay = -1;

        // ---- NVAPI (GPUs NVIDIA) ----
        public IntPtr NvHandle;
        public bool NvUseEx;
        public int NvMin, NvMax, NvDefault, NvOriginal, NvCurrent;
        public bool NvHueSupported;
        public int NvHueOriginal, NvHueCurrent;

        // ---- DDC ----
        public IntPtr DdcHandle;
        public bool DdcProbed;        // detecção já tentada

        // ---- nitidez ----
        public bool SharpSupported;
        public uint SharpMax, SharpOriginal, SharpCurrent;

        /// <summary>
        /// True once a non-zero NVAPI handle is stored.
        /// </summary>
        public bool NvAttached { get { return NvHandle != IntPtr.Zero; } }

        /// <summary>
        /// Index is shown one-based: Index 0 with no FriendlyName, primary and HDR enabled gives "1
        /// ·  Monitor  (principal)  · HDR".
        /// </summary>
        public string Label
        {
            get
            {
                string nm = string.IsNullOrEmpty(FriendlyName) ? "Monitor" : FriendlyName;
                string t = (Index + 1) + "  ·  " + nm;
                if (Primary) t += "  (principal)";
                if (HdrEnabled) t += "  · HDR";
                return t;
            }
        }
    }
}
