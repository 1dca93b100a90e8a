/*
 * Declares Word COM interfaces carrying the members that WordPreview calls: the document
 * collection's Open, the application's Documents and Quit, and document SaveAs. Unlike the Excel
 * declarations, every parameter is a ref object marshalled as a VARIANT. Callers therefore pass
 * variables and use Missing.Value for slots they leave unset. No locale ID is inserted.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{

	[ComImport]
	[Guid("0002096C-0000-0000-C000-000000000046")]
	[DefaultMember("Item")]		
	public interface Documents : IEnumerable
	{
		/// <summary>
		/// Sixteen parameters, with only FileName required; WordPreview supplies FileName, ReadOnly
		/// in third place, and Missing for the other 14.
		/// </summary>
		[DispId(19)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Open(
			[In, MarshalAs(UnmanagedType.Struct)] ref object FileName, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Revert, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Format, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Visible, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OpenAndRepair, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object DocumentDirection, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object NoEncodingDialog, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object XMLTransform);
	}		

    /// <summary>
    /// Application interface; its Quit takes three ref object options, unlike the parameterless
    /// Excel Quit.
    /// </summary>
    [ComImport]
	[Guid("00020970-0000-0000-C000-000000000046")]
	[DefaultMember("Name")]
	public interface _Application
	{
		/// <summary>
		/// Read-only; WordPreview opens the document through this collection.
		/// </summary>
		[DispId(6)]
		Documents Documents { [DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
		/// <summary>
		/// All three are optional; WordPreview passes false for SaveChanges and Missing for
		/// OriginalFormat and RouteDocument.
		/// </summary>
		[DispId(1105)]
		void Quit(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
	}

	[ComImport]
	[DefaultMember("Name")]
	[Guid("0002096B-0000-0000-C000-000000000046")]
	public interface _Document
	{
		/// <summary>
		/// Sixteen slots; WordPreview fills only FileName and FileFormat, the HTML save format, and
		/// passes Missing for the remaining 14.
		/// </summary>
		[DispId(376)]
		void SaveAs(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileName, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileFormat, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LockComments, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Password, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePassword, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LineEnding, 
			[In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks);
	}
}
