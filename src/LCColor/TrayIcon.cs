/*
 * Shows a notification-area icon whose dark context menu is rebuilt from StateProvider each time
 * it opens. Menu clicks and left clicks on the icon only raise events, so the owner decides what
 * each action does. StartupManager reads and writes a per-user Run registry value that launches
 * the executable with --tray at logon. Both registry methods swallow exceptions and report them as
 * false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LCColor
{
    // ---------------------------------------------------------------- Tray icon

    internal sealed class TrayIcon : IDisposable
    {
        private readonly NotifyIcon _icon;
        private readonly ContextMenuStrip _menu;
        /// <summary>
        /// Created on the first menu build and reused by later builds; Dispose releases it.
        /// </summary>
        private Font _bold;

        public event Action OpenRequested;
        public event Action ToggleRequested;
        public event Action RestoreRequested;
        public event Action ExitRequested;
        public event Action<Profile> ProfileRequested;
        /// <summary>
        /// Item1 sets the toggle's check, Item2 fills the profile submenu and Item3 marks the
        /// active profile. A null provider or null result leaves the toggle unchecked and omits the
        /// submenu.
        /// </summary>
        public Func<Tuple<bool, List<Profile>, Profile>> StateProvider;

        public TrayIcon()
        {
            _menu = new ContextMenuStrip
            {
                ShowImageMargin = false,
                ShowCheckMargin = true,
            };
            // The color table covers backgrounds, borders and check marks, while text color comes
            // from ForeColor.
            _menu.Renderer = new ToolStripProfessionalRenderer(new DarkColors());
            _menu.BackColor = Color.FromArgb(14, 18, 26);
            _menu.ForeColor = Color.FromArgb(234, 246, 255);
            // The menu starts empty, and WinForms cancels the opening of an empty drop-down, so
            // Cancel is cleared once BuildMenu has added the items.
            _menu.Opening += (s, e) => { BuildMenu(); e.Cancel = false; };

            Icon exeIcon = null;
            // Extraction can fail, for example on an empty location, so the icon falls back to
            // SystemIcons.Application.
            try { exeIcon = Icon.ExtractAssociatedIcon(Assembly.GetExecutingAssembly().Location); }
            catch { }

            _icon = new NotifyIcon
            {
                Icon = exeIcon ?? SystemIcons.Application,
                Text = "LC — cores da tela",
                ContextMenuStrip = _menu,
                Visible = true,
            };
            _icon.MouseClick += (s, e) =>
            {
                // Right clicks are left to the attached ContextMenuStrip.
                if (e.Button == MouseButtons.Left) Raise(OpenRequested);
            };
        }

        // tray tooltips are capped at 63 characters
        public void SetTooltip(string text)
        {
            // For example, an 80-character text keeps its first 63 characters.
            if (text.Length > 63) text = text.Substring(0, 63);
            _icon.Text = text;
        }

        public void Balloon(string title, string text)
        {
            // The balloon times out after 3500 ms. Failures are swallowed, so a notification never
            // interrupts the caller.
            try { _icon.ShowBalloonTip(3500, title, text, ToolTipIcon.Info); }
            catch { }
        }

        private void BuildMenu()
        {
            // Old items are discarded and disposed before rebuilding, otherwise every opening would
            // append a duplicate menu.
            var old = new ToolStripItem[_menu.Items.Count];
            // A snapshot is taken so disposal runs on an array and not on the live collection.
            _menu.Items.CopyTo(old, 0);
            _menu.Items.Clear();
            foreach (var item in old) item.Dispose();
            // Read once, so every item in this build reflects the same state.
            var st = StateProvider != null ? StateProvider() : null;

            var head = new ToolStripMenuItem("LC — cores da tela") { Enabled = false };
            _menu.Items.Add(head);
            _menu.Items.Add(new ToolStripSeparator());

            var open = new ToolStripMenuItem("Abrir o LC", null, (s, e) => Raise(OpenRequested));
            open.Font = _bold ?? (_bold = new Font(_menu.Font, FontStyle.Bold));
            _menu.Items.Add(open);

            var toggle = new ToolStripMenuItem("Ajustes ativos", null, (s, e) => Raise(ToggleRequested))
            {
                Checked = st != null && st.Item1,
            };
            _menu.Items.Add(toggle);

            if (st != null && st.Item2 != null)
            {
                var prof = new ToolStripMenuItem("Perfil");
                foreach (var p in st.Item2)
                {
                    // A per-iteration copy ensures each click handler passes its own profile.
                    var pp = p;
                    var it = new ToolStripMenuItem(p.Name, null, (s, e) =>
                    {
                        if (ProfileRequested != null) ProfileRequested(pp);
                    });
                    // Compared with == against Item3; a null Item3 leaves every profile unchecked.
                    it.Checked = (p == st.Item3);
                    // Submenu items sit in a separate drop-down, so the menu's colors are copied
                    // onto them explicitly.
                    it.BackColor = _menu.BackColor;
                    it.ForeColor = _menu.ForeColor;
                    prof.DropDownItems.Add(it);
                }
                _menu.Items.Add(prof);
            }

            _menu.Items.Add(new ToolStripMenuItem("Restaurar padrão (imagem original)", null, (s, e) => Raise(RestoreRequested)));
            _menu.Items.Add(new ToolStripSeparator());
            _menu.Items.Add(new ToolStripMenuItem("Sair do LC (restaura a imagem original)", null, (s, e) => Raise(ExitRequested)));
        }

        private static void Raise(Action a)
        {
            // Events with no subscribers are null and are skipped.
            if (a != null) a();
        }

        public void Dispose()
        {
            // Hiding the icon first removes it from the notification area right away. The menu it
            // references is disposed afterwards, and the font last.
            _icon.Visible = false;
            _icon.Dispose();
            _menu.Dispose();
            if (_bold != null) _bold.Dispose();
        }

        /// <summary>
        /// Bg matches the BackColor set on the menu, so drawn areas and unpainted areas agree.
        /// </summary>
        private sealed class DarkColors : ProfessionalColorTable
        {
            private static readonly Color Bg = Color.FromArgb(14, 18, 26);
            private static readonly Color Hover = Color.FromArgb(10, 60, 90);
            private static readonly Color Border = Color.FromArgb(30, 44, 62);
            public override Color ToolStripDropDownBackground { get { return Bg; } }
            public override Color ImageMarginGradientBegin { get { return Bg; } }
            public override Color ImageMarginGradientMiddle { get { return Bg; } }
            public override Color ImageMarginGradientEnd { get { return Bg; } }
            public override Color MenuBorder { get { return Border; } }
            public override Color MenuItemBorder { get { return Color.FromArgb(0, 229, 255); } }
            public override Color MenuItemSelected { get { return Hover; } }
            public override Color MenuItemSelectedGradientBegin { get { return Hover; } }
            public override Color MenuItemSelectedGradientEnd { get { return Hover; } }
            public override Color SeparatorDark { get { return Border; } }
            public override Color SeparatorLight { get { return Border; } }
            /// <summary>
            /// The same blue is used in the normal, hovered and pressed states, so checked items
            /// look alike everywhere.
            /// </summary>
            public override Color CheckBackground { get { return Color.FromArgb(10, 124, 255); } }
            public override Color CheckSelectedBackground { get { return Color.FromArgb(10, 124, 255); } }
            public override Color CheckPressedBackground { get { return Color.FromArgb(10, 124, 255); } }
        }
    }

    // --------------------------------------------------------- Windows autostart

    internal static class StartupManager
    {
        /// <summary>
        /// Values under this per-user key are launched when the user logs on.
        /// </summary>
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string ValueName = "LC";

        private static string Command
        {
            // The path is quoted so that spaces in it survive, and --tray is passed to the
            // process.
            get { return "\"" + Assembly.GetExecutingAssembly().Location + "\" --tray"; }
        }

        public static bool IsEnabled()
        {
            try
            {
                using (var k = Registry.CurrentUser.OpenSubKey(RunKey))
                {
                    var v = k == null ? null : k.GetValue(ValueName) as string;
                    // Only an exact match, ignoring case, counts as enabled. An entry pointing at
                    // another path, or any registry failure, gives false.
                    return v != null && string.Equals(v, Command, StringComparison.OrdinalIgnoreCase);
                }
            }
            catch { return false; }
        }

        public static bool Set(bool enabled)
        {
            try
            {
                // CreateSubKey opens the key with write access, creating it if absent.
                using (var k = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    if (enabled)
                    {
                        k.SetValue(ValueName, Command, RegistryValueKind.String);
                    }
                    else if (k.GetValue(ValueName) != null)
                    {
                        k.DeleteValue(ValueName, false);
                    }
                }
                return true;
            }
            catch { return false; }
        }
    }
}
