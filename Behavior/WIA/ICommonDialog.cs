/*
 * Declares the COM types for the Windows Image Acquisition dialog: three option enums and the
 * ICommonDialog interface, whose ShowAcquireImage takes those enums and returns an ImageFile.
 */
using System;
using System.Runtime.InteropServices;

namespace WIA
{
    [Guid("E1FCB780-C848-4076-9637-7609156F47A2")]
    public enum WiaDeviceType
    {
        UnspecifiedDeviceType,
        ScannerDeviceType,
        CameraDeviceType,
        VideoDeviceType
    }

    [Guid("19E509B8-519E-48DE-90DC-D732144F7B9A")]
    public enum WiaImageBias
    {
        MinimizeSize = 65536,
        MaximizeQuality = 131072
    }

    [Guid("6165F914-C665-442C-B90B-D73DE216BE77")]
    public enum WiaImageIntent
    {
        UnspecifiedIntent = 0,
        ColorIntent = 1,
        GrayscaleIntent = 2,
        TextIntent = 4
    }

    [ComImport, Guid("B4760F13-D9F3-4DF8-94B5-D225F86EE9A1")]
    public interface ICommonDialog
    {
        /// <summary>
        /// Every parameter has a default, so a caller may pass no arguments and get an unspecified
        /// device type and intent, MaximizeQuality bias and UseCommonUI true; the ImageFile result
        /// is marshalled as a COM interface.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ImageFile ShowAcquireImage([In] WiaDeviceType DeviceType = WiaDeviceType.UnspecifiedDeviceType, [In] WiaImageIntent Intent = WiaImageIntent.UnspecifiedIntent, [In] WiaImageBias Bias = WiaImageBias.MaximizeQuality, [In, MarshalAs(UnmanagedType.BStr)] string FormatID = "{00000000-0000-0000-0000-000000000000}", [In] bool AlwaysSelectDevice = false, [In] bool UseCommonUI = true, [In] bool CancelError = false);
    }
}
