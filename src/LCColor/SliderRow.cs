using System;
using System.Windows.Controls;
 
namespace LCColor
{
    // Uma linha de ajuste: chave, slider, valor exibido, formato e valor neutro.
    internal sealed class SliderRow
    {
        public string Key;
        public Slider Slider;
        public TextBlock Value;
        public Func<double, string> Format;
        /// <summary>
        /// The slider value that means "no change" for this row.
        /// </summary>
        public double Neutral;
    }
}
