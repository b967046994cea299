using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace LCColor
{
    // Início do LC: abertura (SplashWindow) numa thread STA própria, tema da aplicação e janela
    // principal. Com --tray (início automático com o Windows) abre direto na bandeja, sem abertura.
    internal sealed class App : Application
    {
        [STAThread]
        static void Main(string[] args)
        {
            bool bandeja = Array.IndexOf(args, "--tray") >= 0;
            SplashWindow abertura = null;
            if (!bandeja)
            {
                Thread th = new Thread(delegate ()
                {
                    try
                    {
                        abertura = new SplashWindow();
                        abertura.Closed += delegate { abertura.Dispatcher.InvokeShutdown(); };
                        abertura.Show();
                        Dispatcher.Run();
                    }
                    catch { Splash.HandOff.Set(); } // sem abertura, a janela principal não espera
                });
                th.SetApartmentState(ApartmentState.STA);
                th.IsBackground = true;
                th.Start();
            }

            // A janela fica escondida na bandeja ao fechar; só "Sair" encerra o programa.
            App app = new App { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            MainWindow w = new MainWindow();
            if (!bandeja)
            {
                // A abertura avisa (Splash.HandOff) quando a janela principal pode aparecer; o
                // limite evita ficar preso se a abertura nunca chegar a desenhar.
                Splash.HandOff.WaitOne(TimeSpan.FromSeconds(10));
                w.Show();
                if (abertura != null) abertura.Dispatcher.BeginInvoke(new Action(abertura.RequestExit));
            }
            app.Run();
        }

        // Tema escuro: os pincéis Th.* e os estilos que o ColorPicker procura.
        App()
        {
            Brush bg = Pincel(14, 18, 26), ctl = Pincel(22, 28, 39), border = Pincel(30, 44, 62);
            Brush accent = Pincel(0, 229, 255), text = Pincel(234, 246, 255);
            Resources["Th.Bg"] = bg;
            Resources["Th.Control"] = ctl;
            Resources["Th.ControlBorder"] = border;
            Resources["Th.Accent"] = accent;
            Resources["Th.Text"] = text;
            Resources["Th.SubText"] = Pincel(143, 163, 184);
            Resources["Th.Muted"] = Pincel(92, 107, 125);

            Style tb = new Style(typeof(TextBox));
            tb.Setters.Add(new Setter(Control.BackgroundProperty, ctl));
            tb.Setters.Add(new Setter(Control.ForegroundProperty, text));
            tb.Setters.Add(new Setter(Control.BorderBrushProperty, border));
            tb.Setters.Add(new Setter(TextBox.CaretBrushProperty, accent));
            Resources["LcTextBox"] = tb;

            Style sl = new Style(typeof(Slider));
            sl.Setters.Add(new Setter(Control.ForegroundProperty, accent));
            sl.Setters.Add(new Setter(Slider.IsMoveToPointEnabledProperty, true));
            Resources["LcSlider"] = sl;

            // Sem isto o texto das caixas de seleção sai preto sobre o fundo escuro.
            Style cb = new Style(typeof(CheckBox));
            cb.Setters.Add(new Setter(Control.ForegroundProperty, text));
            Resources[typeof(CheckBox)] = cb;
        }

        static Brush Pincel(byte r, byte g, byte b)
        {
            SolidColorBrush p = new SolidColorBrush(Color.FromRgb(r, g, b));
            p.Freeze();
            return p;
        }
    }
}
