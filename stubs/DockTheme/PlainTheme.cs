// Stand-in for a DockPanelSuite theme package (the served DockPanelSuite 3.1.1 has no public theme,
// DockContent.Show throws until DockPanel.Theme is set, and the theme packages are not served).
// The plainest theme that shows panes and document tabs: the library's own factories, except the
// pane captions (with a close button), tab strips, auto-hide strips and the window an auto-hidden
// pane slides out in, which are made here in the colours of the DockPanelSkin. PlainDockPanel sets
// it and keeps the older settable DockPanel.Skin.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            using (var library = new DockPanel())
            {
                foreach (var factory in typeof(DockPanelExtender).GetProperties())
                    if (factory.CanWrite) factory.SetValue(Extender, factory.GetValue(library.Theme.Extender, null), null);
            }
            Extender.DockPaneCaptionFactory = new Factory();
            Extender.DockPaneStripFactory = new Factory();
            Extender.AutoHideStripFactory = new Factory();
            Extender.AutoHideWindowFactory = new Factory();
            Skin = new DockPanelSkin();
        }

        internal void UseSkin(DockPanelSkin skin)
        {
            Skin = skin;
        }

        private class Factory : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PlainCaption(pane); }

            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PlainStrip(pane); }

            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new PlainAutoHideStrip(panel); }

            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new PlainAutoHideWindow(panel); }
        }

        internal static void DrawTab(Graphics g, Rectangle bounds, string text, Font font, TabGradient colors, bool vertical)
        {
            using (var back = new SolidBrush(colors.StartColor))
                g.FillRectangle(back, bounds);
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            var state = g.Save();
            if (vertical)
            {
                // Mono draws no DirectionVertical text, so the text is turned instead.
                g.TranslateTransform(bounds.Right, bounds.Top);
                g.RotateTransform(90);
                bounds = new Rectangle(0, 0, bounds.Height, bounds.Width);
            }
            using (var fore = new SolidBrush(colors.TextColor))
                g.DrawString(text, font, fore, bounds, format);
            g.Restore(state);
        }
    }

    /// <summary>
    /// DockPanel with the plain theme, whose Skin can be set as in DockPanelSuite 2.
    /// </summary>
    public class PlainDockPanel : DockPanel
    {
        public PlainDockPanel()
        {
            Theme = new PlainTheme();
        }

        public new DockPanelSkin Skin
        {
            get { return Theme.Skin; }
            set
            {
                ((PlainTheme)Theme).UseSkin(value);
                Invalidate(true);
            }
        }
    }

    /// <summary>
    /// The caption of a tool window, with the button that closes (or, with HideOnClose, hides) the
    /// active content.
    /// </summary>
    internal class PlainCaption : DockPaneCaptionBase
    {
        private readonly Button _close = new Button { Text = "\u00D7", Dock = DockStyle.Right, Width = 20, FlatStyle = FlatStyle.Flat, TabStop = false };

        public PlainCaption(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            _close.FlatAppearance.BorderSize = 0;
            _close.Click += (s, e) => DockPane.CloseActiveContent();
            Controls.Add(_close);
        }

        private DockPaneStripSkin Skin { get { return DockPane.DockPanel.Theme.Skin.DockPaneStripSkin; } }

        protected override int MeasureHeight()
        {
            return Skin.TextFont.Height + 6;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var colors = DockPane.IsActivated ? Skin.ToolWindowGradient.ActiveCaptionGradient : Skin.ToolWindowGradient.InactiveCaptionGradient;
            PlainTheme.DrawTab(e.Graphics, ClientRectangle, DockPane.CaptionText, Skin.TextFont, colors, false);
            _close.BackColor = colors.StartColor;
            _close.ForeColor = colors.TextColor;
        }

        protected override void OnRefreshChanges()
        {
            _close.Visible = DockPane.ActiveContent != null && DockPane.ActiveContent.DockHandler.CloseButtonVisible;
            Invalidate();
        }
    }

    internal class PlainStrip : DockPaneStripBase
    {
        public PlainStrip(DockPane pane) : base(pane)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        private DockPaneStripSkin Skin { get { return DockPane.DockPanel.Theme.Skin.DockPaneStripSkin; } }

        private bool IsDocument { get { return Appearance == DockPane.AppearanceStyle.Document; } }

        protected override int MeasureHeight()
        {
            return IsDocument || Tabs.Count > 1 ? Skin.TextFont.Height + 8 : 0;
        }

        private Rectangle TabBounds(int index)
        {
            int x = 0;
            for (int i = 0; ; i++)
            {
                int width = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? string.Empty, Skin.TextFont).Width + 16;
                if (i == index) return new Rectangle(x, 0, width, Height);
                x += width;
            }
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            return TabBounds(Tabs.IndexOf(tab));
        }

        protected override int HitTest(Point point)
        {
            for (int i = 0; i < Tabs.Count; i++)
                if (TabBounds(i).Contains(point)) return i;
            return -1;
        }

        protected override void EnsureTabVisible(IDockContent content)
        {
            Invalidate();
        }

        public override GraphicsPath GetOutline(int index)
        {
            var path = new GraphicsPath();
            path.AddRectangle(RectangleToScreen(TabBounds(index)));
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var gradient = IsDocument ? (DockPaneStripGradient)Skin.DocumentGradient : Skin.ToolWindowGradient;
            using (var back = new SolidBrush(gradient.DockStripGradient.StartColor))
                e.Graphics.FillRectangle(back, ClientRectangle);
            for (int i = 0; i < Tabs.Count; i++)
            {
                bool active = Tabs[i].Content == DockPane.ActiveContent;
                PlainTheme.DrawTab(e.Graphics, TabBounds(i), Tabs[i].Content.DockHandler.TabText, Skin.TextFont,
                    active ? gradient.ActiveTabGradient : gradient.InactiveTabGradient, false);
            }
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }
    }

    /// <summary>
    /// The tabs of auto-hidden panes along the edges of the panel. The library sizes the strip to
    /// the whole panel (it checks the mouse against the edges in the panel's coordinates) and clips
    /// it with a Region, which Mono ignores for child windows, so the strip stays behind the dock
    /// windows, which leave the edges free.
    /// </summary>
    internal class PlainAutoHideStrip : AutoHideStripBase
    {
        private static readonly DockState[] Edges = { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };

        public PlainAutoHideStrip(DockPanel panel) : base(panel)
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        private AutoHideStripSkin Skin { get { return DockPanel.Theme.Skin.AutoHideStripSkin; } }

        protected override int MeasureHeight()
        {
            return Skin.TextFont.Height + 8;
        }

        /// <summary>
        /// Every tab of an edge, laid along it, in this control's coordinates.
        /// </summary>
        private void EachTab(System.Action<Tab, Rectangle, bool> action)
        {
            foreach (var edge in Edges)
            {
                var bounds = GetTabStripRectangle(edge);
                bool vertical = edge == DockState.DockLeftAutoHide || edge == DockState.DockRightAutoHide;
                int offset = 0;
                foreach (Pane pane in GetPanes(edge))
                    foreach (Tab tab in pane.AutoHideTabs)
                    {
                        int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? string.Empty, Skin.TextFont).Width + 16;
                        action(tab, vertical ? new Rectangle(bounds.X, bounds.Y + offset, bounds.Width, length)
                                             : new Rectangle(bounds.X + offset, bounds.Y, length, bounds.Height), vertical);
                        offset += length;
                    }
            }
        }

        protected override IDockContent HitTest(Point point)
        {
            IDockContent hit = null;
            EachTab((tab, bounds, vertical) => { if (bounds.Contains(point)) hit = tab.Content; });
            return hit;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            Rectangle found = Rectangle.Empty;
            EachTab((t, bounds, vertical) => { if (t == tab) found = bounds; });
            return found;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            SendToBack();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var back = new SolidBrush(Skin.DockStripGradient.StartColor))
                foreach (var edge in Edges)
                    e.Graphics.FillRectangle(back, GetTabStripRectangle(edge));
            EachTab((tab, bounds, vertical) => PlainTheme.DrawTab(e.Graphics, bounds, tab.Content.DockHandler.TabText, Skin.TextFont, Skin.TabGradient, vertical));
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
        }
    }

    /// <summary>
    /// The window an auto-hidden pane slides out in: the library's own leaves its panes unsized, so
    /// the splitter goes on the side away from the edge and the active pane fills the rest.
    /// </summary>
    internal class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
    {
        public PlainAutoHideWindow(DockPanel panel) : base(panel)
        {
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            switch (DockState)
            {
                case DockState.DockLeftAutoHide: m_splitter.Dock = DockStyle.Right; break;
                case DockState.DockRightAutoHide: m_splitter.Dock = DockStyle.Left; break;
                case DockState.DockTopAutoHide: m_splitter.Dock = DockStyle.Bottom; break;
                case DockState.DockBottomAutoHide: m_splitter.Dock = DockStyle.Top; break;
            }
            foreach (Control control in Controls)
                if (control is DockPane)
                    control.Bounds = control == ActivePane ? DisplayingRectangle : Rectangle.Empty;
            base.OnLayout(levent);
        }
    }
}
