using System;
using System.Windows;
using System.Windows.Media;

namespace LCColor
{
    // Faíscas da abertura: n partículas azuis subindo devagar sobre o quadrado de lado 'size'.
    internal sealed class ParticleLayer : FrameworkElement
    {
        private readonly double _size;
        private readonly double[] _x, _y, _r, _speed, _phase;
        private double _t, _fade;

        public ParticleLayer(double size, int count)
        {
            _size = size;
            Width = size; Height = size;
            IsHitTestVisible = false;
            _x = new double[count]; _y = new double[count]; _r = new double[count];
            _speed = new double[count]; _phase = new double[count];
            Random rnd = new Random(7); // semente fixa: a abertura é sempre igual
            for (int i = 0; i < count; i++)
            {
                _x[i] = rnd.NextDouble() * size;
                _y[i] = rnd.NextDouble() * size;
                _r[i] = 0.6 + rnd.NextDouble() * 1.8;
                _speed[i] = 8 + rnd.NextDouble() * 30;
                _phase[i] = rnd.NextDouble() * Math.PI * 2;
            }
        }

        // Chamado a cada quadro: t em segundos desde o início, fade em 0..1.
        public void Update(double t, double fade)
        {
            _t = t; _fade = fade;
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext dc)
        {
            if (_fade <= 0) return;
            for (int i = 0; i < _x.Length; i++)
            {
                double y = _y[i] - _speed[i] * _t;
                y -= Math.Floor(y / _size) * _size; // volta por baixo ao sair pelo topo
                double tw = 0.5 + 0.5 * Math.Sin(_t * 3 + _phase[i]);  // cintilação
                byte a = ColorUtil.B(255 * _fade * (0.25 + 0.75 * tw));
                dc.DrawEllipse(new SolidColorBrush(Color.FromArgb(a, 0x7F, 0xD8, 0xFF)), null,
                    new Point(_x[i], y), _r[i], _r[i]);
            }
        }
    }
}
