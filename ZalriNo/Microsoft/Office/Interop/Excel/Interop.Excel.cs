#pragma warning disable 1591

namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	[DefaultMember("_Default")]
	public interface Workbooks : IEnumerable
	{
		/// <summary>
		/// LCIDConversion(15) puts the locale ID after the last argument: Filename plus 14 optional
		/// ones make 15, which matches ExcelPreview's call with a path and 14 values.
		/// </summary>
		[DispId(1923)]
		[LCIDConversion(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Open(
			[In, MarshalAs(UnmanagedType.BStr)] string Filename, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnly, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Format, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Origin, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Delimiter, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Editable, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Notify, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Converter, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Local, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object CorruptLoad);
	}			

	[ComImport]
	[Guid("000208D5-0000-0000-C000-000000000046")]
	[DefaultMember("_Default")]
	public interface _Application
	{
		[DispId(302)]
		void Quit();
		/// <summary>
		/// Each accessor repeats the property's DispId, and LCIDConversion(0) places the locale ID
		/// first, ahead of the value or result.
		/// </summary>
		[DispId(343)]
		bool DisplayAlerts { [LCIDConversion(0), DispId(343)] get; [LCIDConversion(0), DispId(343)] [param: In] set; }
		[DispId(344)]
		bool DisplayFormulaBar { [LCIDConversion(0), DispId(344)] get; [DispId(344), LCIDConversion(0)] [param: In] set; }
		[DispId(347)]
		bool DisplayStatusBar { [DispId(347), LCIDConversion(0)] get; [DispId(347), LCIDConversion(0)] [param: In] set; }
		/// <summary>
		/// Read-only; the collection through which ExcelPreview opens the workbook.
		/// </summary>
		[DispId(572)]
		Workbooks Workbooks { [DispId(572)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		[DispId(2384)]
		bool DisplayFormulaAutoComplete { [DispId(2384)] get; [DispId(2384)] [param: In] set; }
	}

	public partial interface _Workbook
	{
		/// <summary>
		/// Twelve parameters, so LCIDConversion(12) again appends the locale ID last; AccessMode is
		/// an enum defaulting to xlNoChange rather than an object slot.
		/// </summary>
		[DispId(1925)]
		[LCIDConversion(12)]
		void SaveAs(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object FileFormat, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object CreateBackup,
			[In, Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Local);
	}
}
