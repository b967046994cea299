using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace LCColor
{
    // Janela principal: licença, monitor, ajustes por monitor, tingimento RGB, perfis,
    // início automático e o ícone da bandeja. Fechar esconde na bandeja; "Sair" restaura a imagem.
    internal sealed class MainWindow : Window
    {
        readonly List<DisplayTarget> _targets;
        readonly Dictionary<DisplayTarget, ColorSettings> _cfg = new Dictionary<DisplayTarget, ColorSettings>();
        readonly NvidiaController _nv = new NvidiaController();
        readonly AmdController _amd = new AmdController();
        readonly DdcController _ddc = new DdcController();
        readonly TrayIcon _tray = new TrayIcon();
        readonly List<SliderRow> _rows = new List<SliderRow>();
        readonly Dictionary<string, Func<ColorSettings, double>> _ler = new Dictionary<string, Func<ColorSettings, double>>();
        readonly List<Profile> _perfis = ProfileStore.Load();
        Profile _perfil;
        LicenseInfo _lic;
        bool _ativo = true, _carregando, _saindo;

        ComboBox _monitores, _cbPerfis;
        TextBlock _info, _licMsg;
        TextBox _chave, _nomePerfil;
        StackPanel _ajustes;
        ColorPicker _picker;

        public MainWindow()
        {
            Title = "LC — cores da tela";
            Width = 540; Height = 900;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            SetResourceReference(BackgroundProperty, "Th.Bg");
            SetResourceReference(ForegroundProperty, "Th.Text");

            // Licença: rápida e sem rede agora; a validação online vem em segundo plano.
            _lic = LicenseClient.QuickCheck();

            _targets = DisplayManager.Enumerate();   // também guarda a ramp original de cada um
            DisplayManager.DetectGpus(_targets);
            foreach (DisplayTarget t in _targets)
            {
                _cfg[t] = new ColorSettings();
                if (t.Vendor == GpuVendor.Nvidia) _nv.Attach(t);
            }
            _amd.Attach(_targets);

            Content = new ScrollViewer { Content = Build(), VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            if (_targets.Count > 0) _monitores.SelectedIndex = 0;
            MostrarLicenca();

            _tray.StateProvider = () => Tuple.Create(_ativo, _perfis, _perfil);
            _tray.OpenRequested += Abrir;
            _tray.ToggleRequested += delegate { _ativo = !_ativo; Aplicar(); };
            _tray.ProfileRequested += AplicarPerfil;
            _tray.RestoreRequested += Padrao;
            // Fora do clique do menu: Sair descarta o próprio menu da bandeja.
            _tray.ExitRequested += delegate { Dispatcher.BeginInvoke(new Action(Sair)); };

            Closing += delegate (object s, CancelEventArgs e)
            {
                if (_saindo) return;
                e.Cancel = true;
                Hide();
                _tray.Balloon("LC", "O LC continua ativo na bandeja.");
            };

            // Validação online da licença.
            ThreadPool.QueueUserWorkItem(delegate
            {
                LicenseInfo r = LicenseClient.Check();
                Dispatcher.BeginInvoke(new Action(delegate { NovaLicenca(r); }));
            });
            // DDC/CI é lento: detecta a nitidez de cada monitor fora da interface.
            ThreadPool.QueueUserWorkItem(delegate
            {
                foreach (DisplayTarget t in _targets) if (!t.DdcProbed) DdcController.Probe(t);
                Dispatcher.BeginInvoke(new Action(Carregar));
            });

            // Chamada periódica: estado HDR e vigia da gama (outro programa pode trocar a ramp).
            DispatcherTimer tm = new DispatcherTimer { Interval = TimeSpan.FromSeconds(2) };
            tm.Tick += delegate
            {
                DisplayManager.RefreshFlags(_targets);
                for (int i = 0; i < _targets.Count; i++) ((ComboBoxItem)_monitores.Items[i]).Content = _targets[i].Label;
                foreach (DisplayTarget t in _targets)
                    if (t.GammaModified && t.GammaReadable && !Gamma.Equal(Gamma.Read(t.DeviceName), t.LastRamp, 256))
                        Gamma.Write(t.DeviceName, t.LastRamp);
                AtualizarInfo();
            };
            tm.Start();
        }

        DisplayTarget Atual
        {
            get { int i = _monitores.SelectedIndex; return i >= 0 && i < _targets.Count ? _targets[i] : null; }
        }

        FrameworkElement Build()
        {
            StackPanel p = new StackPanel { Margin = new Thickness(20) };

            // ---- licença ----
            p.Children.Add(Secao("LICENÇA"));
            _licMsg = new TextBlock { TextWrapping = TextWrapping.Wrap };
            p.Children.Add(_licMsg);
            _chave = new TextBox { Style = Estilo("LcTextBox"), Margin = new Thickness(0, 8, 0, 0), Padding = new Thickness(8, 5, 8, 5) };
            p.Children.Add(_chave);
            p.Children.Add(Botoes(Botao("Ativar", Ativar), Botao("Esquecer chave", Esquecer),
                Botao("Comprar licença", delegate { try { Process.Start(LicenseClient.BuyUrl()); } catch { } })));

            // ---- monitor ----
            p.Children.Add(Secao("MONITOR"));
            _monitores = new ComboBox();
            foreach (DisplayTarget t in _targets) _monitores.Items.Add(new ComboBoxItem { Content = t.Label });
            _monitores.SelectionChanged += delegate { Carregar(); };
            p.Children.Add(_monitores);
            _info = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 6, 0, 0), FontSize = 11.5 };
            _info.SetResourceReference(TextBlock.ForegroundProperty, "Th.SubText");
            p.Children.Add(_info);

            // ---- ajustes (só com licença) ----
            _ajustes = new StackPanel();
            _ajustes.Children.Add(Secao("AJUSTES"));
            Linha("brilho", "Brilho", -100, 100, 1, 0, v => v.ToString("+0;-0;0"), s => s.Brightness, (s, v) => s.Brightness = v);
            Linha("contraste", "Contraste", 50, 150, 1, 100, v => v.ToString("0") + " %", s => s.Contrast, (s, v) => s.Contrast = v);
            Linha("gama", "Gama", 0.3, 2.8, 0.01, 1, v => v.ToString("0.00"), s => s.Gamma, (s, v) => s.Gamma = v);
            Linha("temperatura", "Temperatura", 1900, 10000, 50, 6500, v => v.ToString("0") + " K", s => s.Temperature, (s, v) => s.Temperature = v);
            Linha("intensidade", "Intensidade", 10, 100, 1, 100, v => v.ToString("0") + " %", s => s.Intensity, (s, v) => s.Intensity = v);
            Linha("saturacao", "Saturação", 0, 100, 1, 50, v => v.ToString("0"), s => s.Saturation, (s, v) => s.Saturation = v);
            Linha("matiz", "Matiz", -180, 180, 1, 0, v => v.ToString("0") + "°", s => s.Hue, (s, v) => s.Hue = v);
            Linha("nitidez", "Nitidez", 0, 100, 1, 0, v => v.ToString("0"), s => s.Sharpness, (s, v) => s.Sharpness = v);

            _ajustes.Children.Add(Secao("TINGIMENTO (VERMELHO / VERDE / AZUL)"));
            _picker = new ColorPicker(this);
            _ajustes.Children.Add(_picker.Build());
            _picker.SetColor(Colors.White, true);
            _picker.ColorChanged += delegate (Color c)
            {
                if (Atual == null) return;
                ColorSettings s = _cfg[Atual];
                // Branco = 100/100/100 (sem tingimento).
                s.Red = c.R / 2.55; s.Green = c.G / 2.55; s.Blue = c.B / 2.55;
                Aplicar();
            };

            // ---- perfis ----
            _ajustes.Children.Add(Secao("PERFIS"));
            _cbPerfis = new ComboBox();
            _ajustes.Children.Add(_cbPerfis);
            ListarPerfis();
            _ajustes.Children.Add(Botoes(Botao("Aplicar perfil", delegate
            {
                if (_cbPerfis.SelectedIndex >= 0) AplicarPerfil(_perfis[_cbPerfis.SelectedIndex]);
            })));
            _nomePerfil = new TextBox { Style = Estilo("LcTextBox"), Margin = new Thickness(0, 12, 0, 0), Padding = new Thickness(8, 5, 8, 5) };
            _ajustes.Children.Add(_nomePerfil);
            _ajustes.Children.Add(Botoes(Botao("Salvar ajustes como perfil", SalvarPerfil)));
            p.Children.Add(_ajustes);

            // ---- geral ----
            p.Children.Add(Secao("GERAL"));
            p.Children.Add(Botoes(Botao("Restaurar padrão (imagem original)", Padrao)));
            CheckBox auto = new CheckBox { Content = "Iniciar com o Windows (na bandeja)", Margin = new Thickness(0, 12, 0, 0),
                IsChecked = StartupManager.IsEnabled() };
            auto.Click += delegate { if (!StartupManager.Set(auto.IsChecked == true)) auto.IsChecked = StartupManager.IsEnabled(); };
            p.Children.Add(auto);
            return p;
        }

        // Uma linha de ajuste: nome, slider, valor e botão que volta ao neutro.
        void Linha(string key, string nome, double min, double max, double passo, double neutro,
            Func<double, string> fmt, Func<ColorSettings, double> ler, Action<ColorSettings, double> gravar)
        {
            SliderRow r = new SliderRow { Key = key, Format = fmt, Neutral = neutro,
                Slider = new Slider { Style = Estilo("LcSlider"), Minimum = min, Maximum = max, Value = neutro,
                    IsSnapToTickEnabled = true, TickFrequency = passo, SmallChange = passo, LargeChange = passo * 10,
                    VerticalAlignment = VerticalAlignment.Center },
                Value = new TextBlock { Text = fmt(neutro), TextAlignment = TextAlignment.Right, VerticalAlignment = VerticalAlignment.Center } };
            Grid g = new Grid { Margin = new Thickness(0, 0, 0, 6) };
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100) });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(64) });
            g.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(34) });
            g.Children.Add(new TextBlock { Text = nome, VerticalAlignment = VerticalAlignment.Center });
            Grid.SetColumn(r.Slider, 1); g.Children.Add(r.Slider);
            Grid.SetColumn(r.Value, 2); g.Children.Add(r.Value);
            Button zero = new Button { Content = "↺", ToolTip = "Voltar ao neutro", Margin = new Thickness(8, 0, 0, 0) };
            zero.Click += delegate { r.Slider.Value = r.Neutral; };
            Grid.SetColumn(zero, 3); g.Children.Add(zero);

            r.Slider.ValueChanged += delegate
            {
                r.Value.Text = r.Format(r.Slider.Value);
                if (_carregando || Atual == null) return;
                gravar(_cfg[Atual], r.Slider.Value);
                Aplicar();
            };
            _ler[key] = ler;
            _rows.Add(r);
            _ajustes.Children.Add(g);
        }

        // Põe os ajustes do monitor escolhido nos sliders e no seletor de cor (sem aplicar).
        void Carregar()
        {
            DisplayTarget t = Atual;
            if (t == null) return;
            ColorSettings s = _cfg[t];
            _carregando = true;
            foreach (SliderRow r in _rows)
            {
                double v = _ler[r.Key](s);
                if (r.Key == "nitidez")
                {
                    // A nitidez é o valor VCP do próprio monitor; o neutro é o lido na detecção.
                    r.Slider.Maximum = t.SharpSupported ? t.SharpMax : 100;
                    r.Slider.IsEnabled = t.SharpSupported;
                    r.Neutral = t.SharpOriginal;
                    if (v < 0) v = t.SharpOriginal;
                }
                r.Slider.Value = v;
                r.Value.Text = r.Format(r.Slider.Value);
            }
            _picker.SetColor(Color.FromRgb(ColorUtil.B(s.Red * 2.55), ColorUtil.B(s.Green * 2.55), ColorUtil.B(s.Blue * 2.55)), true);
            _carregando = false;
            AtualizarInfo();
        }

        // Aplica os ajustes de todos os monitores. Desligados ou sem licença: imagem original.
        void Aplicar()
        {
            if (!_ativo || !_lic.Allowed) { Restaurar(); AtualizarDica(); return; }
            double ms = 1, mh = 0;   // o Magnifier vale para a tela toda: fica com o que os drivers não fazem
            foreach (DisplayTarget t in _targets)
            {
                ColorSettings s = _cfg[t];
                ushort[] ramp = Gamma.Build(s, t.OriginalRamp);
                if (Gamma.Write(t.DeviceName, ramp)) { t.LastRamp = ramp; t.GammaModified = true; }

                bool sat = false, hue = false;
                if (t.NvAttached)
                {
                    sat = _nv.SetLevel(t, NvidiaController.LevelFor(t, s.Saturation));
                    hue = _nv.SetHue(t, s.Hue);
                }
                if (t.AmdSatSupported) { _amd.SetSaturation(t, s.Saturation); sat = true; }
                if (t.AmdHueSupported) { _amd.SetHue(t, s.Hue); hue = true; }
                if (!sat && s.Saturation != 50) ms = s.Saturation / 50.0;
                if (!hue && s.Hue != 0) mh = s.Hue;

                if (t.SharpSupported && s.Sharpness >= 0) _ddc.Queue(t, (uint)Math.Min(Math.Round(s.Sharpness), t.SharpMax));
            }
            Magnifier.SetEffect(ms, mh);
            AtualizarDica();
        }

        // Volta à imagem original: ramps lidas no início, drivers, Magnifier e nitidez.
        void Restaurar()
        {
            foreach (DisplayTarget t in _targets)
            {
                if (t.GammaModified && Gamma.Write(t.DeviceName, t.OriginalRamp)) t.GammaModified = false;
                _nv.Restore(t);
                _amd.Restore(t);
            }
            Magnifier.Reset();
            _ddc.RestoreSync(_targets);
        }

        // "Restaurar padrão": imagem original e todos os sliders no neutro.
        void Padrao()
        {
            foreach (DisplayTarget t in _targets) _cfg[t] = new ColorSettings();
            _perfil = null;
            Restaurar();
            Carregar();
            AtualizarDica();
        }

        void Sair()
        {
            _saindo = true;
            Restaurar();
            DdcController.Release(_targets);
            _ddc.Dispose();
            _amd.Dispose();
            _tray.Dispose();
            Application.Current.Shutdown();
        }

        void Abrir()
        {
            Show();
            if (WindowState == WindowState.Minimized) WindowState = WindowState.Normal;
            Activate();
        }

        // ---- perfis ----

        void AplicarPerfil(Profile p)
        {
            if (Atual == null) return;
            _cfg[Atual] = p.Settings.Clone();
            _perfil = p;
            _cbPerfis.SelectedIndex = _perfis.IndexOf(p);
            Carregar();
            Aplicar();
        }

        void SalvarPerfil()
        {
            string nome = _nomePerfil.Text.Trim();
            if (nome.Length == 0 || Atual == null) return;
            Profile p = _perfis.Find(x => x.Name == nome);
            if (p == null) { p = new Profile { Name = nome }; _perfis.Add(p); }
            p.Settings = _cfg[Atual].Clone();
            _perfil = p;
            if (!ProfileStore.Save(_perfis)) MessageBox.Show(this, "Não foi possível gravar os perfis.", "LC");
            ListarPerfis();
        }

        void ListarPerfis()
        {
            _cbPerfis.Items.Clear();
            foreach (Profile p in _perfis) _cbPerfis.Items.Add(p.Name);
            _cbPerfis.SelectedIndex = _perfis.IndexOf(_perfil);
        }

        // ---- licença ----

        void NovaLicenca(LicenseInfo r)
        {
            _lic = r;
            MostrarLicenca();
            Aplicar();
        }

        void MostrarLicenca()
        {
            string txt = _lic.Message;
            string hint = string.IsNullOrEmpty(_lic.KeyHint) ? LicenseClient.StoredKeyHint() : _lic.KeyHint;
            if (!string.IsNullOrEmpty(hint)) txt += "\nChave: " + hint;
            if (_lic.State == LicenseState.Valid && _lic.ExpiresAt.HasValue) txt += "\nDias restantes: " + _lic.DaysLeft;
            _licMsg.Text = txt;
            _ajustes.IsEnabled = _lic.Allowed;
            AtualizarDica();
        }

        void Ativar()
        {
            string chave = _chave.Text;
            _licMsg.Text = "Ativando…";
            ThreadPool.QueueUserWorkItem(delegate
            {
                LicenseInfo r = LicenseClient.Activate(chave);
                Dispatcher.BeginInvoke(new Action(delegate
                {
                    // Uma chave recusada não derruba a licença que já estava valendo.
                    if (r.Allowed) { _chave.Text = ""; NovaLicenca(r); }
                    else { MostrarLicenca(); _licMsg.Text = r.Message + "\n\n" + _licMsg.Text; }
                }));
            });
        }

        void Esquecer()
        {
            LicenseClient.Forget();
            NovaLicenca(LicenseClient.QuickCheck());
        }

        // ---- textos ----

        void AtualizarInfo()
        {
            DisplayTarget t = Atual;
            if (t == null) { _info.Text = "Nenhum monitor encontrado."; return; }
            string txt = (t.GpuName ?? "GPU desconhecida") + "  ·  " + GpuInfo.VendorName(t.Vendor);
            txt += "\nSaturação e matiz: " + (t.NvAttached ? "driver NVIDIA" : t.AmdSatSupported ? "driver AMD" : "efeito de tela (todos os monitores)");
            if (t.Vendor == GpuVendor.Nvidia && !_nv.Available) txt += "\nNVIDIA: " + _nv.Error;
            if (t.Vendor == GpuVendor.Amd && !_amd.Available) txt += "\nAMD: " + _amd.Error;
            if (t.HdrEnabled) txt += "\nHDR ativo: brilho, contraste, gama e cor não têm efeito neste modo.";
            if (!t.GammaReadable) txt += "\nA gama deste monitor não pôde ser lida.";
            txt += "\nNitidez: " + (t.SharpSupported ? "DDC/CI" : t.DdcProbed ? "monitor sem suporte DDC/CI" : "detectando…");
            _info.Text = txt;
        }

        void AtualizarDica()
        {
            string st = !_lic.Allowed ? "licença não ativa" : _ativo ? "ajustes ativos" : "imagem original";
            _tray.SetTooltip("LC — " + st + (_perfil != null ? " · " + _perfil.Name : ""));
        }

        Style Estilo(string key) { return (Style)FindResource(key); }

        static TextBlock Secao(string text)
        {
            TextBlock tb = new TextBlock { Text = text, FontSize = 11, FontWeight = FontWeights.Bold, Margin = new Thickness(2, 18, 0, 8) };
            tb.SetResourceReference(TextBlock.ForegroundProperty, "Th.SubText");
            return tb;
        }

        static Button Botao(string text, Action a)
        {
            Button b = new Button { Content = text, Padding = new Thickness(12, 5, 12, 5), Margin = new Thickness(0, 8, 8, 0) };
            b.Click += delegate { a(); };
            return b;
        }

        static WrapPanel Botoes(params Button[] bs)
        {
            WrapPanel w = new WrapPanel();
            foreach (Button b in bs) w.Children.Add(b);
            return w;
        }
    }
}
