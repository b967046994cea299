/*
 * Plays a timed splash animation on a borderless, transparent, topmost window, and builds every
 * layer from one embedded cover image. The constructor calls Build, which decodes the cover at
 * screen resolution and copies its raw BGRA bytes. From those bytes it derives a logo texture, a
 * blue glow and a letter mask, then stacks them with procedural smoke, particles, sweeps and a
 * flash in a clipped grid. When the window loads, a stopwatch starts and OnFrame runs on every
 * render pass. Each frame sets all opacities and transforms from the elapsed seconds alone. At a
 * fixed time it signals the hand-off, and after RequestExit it fades, scales up, writes optional
 * stats and closes.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;

namespace LCColor {

internal sealed class SplashWindow : Window {
	/// <summary>
	/// Total window size is 600 + 2 × 40 = 680 DIP per side.
	/// </summary>
	private const double S = 600; // conteudo em DIP; a janela tem +80 px de folga para o halo externo
	private const double Pad = 40;
	/// <summary>
	/// Timeline constants are in seconds since Loaded. The hand-off fires once at 1.45. An exit
	/// never starts before 1.60 and lasts 0.42.
	/// </summary>
	private const double HandOffAt = 1.45;
	private const double MinExitAt = 1.60;
	private const double ExitDur = 0.42;

	/// <summary>
	/// Sole time source for the animation. It starts in Loaded, so frame times count from when the
	/// window is shown rather than from construction.
	/// </summary>
	private readonly Stopwatch _clock = new Stopwatch();

	private Grid _root;          // margem para o halo + cantos arredondados
	private Grid _content;       // placa escura 600x600 recortada
	private ScaleTransform _contentScale;
	private Image _base;         // capa recentrada
	/// <summary>
	/// Inner stops of the base image's opacity mask. OnFrame recolours them each frame to close the
	/// transparent centre.
	/// </summary>
	private GradientStop _hole0, _hole1;
	private Border _blueLight;   // luz azul da base do T
	private Border _flash;
	private Border _streak;
	private Border _outerGlow;
	private ScaleTransform _streakScale;

	private Viewport3D _vp;
	private AxisAngleRotation3D _rotY, _rotX;
	private TranslateTransform3D _tz;
	private Image _glow;
	private Rectangle _sweep1, _sweep2;
	private TranslateTransform _sweep1T, _sweep2T;
	private Image[] _smoke;
	private TranslateTransform[] _smokeT;
	private RotateTransform[] _smokeR;
	private ParticleLayer _particles;

	/// <summary>
	/// Latches so that the hand-off signal, the exit start and the Close call each happen once.
	/// </summary>
	private bool _handedOff, _exitRequested, _closing;
	/// <summary>
	/// A value of -1 means no exit has been scheduled yet. Any value of zero or more is the second
	/// at which the fade begins.
	/// </summary>
	private double _exitStart = -1;
	/// <summary>
	/// Frame count, last frame time and largest gap between frames. They feed WriteStats only.
	/// </summary>
	private int _frames;
	private double _lastFrame;
	private double _maxGap;

	public SplashWindow() {
		Title = "WELROFEN — abertura";
		WindowStyle = WindowStyle.None;
		AllowsTransparency = true;
		Background = Brushes.Transparent;
		ResizeMode = ResizeMode.NoResize;
		ShowInTaskbar = false;
		// The splash neither takes focus nor appears in the taskbar, yet stays above other
		// windows.
		ShowActivated = false;
		Topmost = true;

		Width = S + 2 * Pad;
		Height = S + 2 * Pad;
		WindowStartupLocation = WindowStartupLocation.CenterScreen;
		UseLayoutRounding = true;

		Build();
		// The clock and the per-frame callback start only once layout has produced the window, so
		// t = 0 is the first visible moment.
		Loaded += delegate {
			_clock.Start();
			CompositionTarget.Rendering += OnFrame;
		};
	}

	/// <summary>
	/// Only sets a flag. OnFrame picks it up on the next render and clamps the start to MinExitAt,
	/// so an early request still waits for the intro.
	/// </summary>
	public void RequestExit() {
		_exitRequested = true;
	}

	// ------------------------------------------------------------------ build

	private void Build() {
		// Decode width in device pixels, capped at 1254. For example, a 144 dpi screen gives scale
		// 1.5, so Ceiling(600 × 1.5) = 900.
		int px = Math.Min(1254, (int)Math.Ceiling(S * ScreenDpiScale()));
		BitmapSource baseImg = LoadCover(px);
		int w = baseImg.PixelWidth, h = baseImg.PixelHeight;
		// Stride is four bytes per pixel because LoadCover always returns Bgra32.
		int stride = w * 4;
		byte[] src = new byte[h * stride];
		baseImg.CopyPixels(src, stride, 0);

		// Children are added in draw order: later ones paint over earlier ones. The 40 DIP margin
		// leaves room for the outer glow's shadow.
		_root = new Grid { Margin = new Thickness(Pad), Opacity = 1 };
		// A black rounded plate whose only visible part is its cyan drop shadow, giving a halo
		// outside the content.
		_outerGlow = new Border {
			CornerRadius = new CornerRadius(22),
			Background = Brushes.Black,
			Effect = new DropShadowEffect {
				Color = Color.FromRgb(0, 180, 255), BlurRadius = 38,
				ShadowDepth = 0, Opacity = 0.75
			},
			Opacity = 0
		};
		_root.Children.Add(_outerGlow);

		_content = new Grid { Width = S, Height = S, Background = Brushes.Black, ClipToBounds = true };
		// The rounded clip matches the 22 DIP corners of the glow and the stroke, so nothing
		// spills past them.
		_content.Clip = new RectangleGeometry(new Rect(0, 0, S, S), 22, 22);
		_contentScale = new ScaleTransform(1, 1, S / 2, S / 2);
		_content.RenderTransform = _contentScale;
		_root.Children.Add(_content);
		RenderOptions.SetBitmapScalingMode(_content, BitmapScalingMode.HighQuality);

		// base de fundo (a capa no lugar definitivo), recortada em elipse suave
		RadialGradientBrush fade = new RadialGradientBrush {
			Center = new Point(0.5, 0.47), GradientOrigin = new Point(0.5, 0.47),
			RadiusX = 0.47, RadiusY = 0.33
		};
		// Both inner stops start transparent, so the mask hides the centre of the cover where the
		// 3D logo plays. The outer ring stays visible through the black stop at 1.
		_hole0 = new GradientStop(Colors.Transparent, 0);
		_hole1 = new GradientStop(Colors.Transparent, 0.72);
		fade.GradientStops.Add(_hole0);
		fade.GradientStops.Add(_hole1);
		fade.GradientStops.Add(new GradientStop(Colors.Black, 1));
		_base = new Image {
			Source = baseImg, Stretch = Stretch.Fill,
			OpacityMask = fade, Opacity = 0
		};
		_content.Children.Add(_base);

		// luz azul da base do T
		RadialGradientBrush blue = new RadialGradientBrush {
			Center = new Point(0.5, 0.5), GradientOrigin = new Point(0.5, 0.55),
			RadiusX = 0.62, RadiusY = 0.62
		};
		blue.GradientStops.Add(new GradientStop(Color.FromArgb(0xB0, 0x1E, 0x6B, 0xFF), 0));
		blue.GradientStops.Add(new GradientStop(Color.FromArgb(0x40, 0x00, 0x9C, 0xFF), 0.55));
		blue.GradientStops.Add(new GradientStop(Color.FromArgb(0x00, 0x00, 0x40, 0xFF), 1));
		blue.Freeze();
		_blueLight = new Border { Background = blue, Opacity = 0, IsHitTestVisible = false };
		_content.Children.Add(_blueLight);

		BitmapSource smokeA = SmokeTexture(192, 11, Color.FromRgb(0x2A, 0x7C, 0xFF));
		BitmapSource smokeB = SmokeTexture(192, 47, Color.FromRgb(0x18, 0xC8, 0xFF));
		// Three smoke sprites. Each geom row is the left and top offset and the size, as fractions
		// of S. For example, the first is 372 DIP square at (-96, 84), partly off the left edge.
		_smoke = new Image[3]; _smokeT = new TranslateTransform[3]; _smokeR = new RotateTransform[3];
		double[][] geom = {
			new[] { -0.16, 0.14, 0.62 }, // canto superior esquerdo
			new[] { 0.52, 0.42, 0.62 },  // lateral direita / rodape
			new[] { 0.18, 0.50, 0.52 },  // abaixo do P
		};
		for (int i = 0; i < 3; i++) {
			double sz = S * geom[i][2];
			_smokeT[i] = new TranslateTransform();
			// The rotation pivots on the sprite's centre. It runs before the translation, so the
			// sprite spins in place and then drifts.
			_smokeR[i] = new RotateTransform(0, sz / 2, sz / 2);
			TransformGroup tg = new TransformGroup();
			tg.Children.Add(_smokeR[i]);
			tg.Children.Add(_smokeT[i]);
			_smoke[i] = new Image {
				Source = i == 1 ? smokeB : smokeA,
				Width = sz, Height = sz, Stretch = Stretch.Fill,
				HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
				VerticalAlignment = System.Windows.VerticalAlignment.Top,
				Margin = new Thickness(S * geom[i][0], S * geom[i][1], 0, 0),
				RenderTransform = tg, Opacity = 0, IsHitTestVisible = false
			};
			// Smoke is soft and low resolution, so cheaper scaling suffices.
			RenderOptions.SetBitmapScalingMode(_smoke[i], BitmapScalingMode.LowQuality);
			_content.Children.Add(_smoke[i]);
		}

		_particles = new ParticleLayer(S, 84);
		_content.Children.Add(_particles);

		// The three derived bitmaps share the same source bytes and size. The mask therefore lines
		// up pixel for pixel with the cover that the base image shows.
		BitmapSource logo = LogoLayer(src, w, h);
		BitmapSource glowSrc = GlowLayer(src, w, h);
		BitmapSource lettersMask = LettersMask(src, w, h);

		// The 3D logo is drawn above the smoke and particles and below the glow, sweeps and flash.
		_vp = Logo3D(logo);
		_content.Children.Add(_vp);

		_glow = new Image {
			Source = glowSrc, Stretch = Stretch.Fill, Opacity = 0,
			IsHitTestVisible = false,
			Effect = new BlurEffect { Radius = 16 }
		};
		_content.Children.Add(_glow);

		// varreduras "letreiro" + flash de nitidez, registrados nas letras
		ImageBrush lettersBrush = new ImageBrush(lettersMask);
		lettersBrush.Freeze();
		_sweep1 = Sweep(lettersBrush, Color.FromRgb(0x2E, 0x8B, 0xFF), out _sweep1T, 22);
		_sweep2 = Sweep(lettersBrush, Color.FromRgb(0x00, 0xE5, 0xFF), out _sweep2T, -16);
		_content.Children.Add(_sweep1);
		_content.Children.Add(_sweep2);

		RadialGradientBrush flashBrush = new RadialGradientBrush {
			Center = new Point(0.5, 0.48), GradientOrigin = new Point(0.5, 0.48),
			RadiusX = 0.55, RadiusY = 0.4
		};
		flashBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0xD0, 0xA8, 0xF4, 0xFF), 0));
		flashBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0x60, 0x00, 0xB4, 0xFF), 0.45));
		flashBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0x00, 0x00, 0x60, 0xFF), 1));
		flashBrush.Freeze();
		_flash = new Border { Background = flashBrush, Opacity = 0, IsHitTestVisible = false };
		_content.Children.Add(_flash);

		// faixa que varre todo o T de uma vez
		LinearGradientBrush streakBrush = new LinearGradientBrush {
			StartPoint = new Point(0, 0.5), EndPoint = new Point(1, 0.5)
		};
		streakBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0x00, 0x00, 0xE5, 0xFF), 0));
		streakBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0xC0, 0x00, 0xE5, 0xFF), 0.35));
		streakBrush.GradientStops.Add(new GradientStop(Colors.White, 0.5));
		streakBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0xC0, 0x0A, 0x7C, 0xFF), 0.65));
		streakBrush.GradientStops.Add(new GradientStop(Color.FromArgb(0x00, 0x0A, 0x7C, 0xFF), 1));
		streakBrush.Freeze();
		// ScaleX starts at 0 with its centre at x = 300, so OnFrame grows the 3 DIP streak outward
		// from the middle. The Y centre of 1.5 is half its height.
		_streakScale = new ScaleTransform(0, 1, S / 2, 1.5);
		// The line sits 366 DIP from the top of the content.
		_streak = new Border {
			Height = 3, VerticalAlignment = System.Windows.VerticalAlignment.Top,
			Margin = new Thickness(0, 366, 0, 0),
			Background = streakBrush, RenderTransform = _streakScale,
			Opacity = 0, IsHitTestVisible = false,
			Effect = new BlurEffect { Radius = 2 }
		};
		_content.Children.Add(_streak);

		// vinheta interna
		RadialGradientBrush vignette = new RadialGradientBrush { RadiusX = 0.72, RadiusY = 0.72 };
		vignette.GradientStops.Add(new GradientStop(Color.FromArgb(0x00, 0, 0, 0), 0.62));
		vignette.GradientStops.Add(new GradientStop(Color.FromArgb(0xA0, 0, 0, 0), 1));
		vignette.Freeze();
		_content.Children.Add(new Border { Background = vignette, IsHitTestVisible = false });

		// borda holografica
		LinearGradientBrush stroke = new LinearGradientBrush(
			Color.FromRgb(0x00, 0xE5, 0xFF), Color.FromRgb(0x0A, 0x7C, 0xFF), 45);
		stroke.Freeze();
		_root.Children.Add(new Border {
			CornerRadius = new CornerRadius(22), BorderThickness = new Thickness(1.2),
			BorderBrush = stroke, Opacity = 0.65, IsHitTestVisible = false
		});

		Content = _root;
	}

	/// <summary>
	/// Builds a narrow white-cored band, from 0.36 to 0.64 of the brush width, tinted at its
	/// shoulders. The band is turned by angle around the brush centre and moved by the translation
	/// returned through move. The letters mask clips it to the letter shapes.
	/// </summary>
	private Rectangle Sweep(ImageBrush mask, Color tint, out TranslateTransform move, double angle) {
		LinearGradientBrush b = new LinearGradientBrush {
			StartPoint = new Point(0, 0.5), EndPoint = new Point(1, 0.5),
			MappingMode = BrushMappingMode.RelativeToBoundingBox
		};
		b.GradientStops.Add(new GradientStop(Color.FromArgb(0, tint.R, tint.G, tint.B), 0.36));
		b.GradientStops.Add(new GradientStop(Color.FromArgb(0x90, tint.R, tint.G, tint.B), 0.45));
		b.GradientStops.Add(new GradientStop(Colors.White, 0.5));
		b.GradientStops.Add(new GradientStop(Color.FromArgb(0x90, tint.R, tint.G, tint.B), 0.55));
		b.GradientStops.Add(new GradientStop(Color.FromArgb(0, tint.R, tint.G, tint.B), 0.64));
		// An offset of -1 brush width puts the band entirely off the left side until SweepAt first
		// moves it.
		move = new TranslateTransform(-1, 0);
		TransformGroup tg = new TransformGroup();
		tg.Children.Add(new RotateTransform(angle, 0.5, 0.5));
		tg.Children.Add(move);
		b.RelativeTransform = tg;
		return new Rectangle {
			Fill = b, OpacityMask = mask, Opacity = 0, IsHitTestVisible = false
		};
	}

	private Viewport3D Logo3D(BitmapSource logo) {
		// With a 40° field of view the camera sees 20° either side. At distance 1/tan 20° ≈ 2.747,
		// the quad, which spans -1..1 at z = 0, exactly fills the viewport width.
		double dist = 1 / Math.Tan(Math.PI / 180 * 20);
		Viewport3D vp = new Viewport3D { IsHitTestVisible = false, ClipToBounds = false };
		vp.Camera = new PerspectiveCamera(new Point3D(0, 0, dist), new Vector3D(0, 0, -1),
			new Vector3D(0, 1, 0), 40) {
			NearPlaneDistance = 0.05, FarPlaneDistance = 50
		};

		MeshGeometry3D mesh = new MeshGeometry3D {
			Positions = new Point3DCollection {
				new Point3D(-1, -1, 0), new Point3D(1, -1, 0), new Point3D(1, 1, 0), new Point3D(-1, 1, 0)
			},
			TextureCoordinates = new PointCollection { new Point(0, 1), new Point(1, 1), new Point(1, 0), new Point(0, 0) },
			TriangleIndices = new Int32Collection { 0, 1, 2, 0, 2, 3 }
		};
		mesh.Freeze();
		ImageBrush tex = new ImageBrush(logo);
		RenderOptions.SetBitmapScalingMode(tex, BitmapScalingMode.HighQuality);
		tex.Freeze();
		DiffuseMaterial mat = new DiffuseMaterial(tex);
		mat.Freeze();
		// The back face uses the same material, so the quad stays visible while it is turned.
		GeometryModel3D model = new GeometryModel3D(mesh, mat) { BackMaterial = mat };

		_rotY = new AxisAngleRotation3D(new Vector3D(0, 1, 0), 0);
		_rotX = new AxisAngleRotation3D(new Vector3D(1, 0, 0), 0);
		_tz = new TranslateTransform3D(0, 0, 0);
		// The rotations apply first and the Z translation last, so the logo turns about its own
		// centre before moving along the camera axis.
		Transform3DGroup tg = new Transform3DGroup();
		tg.Children.Add(new RotateTransform3D(_rotY));
		tg.Children.Add(new RotateTransform3D(_rotX));
		tg.Children.Add(_tz);
		model.Transform = tg;

		Model3DGroup group = new Model3DGroup();
		// Under a white ambient light only, the diffuse texture shows at its own colours.
		group.Children.Add(new AmbientLight(Colors.White));
		group.Children.Add(model);
		vp.Children.Add(new ModelVisual3D { Content = group });
		vp.Opacity = 0;
		return vp;
	}

	// ------------------------------------------------------------------ timeline

	private void OnFrame(object sender, EventArgs e) {
		double t = _clock.Elapsed.TotalSeconds;
		_frames++;
		// The gap is measured only from the second frame on, because the first has no predecessor.
		if (_frames > 1) _maxGap = Math.Max(_maxGap, t - _lastFrame);
		_lastFrame = t;

		// glow externo (fora da silhueta escura da capa)
		_outerGlow.Opacity = Ease(Range(t, 0.00, 0.5)) * (0.75 + 0.25 * Math.Sin(t * 4.2));

		// luz da base
		_blueLight.Opacity = 0.6 * Ease(Range(t, 0.0, 0.4)) * (1 - Ease(Range(t, 0.7, 1.3)));

		// base de fundo: aparece esfumada e consolida, no mesmo lugar da capa real
		_base.Opacity = 0.55 * Ease(Range(t, 0.05, 0.45)) + 0.45 * Ease(Range(t, 0.6, 0.9));
		// From 0.58 to 0.88 s the mask's inner stops go from alpha 0 to 255. At t = 0.73, Range is
		// 0.5, Ease gives 0.875, and hv is 223. By 0.88 the whole cover shows.
		double baseover = 1 - Ease(Range(t, 0.58, 0.88));
		byte hv = (byte)(255 * (1 - baseover));
		_hole0.Color = Color.FromArgb(hv, 0, 0, 0);
		_hole1.Color = Color.FromArgb(hv, 0, 0, 0);

		// logo 3D: aterrissagem, giro Y amortecendo, corte
		double land = Range(t, 0.08, 0.86);
		double zStart = -2.6, zEnd = 0;
		// BackOut overshoots before settling. At land = 0.8, landP ≈ 1.027, so OffsetZ ≈ +0.07,
		// slightly past the rest plane toward the camera, before it returns to 0.
		double landP = BackOut(land, 1.1);
		_tz.OffsetZ = zStart + (zEnd - zStart) * landP;
		_rotY.Angle = 26 * (1 - Ease(land));
		_rotX.Angle = -11 * (1 - Ease(land));
		// The 3D logo fades out from 0.88 to 1.02 s, just as the base image's hole finishes
		// closing, so the flat cover takes its place.
		_vp.Opacity = Ease(Range(t, 0.08, 0.38)) * (1 - Ease(Range(t, 0.88, 1.02)));

		// flash de cor na aterrissagem
		double flash = Range(t, 0.78, 1.18);
		// A sine hump over 0.78–1.18 s, skewed lower toward the end. At the midpoint it is
		// sin(π/2) × 0.40 × 0.8 = 0.32.
		_flash.Opacity = flash <= 0 || flash >= 1 ? 0 : Math.Sin(flash * Math.PI) * 0.40 * (1 - flash * 0.4);

		// faixa do T inteiro
		_streakScale.ScaleX = Ease(Range(t, 0.80, 1.02));
		_streak.Opacity = Range(t, 0.8, 0.84) * (1 - Ease(Range(t, 0.98, 1.32)));

		// varreduras das letras
		SweepAt(_sweep1, _sweep1T, t, 0.86, 0.58, false);
		SweepAt(_sweep2, _sweep2T, t, 1.12, 0.52, true);

		// glow nas letras
		double gl = Ease(Range(t, 0.82, 1.10));
		// The glow pulses with a period of 0.85 s between 0.30 and 0.70 of its eased fade-in.
		_glow.Opacity = gl * (0.30 + 0.40 * (0.5 + 0.5 * Math.Sin((t - 0.82) * Math.PI * 2 / 0.85)));

		// fumaca
		for (int i = 0; i < 3; i++) {
			double seed = i * 2.1;
			// The middle sprite drifts and turns in the opposite direction. The seed offsets keep
			// the three wobbles out of phase.
			double dir = i == 1 ? -1 : 1;
			_smokeT[i].X = dir * (t * 14 + Math.Sin(t * 1.3 + seed) * 10);
			_smokeT[i].Y = -t * 7 + Math.Cos(t * 1.1 + seed) * 6;
			_smokeR[i].Angle = dir * (t * 5 + Math.Sin(t * 0.9 + seed) * 4);
			double fin = Ease(Range(t, 0.12 + i * 0.1, 0.90));
			_smoke[i].Opacity = (i == 2 ? 0.35 : 0.60) * fin;
		}

		// particulas
		_particles.Update(t, Ease(Range(t, 0.15, 0.70)));

		if (!_handedOff && t >= HandOffAt) {
			_handedOff = true;
			// Raised once, the first frame at or past 1.45 s, whether or not an exit has been
			// requested.
			Splash.HandOff.Set();
		}
		// The start is fixed when the request is first seen. For example, a request at t = 1.0
		// starts at 1.60 and ends at 2.02, while one at t = 3.0 starts at 3.0.
		if (_exitRequested && _exitStart < 0) _exitStart = Math.Max(t, MinExitAt);
		if (_exitStart >= 0 && t >= _exitStart) {
			double p = Ease(Range(t, _exitStart, _exitStart + ExitDur));
			_root.Opacity = 1 - p;
			_contentScale.ScaleX = _contentScale.ScaleY = 1 + 0.05 * p;
			if (p >= 1 && !_closing) {
				_closing = true;
				// The handler is detached before Close so no further frame runs against a closing
				// window.
				CompositionTarget.Rendering -= OnFrame;
				WriteStats(t);
				Close();
			}
		}
	}

	private static void SweepAt(Rectangle r, TranslateTransform tt, double t, double start, double dur, bool reverse) {
		double p = Range(t, start, start + dur);
		// Outside its time window the sweep is hidden and its transform is left untouched.
		if (p <= 0 || p >= 1) { r.Opacity = 0; return; }
		double e = Ease(p);
		// The band travels from -0.9 to +0.9 brush widths, or the reverse. Its opacity peaks at
		// 0.95 halfway through.
		tt.X = reverse ? 0.9 - 1.8 * e : -0.9 + 1.8 * e;
		r.Opacity = Math.Sin(p * Math.PI) * 0.95;
	}

	private void WriteStats(double t) {
		try {
			// Stats are written only when this environment variable names a path. An empty or
			// missing value skips writing.
			string path = Environment.GetEnvironmentVariable("LCCOLOR_SPLASH_STATS");
			if (String.IsNullOrEmpty(path)) return;
			// For example, t = 2.02 with 121 frames gives avgFps 59.9.
			File.WriteAllText(path, String.Format(CultureInfo.InvariantCulture,
				"duration={0:0.000}s frames={1} avgFps={2:0.0} maxFrameGapMs={3:0.0}",
				t, _frames, _frames / t, _maxGap * 1000.0));
		} catch {
			// diagnostico nao pode afetar a abertura
		}
	}

	// ------------------------------------------------------------------ bitmaps

	private static BitmapSource LoadCover(int px) {
		using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("LCColor.lc-capa.png")) {
			BitmapImage img = new BitmapImage();
			img.BeginInit();
			// OnLoad decodes everything during EndInit, so the stream can be disposed at the end
			// of the using block.
			img.CacheOption = BitmapCacheOption.OnLoad;
			img.StreamSource = s;
			// Below the cap the decoder scales to px width. At or above it the image decodes at
			// its stored size.
			if (px < 1254) img.DecodePixelWidth = px;
			img.EndInit();
			img.Freeze();
			// Converting to Bgra32 fixes the byte order as B, G, R, A, which every pixel loop
			// below assumes.
			FormatConvertedBitmap conv = new FormatConvertedBitmap(img, PixelFormats.Bgra32, null, 0);
			conv.Freeze();
			return conv;
		}
	}

	private static double Lum(byte[] p, int i) {
		// Rec. 709 luma weights applied in BGRA byte order, so byte 0 (blue) gets 0.0722. The
		// result is 0..1.
		return (0.0722 * p[i] + 0.7152 * p[i + 1] + 0.2126 * p[i + 2]) / 255.0;
	}

	private static double Ellipse(int x, int y, int w, int h, double cx, double cy, double rx, double ry, double soft) {
		double dx = (x / (double)w - cx) / rx, dy = (y / (double)h - cy) / ry;
		double r = Math.Sqrt(dx * dx + dy * dy);
		// Returns 1 inside normalised radius 1 - soft, 0 at or beyond 1, and a smooth ramp
		// between. With soft 0.3, full strength reaches out to r = 0.7.
		return 1 - Smooth(1 - soft, 1, r);
	}

	// camada da logo: metal/fundo escuro interno com luminancia preservada
	private static BitmapSource LogoLayer(byte[] src, int w, int h) {
		byte[] o = new byte[src.Length];
		for (int y = 0; y < h; y++) {
			for (int x = 0; x < w; x++) {
				int i = (y * w + x) * 4;
				// Keeps the cover's colour and sets alpha by position and brightness. Pixels
				// outside the ellipse, or darker than luma 0.05, become transparent, and those
				// above 0.22 become opaque.
				double a = Ellipse(x, y, w, h, 0.5, 0.47, 0.45, 0.31, 0.30)
					* Smooth(0.05, 0.22, Lum(src, i));
				o[i] = src[i]; o[i + 1] = src[i + 1]; o[i + 2] = src[i + 2];
				o[i + 3] = (byte)(255 * a);
			}
		}
		return Frozen(w, h, o);
	}

	// mascara das letras azuis: todo o azul, nao o raio esbranquicado
	private static BitmapSource LettersMask(byte[] src, int w, int h) {
		byte[] o = new byte[src.Length];
		for (int y = 0; y < h; y++) {
			for (int x = 0; x < w; x++) {
				int i = (y * w + x) * 4;
				double a = Ellipse(x, y, w, h, 0.5, 0.47, 0.43, 0.29, 0.25)
					* Smooth(0.38, 0.78, Lum(src, i));
				o[i] = o[i + 1] = o[i + 2] = 255;
				o[i + 3] = (byte)(255 * a);
			}
		}
		return Frozen(w, h, o);
	}

	// glow: so os pixels AZUIS, em resolucao menor
	private static BitmapSource GlowLayer(byte[] src, int w, int h) {
		// A quarter-resolution output. Each pixel averages a 4×4 block, and any leftover columns
		// or rows beyond a multiple of 4 are dropped.
		int gw = w / 4, gh = h / 4;
		byte[] o = new byte[gw * gh * 4];
		for (int gy = 0; gy < gh; gy++) {
			for (int gx = 0; gx < gw; gx++) {
				double br = 0, bg = 0, bb = 0;
				for (int dy = 0; dy < 4; dy++) {
					for (int dx = 0; dx < 4; dx++) {
						int i = ((gy * 4 + dy) * w + gx * 4 + dx) * 4;
						br += src[i]; bg += src[i + 1]; bb += src[i + 2];
					}
				}
				br /= 16; bg /= 16; bb /= 16;
				double mx = Math.Max(bb, Math.Max(bg, br));
				double mn = Math.Min(bb, Math.Min(bg, br));
				// Saturation is (max - min) / max. For an average of (255, 100, 20), sat is 0.92
				// and lum is 1.0, so the pixel passes both ramps.
				double sat = mx <= 0 ? 0 : (mx - mn) / mx;
				double lum = mx / 255.0;
				// azul: saturacao clara; fora da logo: descarta
				double a = Ellipse(gx, gy, gw, gh, 0.5, 0.47, 0.46, 0.32, 0.3)
					* Smooth(0.45, 0.80, sat) * Smooth(0.30, 0.80, lum);
				// Rescales the averaged colour so its strongest channel reaches 255, keeping its
				// hue. The channels are written back in the order they were read.
				double scale = mx <= 0 ? 0 : 255.0 / mx;
				int j = (gy * gw + gx) * 4;
				o[j]     = ColorUtil.B(br * scale);
				o[j + 1] = ColorUtil.B(bg * scale);
				o[j + 2] = ColorUtil.B(bb * scale);
				o[j + 3] = (byte)(255 * a);
			}
		}
		return Frozen(gw, gh, o);
	}

	private static BitmapSource SmokeTexture(int n, int seed, Color tint) {
		byte[] p = new byte[n * n * 4];
		for (int y = 0; y < n; y++) {
			for (int x = 0; x < n; x++) {
				double nx = x / (double)n * 4, ny = y / (double)n * 4;
				double warp = Fbm(nx + 1.7, ny + 9.2, seed + 1);
				double warp2 = Fbm(nx + 8.3, ny + 2.8, seed + 2);
				// Domain warping: two extra noise fields shift the lookup point by up to 2.2
				// units, which twists the pattern.
				double v = Fbm(nx + 2.2 * warp, ny + 2.2 * warp2, seed);
				double dx = x / (double)n - 0.5, dy = y / (double)n - 0.5;
				// Radial falloff that reaches zero at half the texture width from the centre. It
				// is squared, so the sprite's edges are fully transparent.
				double edge = Math.Max(0, 1 - Math.Sqrt(dx * dx + dy * dy) * 2);
				double a = Smooth(0.42, 0.85, v) * edge * edge;
				int i = (y * n + x) * 4;
				p[i] = tint.B; p[i + 1] = tint.G; p[i + 2] = tint.R;
				// Boosted by 1.25 and capped at 1 so the densest areas become fully opaque.
				p[i + 3] = (byte)(255 * Math.Min(1, a * 1.25));
			}
		}
		return Frozen(n, n, p);
	}

	private static double Fbm(double x, double y, int seed) {
		double a = 0, amp = 0.5, norm = 0;
		// Five octaves, each with twice the frequency and half the amplitude. Dividing by their
		// summed weight, 0.96875, keeps the result in 0..1.
		for (int o = 0; o < 5; o++) {
			a += amp * Noise(x, y, seed + o * 31);
			norm += amp;
			x *= 2; y *= 2;
			amp *= 0.5;
		}
		return a / norm;
	}

	private static double Noise(double x, double y, int seed) {
		int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
		double fx = x - x0, fy = y - y0;
		// Smoothstep fade weights blend the four corner values bilinearly, so the noise is
		// continuous across cell edges.
		double u = fx * fx * (3 - 2 * fx), v = fy * fy * (3 - 2 * fy);
		double n00 = Hash(x0, y0, seed), n10 = Hash(x0 + 1, y0, seed);
		double n01 = Hash(x0, y0 + 1, seed), n11 = Hash(x0 + 1, y0 + 1, seed);
		return n00 + (n10 - n00) * u + (n01 - n00) * v + (n00 - n10 - n01 + n11) * u * v;
	}

	private static double Hash(int x, int y, int seed) {
		int h = x * 374761393 + y * 668265263 + seed * 144269504;
		h = (h ^ (h >> 13)) * 1274126177;
		// Keeps 16 bits of the mixed integer and maps them to 0..1.
		return ((h ^ (h >> 16)) & 0xFFFF) / 65535.0;
	}

	private static BitmapSource Frozen(int w, int h, byte[] px) {
		// Stride is four bytes per pixel. At 96 dpi one pixel maps to one DIP, but the images are
		// stretched to their layout size anyway.
		BitmapSource b = BitmapSource.Create(w, h, 96, 96, PixelFormats.Bgra32, null, px, w * 4);
		b.Freeze();
		return b;
	}

	// ------------------------------------------------------------------ helpers

	private static double Range(double t, double a, double b) {
		// Linear progress of t from a to b, clamped to 0..1. For example, Range(0.7, 0.6, 0.9) is
		// about 0.333.
		return t <= a ? 0 : t >= b ? 1 : (t - a) / (b - a);
	}

	private static double Ease(double p) {
		// Cubic ease-out. Ease(0.333) = 1 - 0.667³ ≈ 0.704.
		return 1 - Math.Pow(1 - p, 3);
	}

	private static double Smooth(double a, double b, double x) {
		double t = Range(x, a, b);
		// Smoothstep of x between a and b.
		return t * t * (3 - 2 * t);
	}

	private static double BackOut(double p, double s) {
		p -= 1;
		// Equals 1 at p = 1, overshoots past 1 before that, and the overshoot grows with s.
		return p * p * ((s + 1) * p + s) + 1;
	}

	[DllImport("user32.dll")] private static extern IntPtr GetDC(IntPtr hwnd);
	[DllImport("user32.dll")] private static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
	[DllImport("gdi32.dll")] private static extern int GetDeviceCaps(IntPtr hdc, int index);

	private static double ScreenDpiScale() {
		// Queries the screen device context. It is released in finally even when the query fails,
		// and any failure falls back to a scale of 1.
		IntPtr dc = GetDC(IntPtr.Zero);
		try {
			int dpi = GetDeviceCaps(dc, 88); // LOGPIXELSX
			return dpi > 0 ? dpi / 96.0 : 1;
		} catch {
			return 1;
		} finally {
			ReleaseDC(IntPtr.Zero, dc);
		}
	}
}

}
