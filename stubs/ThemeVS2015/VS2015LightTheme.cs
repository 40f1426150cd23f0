// Stand-in for VS2015LightTheme of the DockPanelSuite theme package ThemeVS2015 (not served).
// DockPanelSuite 3.1.1 ships no public theme, and a DockPanel shows nothing without one. This theme
// takes DockPanelSuite's own default parts (its internal DefaultTheme: splitters, windows, drag
// indicators, auto-hide) and adds what they leave empty: a document tab strip that draws, activates
// and closes the tabs, and a light colour palette.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>
    /// Builds a theme from DockPanelSuite's internal DefaultTheme parts, adding a document tab
    /// strip and a few light colours. The library's VS2015 theme instead has its own images, a full
    /// palette and a window-list button for tabs that do not fit. This strip draws plain text tabs
    /// in a single row, and the palette sets only seven colours.
    /// </summary>
    public class VS2015LightTheme : ThemeBase
    {
        public VS2015LightTheme()
        {
            var def = (ThemeBase)Activator.CreateInstance(typeof(ThemeBase).Assembly.GetType("WeifenLuo.WinFormsUI.Docking.DefaultTheme"), true);
            DockPanelExtender d = def.Extender;
            Extender.AutoHideStripFactory = d.AutoHideStripFactory;
            Extender.AutoHideWindowFactory = d.AutoHideWindowFactory;
            Extender.WindowSplitterControlFactory = d.WindowSplitterControlFactory;
            Extender.DockWindowFactory = d.DockWindowFactory;
            Extender.DockPaneSplitterControlFactory = d.DockPaneSplitterControlFactory;
            Extender.DockPaneCaptionFactory = d.DockPaneCaptionFactory;
            Extender.DockIndicatorFactory = d.DockIndicatorFactory;
            Extender.DockOutlineFactory = d.DockOutlineFactory;
            Extender.PaneIndicatorFactory = d.PaneIndicatorFactory;
            Extender.PanelIndicatorFactory = d.PanelIndicatorFactory;
            Extender.DockPaneStripFactory = new StripFactory();
            ColorPalette = new DockPanelColorPalette(new LightPalette());
        }

        private class LightPalette : IPaletteFactory
        {
            public void Initialize(DockPanelColorPalette p)
            {
                p.MainWindowActive.Background = Color.FromArgb(238, 238, 242);
                p.TabSelectedActive.Background = Color.FromArgb(0, 122, 204);
                p.TabSelectedActive.Text = Color.White;
                p.TabSelectedInactive.Background = Color.FromArgb(204, 206, 219);
                p.TabSelectedInactive.Text = Color.FromArgb(30, 30, 30);
                p.TabUnselected.Text = Color.FromArgb(30, 30, 30);
                p.TabUnselectedHovered.Background = Color.FromArgb(28, 151, 234);
            }
        }

        private class StripFactory : DockPanelExtender.IDockPaneStripFactory
        {
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
        }

        /// <summary>One row of tabs, text only, with a close cross on the active tab.</summary>
        private class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                Font = SystemFonts.MenuFont;
            }

            private DockPanelColorPalette Palette { get { return DockPane.DockPanel.Theme.ColorPalette; } }

            protected override int MeasureHeight() { return Font.Height + 10; }

            protected override void OnRefreshChanges() { Invalidate(); }

            /// <summary>
            /// Only repaints, so a tab past the strip's right edge stays hidden, whereas the
            /// library's strips scroll that tab into view.
            /// </summary>
            protected override void EnsureTabVisible(IDockContent content) { Invalidate(); }

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int x = 0;
                using (Graphics g = CreateGraphics())
                    for (int i = 0; i < Tabs.Count; i++)
                    {
                        int w = TextRenderer.MeasureText(g, Tabs[i].Content.DockHandler.TabText ?? string.Empty, Font).Width + 32;
                        if (Tabs[i] == tab) return new Rectangle(x, 0, w, Height);
                        x += w;
                    }
                return Rectangle.Empty;
            }

            private Rectangle CloseBox(Rectangle tab) { return new Rectangle(tab.Right - 18, tab.Top + (tab.Height - 12) / 2, 12, 12); }

            protected override int HitTest(Point point)
            {
                for (int i = 0; i < Tabs.Count; i++)
                    if (GetTabBounds(Tabs[i]).Contains(point)) return i;
                return -1;
            }

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                Rectangle r = RectangleToScreen(GetTabBounds(Tabs[index]));
                path.AddRectangle(r);
                path.AddRectangle(DockPane.RectangleToScreen(DockPane.DisplayingRectangle));
                return path;
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                int i = HitTest(e.Location);
                if (e.Button == MouseButtons.Left && i >= 0 && Tabs[i].Content == DockPane.ActiveContent && CloseBox(GetTabBounds(Tabs[i])).Contains(e.Location))
                {
                    DockPane.CloseActiveContent();
                    return;
                }
                base.OnMouseUp(e);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(Palette.MainWindowActive.Background);
                bool focused = DockPane.IsActivated || DockPane.IsActiveDocumentPane;
                for (int i = 0; i < Tabs.Count; i++)
                {
                    IDockContent content = Tabs[i].Content;
                    Rectangle r = GetTabBounds(Tabs[i]);
                    bool active = content == DockPane.ActiveContent;
                    TabPalette tp = active ? (focused ? Palette.TabSelectedActive : Palette.TabSelectedInactive) : null;
                    if (tp != null)
                        using (var b = new SolidBrush(tp.Background)) g.FillRectangle(b, r);
                    Color text = tp != null ? tp.Text : Palette.TabUnselected.Text;
                    TextRenderer.DrawText(g, content.DockHandler.TabText ?? string.Empty, Font, new Rectangle(r.X + 6, r.Y, r.Width - 26, r.Height), text, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                    if (active)
                        using (var pen = new Pen(text, 1.5f))
                        {
                            Rectangle c = CloseBox(r);
                            c.Inflate(-2, -2);
                            g.DrawLine(pen, c.Left, c.Top, c.Right, c.Bottom);
                            g.DrawLine(pen, c.Left, c.Bottom, c.Right, c.Top);
                        }
                }
                using (var b = new SolidBrush((focused ? Palette.TabSelectedActive : Palette.TabSelectedInactive).Background))
                    g.FillRectangle(b, 0, Height - 2, Width, 2);
            }
        }
    }
}
