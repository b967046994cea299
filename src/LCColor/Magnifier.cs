/*
 * Applies a saturation and hue color matrix to the whole screen through the Windows Magnification
 * API. It initializes the API lazily on the first non-neutral effect, and Reset restores identity
 * and uninitializes it. _init records whether MagInitialize succeeded and is shared by both paths.
 */
using System;
 
namespace LCColor
{
    // Efeito de cor em TODA a tela, independente do driver, via Magnification API
    // (MagSetFullscreenColorEffect) — funciona com qualquer GPU.
    internal static class Magnifier
    {
        private static bool _init;

        public static bool Active { get { return _init; } }

        public static bool SetSaturation(double s) { return SetEffect(s, 0); }

        // Efeito combinado saturação + matiz.
        public static bool SetEffect(double s, double hue)
        {
            // Near-neutral values count as no effect: s = 1.003 with hue 0.2 resets instead of
            // applying a matrix.
            if (Math.Abs(s - 1d) < 0.005 && Math.Abs(hue) < 0.5) { Reset(); return true; }
            try
            {
                if (!_init)
                {
                    _init = Native.MagInitialize();
                    if (!_init) return false;
                }

                double[] m = ColorUtil.ColorMatrix(s, hue);
                float[] eff = new float[25];
                // Transposes the row-major 3×3 matrix into the 5×5 layout, with row r, column c
                // landing at row c, column r. The alpha and last diagonal entries are set to 1.
                for (int r = 0; r < 3; r++)
                    for (int c = 0; c < 3; c++)
                        eff[c * 5 + r] = (float)m[r * 3 + c];
                eff[18] = 1f; eff[24] = 1f;

                Native.MAGCOLOREFFECT e = new Native.MAGCOLOREFFECT { transform = eff };
                return Native.MagSetFullscreenColorEffect(ref e);
            }
            catch { return false; }
        }

        public static void Reset()
        {
            if (!_init) return;
            try
            {
                float[] id = new float[25];
                id[0] = id[6] = id[12] = id[18] = id[24] = 1f;
                Native.MAGCOLOREFFECT e = new Native.MAGCOLOREFFECT { transform = id };
                Native.MagSetFullscreenColorEffect(ref e);
                // After uninitializing, the next SetEffect initializes the API again.
                Native.MagUninitialize();
            }
            catch { }
            _init = false;
        }
    }
}
