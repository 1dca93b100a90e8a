/*
 * Shows a picture in a PictureBox sized to the client area less padding, multiplied by a zoom
 * factor held between 1 and 8. AutoScroll adds scrollbars once the box outgrows the control.
 * Setting Picture or Zoom, and resizing, all end in LayoutPicture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriNo.DocumentScannerSystem.ScalablePictureBox
{
    /// <summary>
    /// Shows a picture fitted to the control; the mouse wheel zooms in and out, and a zoomed
    /// picture scrolls.
    /// </summary>
    public class ScalablePictureBox : UserControl
    {
        private readonly PictureBox _pictureBox;
        private Image _picture;
        private float _zoom = 1f;

        public ScalablePictureBox()
        {
            AutoScroll = true;
            _pictureBox = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Location = Point.Empty };
            // Wheel messages go to the focused control, so hovering over the picture focuses this
            // control for OnMouseWheel.
            _pictureBox.MouseEnter += (s, e) => Focus();
            Controls.Add(_pictureBox);
        }

        public Image Picture
        {
            get { return _picture; }
            set
            {
                _picture = value;
                _pictureBox.Image = value;
                _zoom = 1f;
                LayoutPicture();
            }
        }

        /// <summary>
        /// 1 fits the picture to the control; 2 shows it twice as large.
        /// </summary>
        public float Zoom
        {
            get { return _zoom; }
            set
            {
                _zoom = Math.Max(1f, Math.Min(8f, value));
                LayoutPicture();
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Each notch scales by 1.25: 1 → 1.25 → 1.5625. Below 1 and past 8 (ten notches give
            // about 9.3), the Zoom setter clamps the value.
            Zoom = e.Delta > 0 ? Zoom * 1.25f : Zoom / 1.25f;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutPicture();
        }

        private void LayoutPicture()
        {
            var area = ClientSize - Padding.Size;
            _pictureBox.Location = new Point(Padding.Left, Padding.Top);
            // Zoom 2 on a 400×300 area with no padding gives an 800×600 box.
            _pictureBox.Size = new Size(Math.Max(1, (int)(area.Width * _zoom)), Math.Max(1, (int)(area.Height * _zoom)));
        }
    }
}
