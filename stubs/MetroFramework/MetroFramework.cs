// Stand-in for MetroFramework (the "Metro" WinForms library), which is not served as a package.
// Only the members the forms use, on plain WinForms controls: Theme gives the dark or light
// colours, Style the accent colour of tiles and labels, and a tile is a flat button with its
// image above its text.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework
{
    public enum MetroColorStyle { Default, Black, White, Silver, Blue }

    public enum MetroThemeStyle { Default, Light, Dark }

    public enum MetroTileTextWeight { Light, Regular, Bold }

    public static class MetroColors
    {
        public static Color Black { get { return Color.FromArgb(0, 0, 0); } }
        public static Color Silver { get { return Color.FromArgb(85, 85, 85); } }
        public static Color Blue { get { return Color.FromArgb(0, 174, 219); } }

        public static Color Accent(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Black: return Black;
                case MetroColorStyle.White: return Color.White;
                case MetroColorStyle.Silver: return Silver;
                default: return Blue;
            }
        }

        public static Color Back(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(17, 17, 17) : Color.White;
        }

        public static Color Fore(MetroThemeStyle theme)
        {
            return theme == MetroThemeStyle.Dark ? Color.FromArgb(204, 204, 204) : Color.Black;
        }
    }
}

namespace MetroFramework.Forms
{
    public enum MetroFormShadowType { None, Flat, DropShadow, SystemShadow, AeroShadow }

    /// <summary>
    /// ShadowType is only stored here, while the library's MetroForm uses it to draw a shadow
    /// around the form.
    /// </summary>
    public class MetroForm : Form
    {
        private MetroThemeStyle _theme;

        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                BackColor = MetroColors.Back(value);
                ForeColor = MetroColors.Fore(value);
            }
        }

        public bool Resizable
        {
            get { return FormBorderStyle == FormBorderStyle.Sizable; }
            set { FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle; }
        }

        public MetroFormShadowType ShadowType { get; set; }
    }
}

namespace MetroFramework.Controls
{
    public class MetroLabel : Label
    {
        private MetroThemeStyle _theme;

        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                ForeColor = MetroColors.Fore(value);
            }
        }
    }

    public class MetroComboBox : ComboBox
    {
        private MetroThemeStyle _theme;

        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                ForeColor = MetroColors.Fore(value);
            }
        }

        public bool UseSelectable { get; set; }
    }

    public class MetroButton : Button
    {
        private MetroThemeStyle _theme;

        public MetroButton()
        {
            FlatStyle = FlatStyle.Flat;
        }

        public MetroColorStyle Style { get; set; }

        public MetroThemeStyle Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                BackColor = value == MetroThemeStyle.Dark ? Color.FromArgb(51, 51, 51) : SystemColors.Control;
                ForeColor = MetroColors.Fore(value);
            }
        }

        public bool UseSelectable { get; set; }
    }

    /// <summary>
    /// Theme, TileImage, TileTextFontWeight and UseSelectable only store their values here. The
    /// picture appears only when UseTileImage is set to true after TileImage is set. The library's
    /// tile reads these when it paints, including the font weight.
    /// </summary>
    public class MetroTile : Button
    {
        private MetroColorStyle _style;

        public MetroTile()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ForeColor = Color.White;
            TextImageRelation = TextImageRelation.ImageAboveText;
            Style = MetroColorStyle.Blue;
        }

        public Control ActiveControl { get; set; }

        public MetroColorStyle Style
        {
            get { return _style; }
            set
            {
                _style = value;
                BackColor = MetroColors.Accent(value);
            }
        }

        public MetroThemeStyle Theme { get; set; }

        public Image TileImage { get; set; }

        public ContentAlignment TileImageAlign
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        public MetroTileTextWeight TileTextFontWeight { get; set; }

        public bool UseSelectable { get; set; }

        public bool UseTileImage
        {
            get { return Image != null; }
            set { Image = value ? TileImage : null; }
        }
    }
}
