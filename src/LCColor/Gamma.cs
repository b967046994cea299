/*
 * Reads, writes, compares and computes 768-entry gamma ramps laid out as 256 red, then 256 green,
 * then 256 blue 16-bit values. Build sends each input level through gamma, contrast, brightness
 * and per-channel gains, then looks the result up in a base ramp with linear interpolation, so the
 * adjustment stacks on whatever ramp the system had loaded. The colour-temperature gains come from
 * a blackbody approximation normalised against 6500 K.
 */
using System;

namespace LCColor
{
    internal static class Gamma
    {
        public static ushort[] Identity()
        {
            ushort[] r = new ushort[768];
            for (int c = 0; c < 3; c++)
                for (int i = 0; i < 256; i++) r[c * 256 + i] = (ushort)(i * 257);
            return r;
        }

        public static ushort[] Read(string device)
        {
            // A device context is created per call and deleted in finally, so no handle outlives
            // the call.
            IntPtr dc = Native.CreateDC(null, device, null, IntPtr.Zero);
            if (dc == IntPtr.Zero) return null;
            try
            {
                ushort[] ramp = new ushort[768];
                // Null instead of an identity ramp lets the caller tell a failed read from a real
                // ramp.
                return Native.GetDeviceGammaRamp(dc, ramp) ? ramp : null;
            }
            finally { Native.DeleteDC(dc); }
        }

        public static bool Write(string device, ushort[] ramp)
        {
            IntPtr dc = Native.CreateDC(null, device, null, IntPtr.Zero);
            if (dc == IntPtr.Zero) return false;
            try { return Native.SetDeviceGammaRamp(dc, ramp); }
            finally { Native.DeleteDC(dc); }
        }

        /// <summary>
        /// Null or mismatched arrays never compare equal, and tolerance is an absolute limit per
        /// entry.
        /// </summary>
        public static bool Equal(ushort[] a, ushort[] b, int tolerance)
        {
            if (a == null || b == null || a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++)
                if (Math.Abs(a[i] - b[i]) > tolerance) return false;
            return true;
        }

        // Monta a gama a partir das configurações. O resultado de Brilho/Contraste/Gama/cor é
        // aplicado por cima da ramp original do sistema, preservando o perfil ICC ativo.
        public static ushort[] Build(ColorSettings s, ushort[] baseRamp)
        {
            // Brightness is a straight offset: 20 adds 0.1 on the 0..1 scale.
            double bOff = s.Brightness / 200.0;
            // Contrast 100 gives a gain of 1; other values stretch around the 0.5 pivot in the
            // next step.
            double cGain = s.Contrast / 100.0;
            // The floor of 0.1 keeps 1/gamma finite when the setting is zero.
            double gamma = Math.Max(0.1, s.Gamma);

            double[] kg = KelvinGains(s.Temperature);
            double inten = s.Intensity / 100.0;
            double[] mul = { kg[0] * s.Red / 100.0 * inten, kg[1] * s.Green / 100.0 * inten, kg[2] * s.Blue / 100.0 * inten };

            ushort[] ramp = new ushort[768];
            for (int c = 0; c < 3; c++)
            {
                for (int i = 0; i < 256; i++)
                {
                    double v = i / 255.0;
                    // An exponent of 1/gamma brightens the mid-tones when gamma is above 1: with
                    // gamma 2, 0.5 becomes about 0.707.
                    v = Math.Pow(v, 1.0 / gamma);
                    v = (v - 0.5) * cGain + 0.5 + bOff;
                    // mul joins the Kelvin gain, the channel percentage and the intensity; Red
                    // 100, Intensity 100 and 6500 K give exactly 1.
                    v *= mul[c];
                    if (v < 0) v = 0; else if (v > 1) v = 1;

                    // lê a ramp original do sistema em ponto flutuante (interpola) pra não
                    // perder resolução
                    double pos = v * 255.0;
                    int k = (int)Math.Floor(pos);
                    // Capping k at 254 keeps k + 1 inside the channel. At v = 1, pos is 255, k is
                    // 254 and f is 1, so the last base entry is used exactly.
                    if (k > 254) k = 254;
                    double f = pos - k;
                    double src = baseRamp[c * 256 + k] * (1.0 - f) + baseRamp[c * 256 + k + 1] * f;
                    if (src < 0) src = 0; else if (src > 65535) src = 65535;
                    ramp[c * 256 + i] = (ushort)Math.Round(src);
                }
            }
            return ramp;
        }

        // Ganhos normalizados pra igualar a temperatura informada ao neutro (6500 K)
        public static double[] KelvinGains(double kelvin)
        {
            double[] kRgb = KelvinRgb(kelvin);
            double[] nRgb = KelvinRgb(6500.0);
            double r = kRgb[0] / nRgb[0], g = kRgb[1] / nRgb[1], b = kRgb[2] / nRgb[2];
            double m = Math.Max(r, Math.Max(g, b));
            return new double[] { r / m, g / m, b / m };
        }

        // Aproximação de cor de corpo negro, em 1-255
        private static double[] KelvinRgb(double kelvin)
        {
            // t is in hundreds of kelvin, and 66 (6600 K) is where the red and green formulas
            // switch.
            double t = kelvin / 100.0;
            double r, g, b;
            if (t <= 66) r = 255;
            else r = 329.698727446 * Math.Pow(t - 60, -0.1332047592);

            if (t <= 66) g = 99.4708025861 * Math.Log(t) - 161.1195681661;
            else g = 288.1221695283 * Math.Pow(t - 60, -0.0755148492);

            if (t >= 66) b = 255;
            else if (t <= 19) b = 0;
            else b = 138.5177312231 * Math.Log(t - 10) - 305.0447927307;

            return new double[] { Clamp(r), Clamp(g), Clamp(b) };
        }

        /// <summary>
        /// The lower bound of 1 keeps each channel ratio above zero: blue at 1900 K is computed as
        /// 0 and becomes 1.
        /// </summary>
        private static double Clamp(double v) { return v < 1 ? 1 : (v > 255 ? 255 : v); }
    }
}
