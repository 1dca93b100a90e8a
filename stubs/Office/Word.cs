// Stand-in for Word and for the part of its interop assembly that ZalriNo's declarations
// (Interop.Word.cs, compiled here) lack. Open only remembers the file; SaveAs and
// ExportAsFixedFormat hand it on to LibreOffice.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using OfficeStandIn;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat { wdFormatHTML = 8, wdFormatPDF = 17 }

    public enum WdExportFormat { wdExportFormatPDF = 17, wdExportFormatXPS = 18 }

    public enum WdExportOptimizeFor { wdExportOptimizeForPrint = 0 }

    public enum WdExportRange { wdExportAllDocument = 0 }

    public enum WdExportItem { wdExportDocumentContent = 0 }

    public enum WdExportCreateBookmarks { wdExportCreateNoBookmarks = 0 }

    public interface Document : _Document
    {
        void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item,
            bool IncludeDocProps, bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, ref object FixedFormatExtClassPtr);
    }

    public class Application : _Application
    {
        private readonly Documents _documents = new DocumentCollection();

        public Documents Documents { get { return _documents; } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    internal class DocumentCollection : Documents
    {
        private readonly ArrayList _open = new ArrayList();

        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly,
            ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
            ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding,
            ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog,
            ref object XMLTransform)
        {
            var document = new WordDocument((string)FileName);
            _open.Add(document);
            return document;
        }

        public IEnumerator GetEnumerator()
        {
            return _open.GetEnumerator();
        }
    }

    internal class WordDocument : Document
    {
        private readonly string _path;

        public WordDocument(string path)
        {
            _path = path;
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended,
            ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData,
            ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks,
            ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            var format = FileFormat is WdSaveFormat ? (WdSaveFormat)FileFormat : WdSaveFormat.wdFormatHTML;
            LibreOffice.Convert(_path, (string)FileName, format == WdSaveFormat.wdFormatPDF ? "pdf" : "html");
        }

        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat, bool OpenAfterExport,
            WdExportOptimizeFor OptimizeFor, WdExportRange Range, int From, int To, WdExportItem Item,
            bool IncludeDocProps, bool KeepIRM, WdExportCreateBookmarks CreateBookmarks, bool DocStructureTags,
            bool BitmapMissingFonts, bool UseISO19005_1, ref object FixedFormatExtClassPtr)
        {
            if (ExportFormat != WdExportFormat.wdExportFormatPDF)
                throw new NotSupportedException("Only PDF export is available without Word.");
            LibreOffice.Convert(_path, OutputFileName, "pdf");
        }
    }
}
