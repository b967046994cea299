using System;

namespace LCColor
{
    // Ajustes de cor de um monitor. Os valores iniciais são os neutros (imagem original).
    internal sealed class ColorSettings
    {
        public double Brightness = 0;      // -100..100
        public double Contrast = 100;      // %
        public double Gamma = 1.0;
        public double Temperature = 6500;  // K
        public double Intensity = 100;     // %
        public double Red = 100, Green = 100, Blue = 100;   // % por canal (tingimento)
        public double Saturation = 50;     // 0..100, 50 = nível original do driver
        public double Hue = 0;             // graus
        public double Sharpness = -1;      // valor VCP 0x87; -1 = nitidez original do monitor

        public ColorSettings Clone() { return (ColorSettings)MemberwiseClone(); }
    }

    // Divisão do valor de saturação entre o driver (NVIDIA/AMD) e o efeito por software.
    internal static class SaturationModel
    {
        // Parte do driver, na mesma escala 0..100 (50 = original): o driver leva tudo.
        public static double DriverPart(double pct)
        {
            return Math.Max(0, Math.Min(100, pct));
        }
    }
}
