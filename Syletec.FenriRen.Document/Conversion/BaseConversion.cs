using System;
using System.Collections.Generic;
using Syletec.FenriRen.Document.Types;
namespace Syletec.FenriRen.Document.Conversion
{
    /// <summary>
    /// A General abstarct base class for all type of documents
    /// </summary>
    public abstract class BaseConversion
    {
        /// <summary>
        /// A precondition method of conversion which needs to be override to make sure that this class are allowed to convert to targeted type
        /// </summary>
        protected abstract bool AllowedToConvert();
        /// <summary>
        /// A list of document types in its concrete class which can be converted.
        /// </summary>
        public abstract IList<DocumentType> ConvertableTypes { get; }
        /// <summary>
        /// Process of conversion
        /// </summary>

        protected virtual bool Convert(DocumentType type)
        {
            //Check for documents which need to bypass checking for convert
            if (!AllowedToConvert()) return false;
            // Any type without a case below, or one whose ConvertTo method is not overridden,
            // yields false, so callers cannot tell an unsupported target from a failed conversion.
            var result = false;
            switch (type)
            {
                // Each target type maps to exactly one ConvertTo method; adding a member to
                // DocumentType needs a new case here or it falls through to the default.
                case DocumentType.Image:
                    result = ConvertToImage();
                    break;
                case DocumentType.Pdf:
                    result = ConvertToPdf();
                    break;
                case DocumentType.PowerPoint:
                    result = ConvertToPowerPoint();
                    break;
                case DocumentType.SpreedSheet:
                    result = ConvertToSpreedSheet();
                    break;
                case DocumentType.Text:
                    result = ConvertToTextFile();
                    break;
                case DocumentType.Word:
                    result = ConvertToWord();
                    break;
                case DocumentType.Xps:
                    result = ConvertToXps();
                    break;
                default:
                    break;
            }
            return result;
        }
        /// <summary>
        /// The ConvertTo methods return false unless a concrete conversion overrides them, so a
        /// subclass only overrides the targets it lists in ConvertableTypes.
        /// </summary>
        protected virtual bool ConvertToWord()
        {
            return false;
        }
        protected virtual bool ConvertToSpreedSheet()
        {
            return false;
        }
        protected virtual bool ConvertToPowerPoint()
        {
            return false;
        }
        protected virtual bool ConvertToXps()
        {
            return false;
        }
        protected virtual bool ConvertToImage()
        {
            return false;
        }
        protected virtual bool ConvertToPdf()
        {
            return false;
        }
        protected virtual bool ConvertToTextFile()
        {
            return false;
        }
        /// <summary>
        /// Empty hook kept so subclasses can override disposal; nothing here releases resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }
    }
}
