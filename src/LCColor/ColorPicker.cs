/*
 * Builds a WPF HSV color editor and keeps its controls in step with the stored color. Mouse input
 * on the saturation/value square and the hue bar, the per-channel sliders and text boxes, the hex
 * box, the previous-color swatch and the palette all go through SetFromHsv or SetFromRgb. Those
 * methods update _color, call Sync to refresh the swatches, hex box, channels and markers, and
 * then raise ColorChanged. While Sync writes back to the controls it sets _sync, so the change
 * events those writes fire are ignored instead of re-entering the update path. Build must run
 * before SetColor, because Sync writes to controls that Build creates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace LCColor
{
    // Editor de cor HSV: quadrado saturação/valor, barra de matiz, cor anterior/nova,
    // campo hexadecimal, ajuste manual por canal (0-255 / 0-360°) e paleta rápida.
    internal sealed class ColorPicker
    {
        /// <summary>
        /// Quick palette entries that Build turns into clickable swatches, each parsed with
        /// ColorUtil.TryParseHex.
        /// </summary>
        static readonly string[] Palette = new string[] {
            "#FFFFFF", "#C8D2DC", "#7A8699", "#2A3340", "#0B0F16", "#000000",
            "#FF3B30", "#FF7A00", "#FFC83D", "#2BFF88",
            "#00B86B", "#00E5FF", "#00B4FF", "#0A7CFF", "#7C3AED",
            "#B56BFF", "#FF4FB8", "#E0218A" };

        /// <summary>
        /// _old is the base color shown in the left swatch and restored by clicking it; it only
        /// changes through SetColor with asNewBase set.
        /// </summary>
        Color _color = Colors.White, _old = Colors.White;
        /// <summary>
        /// Hue, saturation and value are kept alongside _color so the hue survives gray or black
        /// colors; S and V are on a 0-1 scale, since the channels multiply them by 100.
        /// </summary>
        double _h, _s, _v;
        /// <summary>
        /// Raised by SetFromHsv and SetFromRgb with the new color; SetColor on its own does not
        /// raise it.
        /// </summary>
        public event Action<Color> ColorChanged;
        public Color Color { get { return _color; } }

        readonly Window _window;
        Grid _sv, _hue;
        Border _svHue, _swOld, _swNew, _hueMarker;
        Grid _svMarker;
        TextBox _hex;
        /// <summary>
        /// Per-channel slider and text box, keyed r, g, b, h, s and v; Channel fills them and
        /// SetChannel reads them.
        /// </summary>
        readonly Dictionary<string, Slider> _sl = new Dictionary<string, Slider>();
        readonly Dictionary<string, TextBox> _tb = new Dictionary<string, TextBox>();
        /// <summary>
        /// True while Sync writes to the controls; OnSlider, CommitHex, the hex TextChanged handler
        /// and the channel commit all return early while it is set.
        /// </summary>
        bool _sync;

        public ColorPicker(Window w) { _window = w; }

        public FrameworkElement Build()
        {
            System.Windows.Controls.StackPanel root = new System.Windows.Controls.StackPanel();

            // ---- quadrado saturação/valor ----
            _sv = new Grid { Height = 190, Cursor = System.Windows.Input.Cursors.Cross,
                Background = Brushes.Transparent };
            // Solid pure-hue layer under the two gradients; Sync recolors it whenever the hue
            // changes.
            _svHue = new Border { Background = new SolidColorBrush(Colors.Red) };
            _sv.Children.Add(_svHue);
            // Horizontal white-to-transparent overlay whitens the left edge, where saturation is
            // 0.
            _sv.Children.Add(new Border { Background = new LinearGradientBrush(Colors.White, Color.FromArgb(0, 255, 255, 255), 0) });
            // Vertical transparent-to-black overlay darkens toward the bottom, where value is 0,
            // matching the inverted Y in SvFromPoint.
            _sv.Children.Add(new Border { Background = new LinearGradientBrush(Color.FromArgb(0, 0, 0, 0), Colors.Black, 90) });

            // The marker canvas ignores hit testing so clicks over the marker still reach the
            // square.
            Canvas sc = new Canvas { IsHitTestVisible = false };
            _svMarker = new Grid { Width = 18, Height = 18 };
            _svMarker.Children.Add(new Ellipse { Stroke = Brushes.White, StrokeThickness = 2.5,
                Effect = new System.Windows.Media.Effects.DropShadowEffect { BlurRadius = 4, ShadowDepth = 0, Opacity = .9 } });
            _svMarker.Children.Add(new Ellipse { Width = 12, Height = 12,
                Stroke = new SolidColorBrush(Color.FromArgb(0x90, 0, 0, 0)), StrokeThickness = 1 });
            sc.Children.Add(_svMarker);
            _sv.Children.Add(sc);
            RoundClip(_sv, 10);

            // Capturing the mouse keeps drag updates coming after the pointer leaves the square;
            // SvFromPoint clamps those out-of-bounds positions.
            _sv.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs e) { _sv.CaptureMouse(); SvFromPoint(e.GetPosition(_sv)); };
            _sv.MouseMove += delegate(object s, MouseEventArgs e) { if (_sv.IsMouseCaptured) SvFromPoint(e.GetPosition(_sv)); };
            _sv.MouseLeftButtonUp += delegate { _sv.ReleaseMouseCapture(); };
            // Markers are placed from ActualWidth and ActualHeight, so every resize repositions
            // them.
            _sv.SizeChanged += delegate { PlaceMarkers(); };
            root.Children.Add(_sv);

            // ---- barra de matiz ----
            _hue = new Grid { Height = 22, Margin = new Thickness(0, 12, 0, 0), Cursor = System.Windows.Input.Cursors.Hand, Background = Brushes.Transparent };
            LinearGradientBrush hg = new LinearGradientBrush { StartPoint = new Point(0, 0), EndPoint = new Point(1, 0) };
            // Seven stops at hue 0, 60, ..., 360 sit at offsets i/6, so x across the bar maps
            // linearly to hue, as HueFromPoint assumes.
            for (int i = 0; i <= 6; i++) hg.GradientStops.Add(new GradientStop(ColorUtil.FromHsv(i * 60, 1, 1), i / 6.0));
            _hue.Children.Add(new Border { Height = 14, CornerRadius = new CornerRadius(7), Background = hg, VerticalAlignment = System.Windows.VerticalAlignment.Center });
            Canvas hc = new Canvas { IsHitTestVisible = false };
            _hueMarker = new Border { Width = 10, Height = 22, CornerRadius = new CornerRadius(5),
                BorderBrush = Brushes.White, BorderThickness = new Thickness(2.5),
                Effect = new System.Windows.Media.Effects.DropShadowEffect { BlurRadius = 4, ShadowDepth = 0, Opacity = .9 } };
            hc.Children.Add(_hueMarker);
            _hue.Children.Add(hc);
            _hue.MouseLeftButtonDown += delegate(object s, MouseButtonEventArgs e) { _hue.CaptureMouse(); HueFromPoint(e.GetPosition(_hue)); };
            _hue.MouseMove += delegate(object s, MouseEventArgs e) { if (_hue.IsMouseCaptured) HueFromPoint(e.GetPosition(_hue)); };
            _hue.MouseLeftButtonUp += delegate { _hue.ReleaseMouseCapture(); };
            _hue.SizeChanged += delegate { PlaceMarkers(); };
            root.Children.Add(_hue);

            // ---- antes/depois + hex ----
            Grid hexRow = new Grid { Margin = new Thickness(0, 16, 0, 6) };
            hexRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
            hexRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            Grid sw = new Grid { Height = 42 };
            sw.ColumnDefinitions.Add(new ColumnDefinition());
            sw.ColumnDefinitions.Add(new ColumnDefinition());
            _swOld = new Border { Cursor = System.Windows.Input.Cursors.Hand, ToolTip = "Cor anterior — clique para voltar a ela" };
            _swNew = new Border { ToolTip = "Nova cor" };
            Grid.SetColumn(_swNew, 1);
            sw.Children.Add(_swOld);
            sw.Children.Add(_swNew);
            RoundClip(sw, 8);
            // Clicking the old swatch goes through SetFromRgb, so it raises ColorChanged but
            // leaves _old as it is.
            _swOld.MouseLeftButtonUp += delegate { SetFromRgb(_old); };
            hexRow.Children.Add(sw);

            System.Windows.Controls.StackPanel hexCol = new System.Windows.Controls.StackPanel { Margin = new Thickness(12, 0, 0, 0) };
            // FindResource needs the window to provide the LcTextBox style; MaxLength 7 fits a
            // leading # plus six hex digits.
            _hex = new TextBox { Style = (System.Windows.Style)_window.FindResource("LcTextBox"),
                FontFamily = new FontFamily("Consolas"), FontSize = 15,
                Padding = new Thickness(10, 8, 10, 8), MaxLength = 7 };
            _hex.KeyDown += delegate(object s, KeyEventArgs e) { if (e.Key == Key.Return) { CommitHex(); e.Handled = true; } };
            _hex.LostKeyboardFocus += delegate { CommitHex(); };
            // Commits as soon as six characters remain after trimming and removing a leading #, so
            // typing 00E5FF applies without Enter; the _sync check skips text that Sync itself
            // writes.
            _hex.TextChanged += delegate { if (!_sync && _hex.Text.Trim().TrimStart('#').Length == 6) CommitHex(); };
            hexCol.Children.Add(_hex);
            Grid.SetColumn(hexCol, 1);
            hexRow.Children.Add(hexCol);
            root.Children.Add(hexRow);

            root.Children.Add(Caption("HEXADECIMAL: digite, por exemplo, #00E5FF", new Thickness(122, 0, 0, 4)));

            // ---- canais ----
            root.Children.Add(Section("RGB"));
            root.Children.Add(Channel("r", "R", 255, Color.FromRgb(0xFF, 0x4D, 0x4D)));
            root.Children.Add(Channel("g", "G", 255, Color.FromRgb(0x3D, 0xE0, 0x7A)));
            root.Children.Add(Channel("b", "B", 255, Color.FromRgb(0x4D, 0x9D, 0xFF)));
            root.Children.Add(Section("HSV"));
            // A transparent tint tells Channel to use the themed label color instead of a fixed
            // one.
            root.Children.Add(Channel("h", "H", 360, Colors.Transparent));
            root.Children.Add(Channel("s", "S", 100, Colors.Transparent));
            root.Children.Add(Channel("v", "V", 100, Colors.Transparent));

            // ---- paleta ----
            root.Children.Add(Section("PALETA RÁPIDA"));
            WrapPanel wp = new WrapPanel();
            foreach (string hex in Palette)
            {
                Color pc; ColorUtil.TryParseHex(hex, out pc);
                Border sw2 = new Border { Width = 30, Height = 30, CornerRadius = new CornerRadius(7),
                    Margin = new Thickness(0, 0, 8, 8), Background = new SolidColorBrush(pc),
                    Cursor = System.Windows.Input.Cursors.Hand, BorderThickness = new Thickness(1), ToolTip = hex };
                sw2.SetResourceReference(Border.BorderBrushProperty, "Th.ControlBorder");
                // Each swatch's handler captures its own cc, so a click applies that entry's
                // color.
                Color cc = pc;
                sw2.MouseLeftButtonUp += delegate { SetFromRgb(cc); };
                // Hovering swaps the border between the theme's accent and control-border
                // resources.
                sw2.MouseEnter += delegate { sw2.SetResourceReference(Border.BorderBrushProperty, "Th.Accent"); };
                sw2.MouseLeave += delegate { sw2.SetResourceReference(Border.BorderBrushProperty, "Th.ControlBorder"); };
                wp.Children.Add(sw2);
            }
            root.Children.Add(wp);
            return root;
        }

        /// <summary>
        /// Loads a color from outside without raising ColorChanged; with asNewBase it also becomes
        /// the previous color in the left swatch.
        /// </summary>
        public void SetColor(Color c, bool asNewBase)
        {
            if (asNewBase) _old = c;
            _color = c;
            double h, s, v; ColorUtil.ToHsv(c, out h, out s, out v);
            // For example, black has v = 0, so it keeps the last hue and the square stays tinted
            // with that hue.
            if (s > .001 && v > .001) _h = h; // preserva o matiz em cores acromáticas
            _s = s; _v = v;
            Sync();
        }

        void SvFromPoint(Point p)
        {
            // Math.Max(1, ...) avoids dividing by zero before layout; with width 200 and height
            // 190, point (50, 0) gives s 0.25 and v 1, because Y is flipped so the top is
            // brightest.
            double w = Math.Max(1, _sv.ActualWidth), hh = Math.Max(1, _sv.ActualHeight);
            SetFromHsv(_h, Clamp01(p.X / w), Clamp01(1 - p.Y / hh));
        }

        void HueFromPoint(Point p)
        {
            double w = Math.Max(1, _hue.ActualWidth);
            // Keeps the current S and V; x over the width is clamped to 0-1 and scaled to degrees,
            // so x = 100 on a 400-wide bar gives hue 90.
            SetFromHsv(Clamp01(p.X / w) * 360.0, _s, _v);
        }

        void SetFromHsv(double h, double s, double v)
        {
            // A click at the right edge of the hue bar yields exactly 360, which is stored as
            // 359.999 so the stored hue stays below 360.
            _h = h >= 360 ? 359.999 : h;
            _s = s; _v = v;
            // The color is built from H, S and V rather than converted back, so the stored hue is
            // kept even when S or V is 0.
            _color = ColorUtil.FromHsv(_h, _s, _v);
            Sync(); Raise();
        }

        /// <summary>
        /// Goes through SetColor so H, S and V are recomputed from RGB, with hue kept for
        /// achromatic colors, and then notifies listeners.
        /// </summary>
        void SetFromRgb(Color c)
        {
            SetColor(c, false);
            Raise();
        }

        void CommitHex()
        {
            // Does nothing while Sync is writing the hex box.
            if (_sync) return;
            Color c;
            if (ColorUtil.TryParseHex(_hex.Text, out c))
            {
                // An unchanged color is skipped, so committing the same text again on Enter or
                // focus loss raises no event.
                if (c != _color) SetFromRgb(c);
            }
            else { _sync = true; _hex.Text = ColorUtil.ToHex(_color); _sync = false; }
        }

        /// <summary>
        /// The value arrives already rounded by the slider's ValueChanged handler. RGB values fit a
        /// byte because those sliders run 0-255, and S and V are divided by 100 to return to 0-1.
        /// Changing R, G or B recomputes HSV, while changing H, S or V rebuilds the RGB color.
        /// </summary>
        void OnSlider(string key, double value)
        {
            if (_sync) return;
            switch (key)
            {
                case "r": SetFromRgb(Color.FromRgb((byte)value, _color.G, _color.B)); break;
                case "g": SetFromRgb(Color.FromRgb(_color.R, (byte)value, _color.B)); break;
                case "b": SetFromRgb(Color.FromRgb(_color.R, _color.G, (byte)value)); break;
                case "h": SetFromHsv(value, _s, _v); break;
                case "s": SetFromHsv(_h, value / 100, _v); break;
                case "v": SetFromHsv(_h, _s, value / 100); break;
            }
        }

        /// <summary>
        /// Listeners get _color after the controls have been updated.
        /// </summary>
        void Raise() { if (ColorChanged != null) ColorChanged(_color); }

        void Sync()
        {
            // The flag is set first because assigning slider values and text below fires
            // ValueChanged and TextChanged, which must not feed back into OnSlider or CommitHex.
            _sync = true;
            // The square's base layer shows the pure hue at full S and V.
            _svHue.Background = new SolidColorBrush(ColorUtil.FromHsv(_h, 1, 1));
            _swOld.Background = new SolidColorBrush(_old);
            _swNew.Background = new SolidColorBrush(_color);
            // The hex box is left alone while it has focus, so text being typed is not
            // overwritten.
            if (!_hex.IsKeyboardFocused) _hex.Text = ColorUtil.ToHex(_color);
            SetChannel("r", _color.R);
            SetChannel("g", _color.G);
            SetChannel("b", _color.B);
            // Channels show rounded whole numbers, with S and V scaled to 0-100.
            SetChannel("h", Math.Round(_h));
            SetChannel("s", Math.Round(_s * 100));
            SetChannel("v", Math.Round(_v * 100));
            PlaceMarkers();
            _sync = false;
        }

        void SetChannel(string key, double v)
        {
            _sl[key].Value = v;
            // A channel text box the user is editing keeps its text, the same rule as the hex box.
            if (!_tb[key].IsKeyboardFocused) _tb[key].Text = v.ToString("0", CultureInfo.InvariantCulture);
        }

        void PlaceMarkers()
        {
            // Returns early when called before Build has created the square.
            if (_sv == null) return;
            // Subtracting 9, half the 18-pixel marker, centers it on the point; s 0.5 on a
            // 200-wide square puts its left edge at 91.
            Canvas.SetLeft(_svMarker, _s * _sv.ActualWidth - 9);
            Canvas.SetTop(_svMarker, (1 - _v) * _sv.ActualHeight - 9);
            // The hue marker is 10 wide, so subtracting 5 centers it on x = hue/360 × bar width.
            Canvas.SetLeft(_hueMarker, (_h / 360.0) * _hue.ActualWidth - 5);
            Canvas.SetTop(_hueMarker, 0);
        }

        /// <summary>
        /// Builds one label, slider and text box row and registers the slider and text box under
        /// key; max is the slider's upper bound, 255, 360 or 100.
        /// </summary>
        FrameworkElement Channel(string key, string label, double max, Color tint)
        {
            Grid row = new Grid { Margin = new Thickness(0, 0, 0, 4) };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(24) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(62) });

            TextBlock lb = new TextBlock { Text = label, FontWeight = FontWeights.Bold, FontSize = 12.5,
                VerticalAlignment = System.Windows.VerticalAlignment.Center };
            // A tint with alpha 0 means the label uses the theme's SubText color.
            if (tint.A > 0) lb.Foreground = new SolidColorBrush(tint);
            else lb.SetResourceReference(TextBlock.ForegroundProperty, "Th.SubText");
            row.Children.Add(lb);

            Slider sl = new Slider { Style = (System.Windows.Style)_window.FindResource("LcSlider"),
                Minimum = 0, Maximum = max, SmallChange = 1, LargeChange = 10,
                VerticalAlignment = System.Windows.VerticalAlignment.Center, Margin = new Thickness(0, 0, 12, 0) };
            Grid.SetColumn(sl, 1);
            row.Children.Add(sl);

            TextBox tb = new TextBox { Style = (System.Windows.Style)_window.FindResource("LcTextBox"), FontSize = 12.5,
                Padding = new Thickness(8, 4, 8, 4), HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center, MaxLength = 3 };
            Grid.SetColumn(tb, 2);
            row.Children.Add(tb);

            _sl[key] = sl; _tb[key] = tb;
            // Slider values are rounded before they reach OnSlider, so dragging applies only whole
            // steps.
            sl.ValueChanged += delegate(object s, RoutedPropertyChangedEventArgs<double> e) { OnSlider(key, Math.Round(e.NewValue)); };
            // Commits typed text. A valid number is rounded and clamped to 0..max, so 300 on R
            // becomes 255. Setting sl.Value then fires ValueChanged, which reaches OnSlider. The
            // text is always rewritten from the slider, so input that does not parse reverts to
            // the current value.
            Action commit = delegate
            {
                if (_sync) return;
                double parsed;
                if (double.TryParse(tb.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
                    sl.Value = Math.Max(0, Math.Min(max, Math.Round(parsed)));
                tb.Text = sl.Value.ToString("0", CultureInfo.InvariantCulture);
            };
            tb.KeyDown += delegate(object s, KeyEventArgs e) { if (e.Key == Key.Return) { commit(); e.Handled = true; } };
            tb.LostKeyboardFocus += delegate { commit(); };
            return row;
        }

        static TextBlock Section(string text)
        {
            TextBlock tb = new TextBlock { Text = text, FontSize = 11, FontWeight = FontWeights.Bold,
                Margin = new Thickness(2, 14, 0, 8) };
            tb.SetResourceReference(TextBlock.ForegroundProperty, "Th.SubText");
            return tb;
        }

        static TextBlock Caption(string text, Thickness margin)
        {
            TextBlock tb = new TextBlock { Text = text, FontSize = 10.5, Margin = margin, TextWrapping = TextWrapping.Wrap };
            tb.SetResourceReference(TextBlock.ForegroundProperty, "Th.Muted");
            return tb;
        }

        /// <summary>
        /// The clip needs the element's actual size, so it is rebuilt with the given corner radius
        /// on every SizeChanged.
        /// </summary>
        static void RoundClip(FrameworkElement el, double radius)
        {
            el.SizeChanged += delegate
            { el.Clip = new RectangleGeometry(new Rect(0, 0, el.ActualWidth, el.ActualHeight), radius, radius); };
        }

        /// <summary>
        /// Keeps pointer positions dragged outside a control within 0-1.
        /// </summary>
        static double Clamp01(double v) { return v < 0 ? 0 : (v > 1 ? 1 : v); }
    }
}
