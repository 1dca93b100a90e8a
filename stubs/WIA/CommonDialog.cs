// Stand-in for Windows Image Acquisition (the WIA scanner device and its automation library),
// which does not exist here. Only the members the scan service calls; "acquiring" gives a blank
// white A4 page at 100 dpi in the requested WIA format.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace WIA
{
    public class CommonDialog : ICommonDialog
    {
        public ImageFile ShowAcquireImage(WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType,
            WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, WiaImageBias Bias = WiaImageBias.MaximizeQuality,
            string FormatID = "{00000000-0000-0000-0000-000000000000}", bool AlwaysSelectDevice = false,
            bool UseCommonUI = true, bool CancelError = false)
        {
            using (var page = new Bitmap(827, 1169))
            using (var graphics = Graphics.FromImage(page))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                page.SetResolution(100, 100);
                page.Save(stream, FormatOf(FormatID));
                return new ImageFile(new Vector(stream.ToArray()));
            }
        }

        /// <summary>
        /// The WIA format ids (wiaFormatBMP, PNG, GIF, JPEG, TIFF) share one pattern and differ in
        /// their first group.
        /// </summary>
        private static ImageFormat FormatOf(string formatId)
        {
            switch ((formatId ?? string.Empty).Trim('{', '}').Split('-')[0].ToUpperInvariant())
            {
                case "B96B3CAF": return ImageFormat.Png;
                case "B96B3CB0": return ImageFormat.Gif;
                case "B96B3CAE": return ImageFormat.Jpeg;
                case "B96B3CB1": return ImageFormat.Tiff;
                default: return ImageFormat.Bmp;
            }
        }
    }

    public class ImageFile
    {
        public ImageFile(Vector fileData)
        {
            FileData = fileData;
        }

        public Vector FileData { get; private set; }
    }

    public class Vector
    {
        private readonly byte[] _data;

        public Vector(byte[] data)
        {
            _data = data;
        }

        public object BinaryData { get { return _data; } }
    }
}
