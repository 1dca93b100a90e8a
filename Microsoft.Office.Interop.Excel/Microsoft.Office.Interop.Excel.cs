namespace Microsoft.Office.Interop.Excel {
  using System.Runtime.InteropServices;

  /// <summary>The enumeration of possible values for the format of a saved workbook.</summary>
  public enum XlFixedFormatType {
    /// <summary>PDF</summary>
    xlTypePDF = 0,
    /// <summary>XPS</summary>
    xlTypeXPS = 1,
  }

  /// <summary>The interface for a workbook.</summary>
  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("000208DA-0000-0000-C000-000000000046")]
  public partial interface _Workbook {
    /// <summary>Full filename of the workbook.</summary>
    string FullName {
      // Returned as a BSTR and marshaled to a managed string, so the value is the full path
      // including the file name as the workbook reports it. LCIDConversion(0) means the COM
      // signature takes a locale ID as its first argument, which the runtime supplies, so callers
      // see no extra parameter. DispId 289 must match the workbook's dispatch member for the full
      // name; renumbering it would bind to a different member or fail at call time. This is an
      // embedded interop type: only the members the add-in uses are declared, and the order of
      // declarations within this interface must stay as shown, because calls go through the vtable
      // slots the declarations map to.
      [return:MarshalAs(UnmanagedType.BStr)]
      [DispId(289)]
      [System.Runtime.InteropServices.LCIDConversion(0)]
      get;
    }

    /// <summary>Exports a fixed-format file, such as a .pdf file.</summary>
    /// <param name="Type">The enumeration that specifies the type of file to create from the workbook.</param>
    /// <param name="Filename">Describes where to save a publication (if the intent is not to open it immediately).</param>
    /// <param name="Quality">The publication quality.</param>
    /// <param name="IncludeDocProperties">Whether to include document properties.</param>
    /// <param name="IgnorePrintAreas">Whether to ignore the document print areas.</param>
    /// <param name="From">The page number at which to start publishing.</param>
    /// <param name="To">The page number at which to stop publishing.</param>
    /// <param name="OpenAfterPublish">Determines whether the destination file will be opened after the method finishes running.</param>
    /// <param name="FixedFormatExtClassPtr">Pointer to the fixed-format extension class.</param>
    [DispId(2493)]
    void ExportAsFixedFormat([System.Runtime.InteropServices.In]XlFixedFormatType Type, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object Filename, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object Quality, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object IncludeDocProperties, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object IgnorePrintAreas, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object From, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object To, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object OpenAfterPublish, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Optional][System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]object FixedFormatExtClassPtr);
  }
}
