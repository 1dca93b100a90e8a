/*
 * Gives WinForms menus and tool strips a dark look. CustomProfessionalColorTable returns fixed or
 * system-derived colors for the professional renderer's states. Two ToolStripSystemRenderer
 * subclasses paint the backgrounds themselves instead of using the system look. MenuStripRenderer
 * fills with a single color given at construction, and Program passes it a near-black one for the
 * main form. ToolStipRenderer paints a vertical gradient from dark gray to black. A renderer takes
 * effect once it is assigned to a strip's Renderer property.
 */
namespace DOCUMENTSCANNERSYSTEM
{
    using System.Drawing;
    using System.Windows.Forms;

    #region Colors

    /// <summary>
    /// Any color not overridden here falls back to ProfessionalColorTable's default. Members
    /// returning SystemColors follow the user's current system palette, while those built with
    /// Color or Color.FromArgb stay fixed.
    /// </summary>
    public class CustomProfessionalColorTable : ProfessionalColorTable
    {
        public CustomProfessionalColorTable()
        {
        }

        public override Color ButtonCheckedGradientBegin { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonCheckedGradientMiddle { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonCheckedGradientEnd { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonCheckedHighlight { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonCheckedHighlightBorder { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonPressedBorder { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonPressedGradientBegin { get { return SystemColors.ControlDarkDark; } }
        /// <summary>
        /// This is the one pressed-state color using ControlDark instead of ControlDarkDark, so the
        /// pressed gradient ends lighter than it begins.
        /// </summary>
        public override Color ButtonPressedGradientEnd { get { return SystemColors.ControlDark; } }
        public override Color ButtonPressedGradientMiddle { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonPressedHighlight { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonPressedHighlightBorder { get { return SystemColors.ControlDarkDark; } }
        public override Color ButtonSelectedBorder { get { return SystemColors.ControlDarkDark; } }
        /// <summary>
        /// Color.Gray (128) to DarkGray (169) to Silver (192) makes a selected button lighten from
        /// begin through middle to end.
        /// </summary>
        public override Color ButtonSelectedGradientBegin { get { return Color.Gray; } }
        public override Color ButtonSelectedGradientEnd { get { return Color.Silver; } }
        public override Color ButtonSelectedGradientMiddle { get { return Color.DarkGray; } }
        public override Color ButtonSelectedHighlight { get { return SystemColors.ControlDark; } }
        public override Color ButtonSelectedHighlightBorder { get { return SystemColors.ControlDark; } }
        public override Color CheckBackground { get { return SystemColors.ControlDark; } }
        public override Color CheckPressedBackground { get { return SystemColors.ControlDark; } }
        public override Color CheckSelectedBackground { get { return SystemColors.ControlDark; } }
        /// <summary>
        /// The same RGB 45,45,48 is used for menu borders, image margins, the strip itself and the
        /// overflow button, so these areas blend into one surface.
        /// </summary>
        public override Color MenuBorder { get { return Color.FromArgb(45, 45, 48); } }
        public override Color MenuItemBorder { get { return Color.FromArgb(45, 45, 48); } }
        /// <summary>
        /// Pressed and selected menu items are plain black, darker than the 45,45,48 strip around
        /// them.
        /// </summary>
        public override Color MenuItemPressedGradientBegin { get { return Color.Black; } }
        public override Color MenuItemPressedGradientMiddle { get { return Color.Black; } }
        public override Color MenuItemPressedGradientEnd { get { return Color.Black; } }
        public override Color MenuItemSelected { get { return Color.Black; } }
        public override Color ImageMarginGradientBegin { get { return Color.FromArgb(45, 45, 48); } }
        public override Color ImageMarginGradientMiddle { get { return Color.FromArgb(45, 45, 48); } }
        public override Color ImageMarginGradientEnd { get { return Color.FromArgb(45, 45, 48); } }
        public override Color ImageMarginRevealedGradientBegin { get { return Color.FromArgb(45, 45, 48); } }
        public override Color ImageMarginRevealedGradientEnd { get { return Color.FromArgb(45, 45, 48); } }
        public override Color ImageMarginRevealedGradientMiddle { get { return Color.FromArgb(45, 45, 48); } }
        public override Color MenuItemSelectedGradientBegin { get { return SystemColors.ControlDarkDark; } }
        public override Color MenuItemSelectedGradientEnd { get { return SystemColors.ControlDarkDark; } }
        public override Color MenuStripGradientBegin { get { return Color.FromArgb(45, 45, 48); } }
        public override Color MenuStripGradientEnd { get { return Color.FromArgb(45, 45, 48); } }
        public override Color OverflowButtonGradientBegin { get { return Color.FromArgb(45, 45, 48); } }
        public override Color OverflowButtonGradientEnd { get { return Color.FromArgb(45, 45, 48); } }
        public override Color OverflowButtonGradientMiddle { get { return Color.FromArgb(45, 45, 48); } }
        public override Color RaftingContainerGradientBegin { get { return Color.FromArgb(45, 45, 48); } }
    }
   

    /// <summary>
    /// Replaces the system strip and menu item backgrounds with one solid color.
    /// </summary>
    public class MenuStripRenderer : ToolStripSystemRenderer
    {
        /// <summary>
        /// The initial empty Color is always overwritten by the constructor, so painting uses the
        /// caller's color.
        /// </summary>
        private Color _color = new Color();

        public MenuStripRenderer(Color color)
        {
            _color = color;
        }

        /// <summary>
        /// Base is not called, so the system background is never drawn, and only the affected
        /// bounds are repainted.
        /// </summary>
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush b = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(b, e.AffectedBounds);
            }
        }

        /// <summary>
        /// Base is still called after the fill, so anything the base renderer draws for the item
        /// lands on top of the solid color.
        /// </summary>
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            using (Brush b = new SolidBrush(_color))
            {
                // The graphics are the item's own, so the fill starts at its top-left corner.
                e.Graphics.FillRectangle(b, new Rectangle(Point.Empty, e.Item.Size));
            }
            base.OnRenderMenuItemBackground(e);
        }
    }

    /// <summary>
    /// Paints the strip background as a gradient instead of the system look.
    /// </summary>
    public class ToolStipRenderer : ToolStripSystemRenderer
    {
        private Color _color = new Color();

        public ToolStipRenderer(Color color)
        {
            _color = color;
        }

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // A 90-degree angle runs the gradient vertically across the affected bounds, DarkGray
            // at the top fading to Black at the bottom.
            using (var b = new System.Drawing.Drawing2D.LinearGradientBrush(
                e.AffectedBounds,
                Color.DarkGray,
                Color.Black,
                90.0f))
            {
                // Base is not called, so the gradient is the whole background.
                e.Graphics.FillRectangle(b, e.AffectedBounds);
            }
        }
    }

    #endregion
}
