// Stand-in for Excel and for the part of its interop assembly that the declarations in ZalriNo and
// Microsoft.Office.Interop.Excel lack; it is compiled with them into the Microsoft.Office.Interop.Excel
// project. Open only remembers the workbook; SaveAs (HTML) and ExportAsFixedFormat (PDF) hand it on to
// LibreOffice.
using System;
using System.Collections;
using OfficeStandIn;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlExclusive = 3 }

    public enum XlFileFormat { xlHtml = 44 }

    public interface Workbook : _Workbook
    {
    }

    public class Application : _Application
    {
        private readonly Workbooks _workbooks = new WorkbookCollection();

        public bool DisplayAlerts { get; set; }
        public bool DisplayFormulaBar { get; set; }
        public bool DisplayStatusBar { get; set; }
        public bool DisplayFormulaAutoComplete { get; set; }

        public Workbooks Workbooks { get { return _workbooks; } }

        /// <summary>
        /// Empty here; Excel's Quit closes the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    internal class WorkbookCollection : Workbooks
    {
        private readonly ArrayList _open = new ArrayList();

        /// <summary>
        /// Opens nothing and checks nothing, and only Filename is used. A missing file is not
        /// reported here, unlike Excel's Open, which throws.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            var workbook = new WorkbookFile(Filename);
            _open.Add(workbook);
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return _open.GetEnumerator();
        }
    }

    internal class WorkbookFile : Workbook
    {
        public WorkbookFile(string path)
        {
            FullName = path;
        }

        public string FullName { get; private set; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Excel saves in many formats; this stub accepts only xlHtml, passed as the enum.
            if (!(FileFormat is XlFileFormat) || (XlFileFormat)FileFormat != XlFileFormat.xlHtml)
                throw new NotSupportedException("Only HTML is available as save-as format without Excel.");
            LibreOffice.Convert(FullName, (string)Filename, "html");
        }

        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename, object Quality,
            object IncludeDocProperties, object IgnorePrintAreas, object From, object To, object OpenAfterPublish,
            object FixedFormatExtClassPtr)
        {
            if (Type != XlFixedFormatType.xlTypePDF)
                throw new NotSupportedException("Only PDF export is available without Excel.");
            LibreOffice.Convert(FullName, (string)Filename, "pdf");
        }
    }
}
