/*
 * Runs OCR with a PumaPage recognizer on the single IOcrDocument given at construction.
 * InitializeOcr must run before ScanCore or Dispose, because it creates the PumaPage both of them
 * use. It also maps the document's result type to an RTF or plain-text output format. ScanCore
 * then sets the recognition options and writes the result to the document's saving path.
 */
using Puma.Net;

namespace Syletec.FenriRen.Ocr
{
    public abstract class BaseOcrScanner
    {
        #region Members

        private PumaPage _ocrHandler;        
        private readonly IOcrDocument _document;

        #endregion

        #region Protected constructors

        protected BaseOcrScanner(IOcrDocument document)
        {
            _document = document;
        }

        #endregion

        #region	Protected properties
        
        protected IOcrDocument Document
        {
        	get
        	{
        		return _document;
        	}
        }
        
        #endregion
        
        #region Protected methods

        protected virtual void InitializeOcr()
        {
            _ocrHandler = new PumaPage(_document.DocumentPath);
            _ocrHandler.RecognitionProgress +=
                new RecognitionProgressEventHandler(OcrHandlerOnRecognitionProgress);

            // Any OcrResultType value other than Document or Text leaves FileFormat at whatever
            // PumaPage starts with.
            switch (_document.DocumentSavingType)
            {
                case OcrResultType.Document:
                    _ocrHandler.FileFormat = PumaFileFormat.RichTextFormat;
                    break;
                case OcrResultType.Text:
                    _ocrHandler.FileFormat = PumaFileFormat.Text;
                    break;
            }
        }

		void OcrHandlerOnRecognitionProgress(object sender, RecognitionEventArgs e)
		{
		}

        
        protected virtual void ScanCore()
        {
            _ocrHandler.UseTextFormating = true;
            _ocrHandler.EnableSpeller = false;
            _ocrHandler.PreserveLineBreaks = true;
            _ocrHandler.FontSettings.DetectBold = true;
            _ocrHandler.FontSettings.DetectItalic = true;
            _ocrHandler.FontSettings.DetectSize = true;
            _ocrHandler.Language = PumaLanguage.English;

            // The options above take effect only because they are set before this call.
            _ocrHandler.RecognizeToFile(_document.DocumentSavingPath);
            
        }

        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false, the PumaPage is not released here.
            if (disposing)
            {
                _ocrHandler.Dispose();
            }
        }
        
        #endregion
    }
}
