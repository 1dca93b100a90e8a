// Stand-in for PowerPoint and its interop assembly: only the members the PowerPoint conversion
// calls. Opening reads nothing; the export hands the file on to LibreOffice.
using System;
using Microsoft.Office.Core;
using OfficeStandIn;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpFixedFormatType { ppFixedFormatTypeXPS = 1, ppFixedFormatTypePDF = 2 }

    public enum PpFixedFormatIntent { ppFixedFormatIntentScreen = 1, ppFixedFormatIntentPrint = 2 }

    public enum PpPrintHandoutOrder { ppPrintHandoutVerticalFirst = 1, ppPrintHandoutHorizontalFirst = 2 }

    public enum PpPrintOutputType { ppPrintOutputSlides = 1 }

    public enum PpPrintRangeType { ppPrintAll = 1 }

    public class Application
    {
        public Application()
        {
            Presentations = new Presentations();
        }

        public Presentations Presentations { get; private set; }
    }

    public class Presentations
    {
        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            return new Presentation(FileName);
        }
    }

    public class Presentation
    {
        private readonly string _path;

        public Presentation(string path)
        {
            _path = path;
        }

        public void ExportAsFixedFormat(string Path, PpFixedFormatType FixedFormatType, PpFixedFormatIntent Intent,
            MsoTriState FrameSlides, PpPrintHandoutOrder HandoutOrder, PpPrintOutputType OutputType,
            MsoTriState PrintHiddenSlides, object PrintRange, PpPrintRangeType RangeType, string SlideShowName,
            bool IncludeDocProperties, bool KeepIRMSettings, bool DocStructureTags, bool BitmapMissingFonts,
            bool UseISO19005_1)
        {
            if (FixedFormatType != PpFixedFormatType.ppFixedFormatTypePDF)
                throw new NotSupportedException("Only PDF export is available without PowerPoint.");
            LibreOffice.Convert(_path, Path, "pdf");
        }
    }
}
